/*
 * Shows a fixed-size dialog with six drop-down lists for serial port settings and Accept and
 * Cancel buttons. The constructor fills each list in a fixed order, so each int property is simply
 * the selected position in its list. A caller sets the properties, shows the form, and after it
 * closes reads m_bAccepted and the properties. LoadOemSkin can replace the captions from an ini
 * file.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;

namespace DialogInterface
{
    /// <summary>
    /// Serial port settings of a camera. Every value is the index of its list: Port 0 is COM1,
    /// BaudRate 4 is 9600, DataBits 3 is 8, Parity 2 is None, StopBits 0 is 1 and FlowControl 2
    /// is None.
    /// </summary>
    public class ComPortSettingsForm : Form
    {
        /// <summary>
        /// Read by the caller after the form closes. Only Accept sets it true.
        /// </summary>
        public bool m_bAccepted = false;

        /// <summary>
        /// Used only by LoadOemSkin to load captions.
        /// </summary>
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        bool m_bEmbeddedMode = true;

        public ComPortSettingsForm(bool bEmbeddedMode)
        {
            // Must run first, because it creates the combo boxes that the loops below fill.
            InitializeComponent();

            m_bEmbeddedMode = bEmbeddedMode;

            // In embedded mode the title-bar buttons are hidden, which leaves Accept and Cancel as
            // the ways to close.
            ControlBox = !bEmbeddedMode;

            // Index i - 1 holds COM i, so indices 0 to 254 cover COM1 to COM255; for example,
            // index 2 is COM3.
            for (int i = 1; i <= 255; i++)
                comboPort.AddString("COM" + i.ToString());

            // Callers store positions, not rates, so inserting or reordering a rate shifts every
            // later index; for example, 19200 is index 5.
            foreach (string sRate in new string[] { "300", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" })
                comboBaudRate.AddString(sRate);

            foreach (string sBits in new string[] { "5", "6", "7", "8" })
                comboDataBits.AddString(sBits);

            // Even is 0, Odd 1, None 2, Mark 3 and Space 4.
            comboParity.AddString("Even");
            comboParity.AddString("Odd");
            comboParity.AddString("None");
            comboParity.AddString("Mark");
            comboParity.AddString("Space");

            // 1.5 sits at index 1, between 1 and 2.
            comboStopBits.AddString("1");
            comboStopBits.AddString("1.5");
            comboStopBits.AddString("2");

            comboFlowControl.AddString("Xon / Xoff");
            comboFlowControl.AddString("Hardware");
            comboFlowControl.AddString("None");
        }

        public void LoadOemSkin(string oPath)
        {
            // If the helper rejects the path, nothing is loaded and the designer captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "General.ini"))
                m_oIniFile.LoadOemStringsFromTag(Controls);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The flag is set before Close so it is already in place when the caller resumes after
            // the form closes.
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        public int Port
        {
            // Returns -1 if nothing has been selected, because InitializeComponent sets -1 and the
            // constructor leaves it; the other five properties work the same way.
            get { return comboPort.SelectedIndex; }
            set { comboPort.SelectedIndex = value; }
        }

        public int BaudRate
        {
            get { return comboBaudRate.SelectedIndex; }
            set { comboBaudRate.SelectedIndex = value; }
        }

        public int DataBits
        {
            get { return comboDataBits.SelectedIndex; }
            set { comboDataBits.SelectedIndex = value; }
        }

        public int Parity
        {
            get { return comboParity.SelectedIndex; }
            set { comboParity.SelectedIndex = value; }
        }

        public int StopBits
        {
            get { return comboStopBits.SelectedIndex; }
            set { comboStopBits.SelectedIndex = value; }
        }

        public int FlowControl
        {
            get { return comboFlowControl.SelectedIndex; }
            set { comboFlowControl.SelectedIndex = value; }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the labels are added to components; the combos and buttons are disposed as
            // child controls of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x 12 and combos at x 140, in rows 30 pixels apart, with the buttons at x
        /// 300.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.comboPort = new GalraRo.DorrezoComboBoxV03();
            this.lbBaudRate = new GalraRo.VstLabelV02(this.components);
            this.comboBaudRate = new GalraRo.DorrezoComboBoxV03();
            this.lbDataBits = new GalraRo.VstLabelV02(this.components);
            this.comboDataBits = new GalraRo.DorrezoComboBoxV03();
            this.lbParity = new GalraRo.VstLabelV02(this.components);
            this.comboParity = new GalraRo.DorrezoComboBoxV03();
            this.lbStopBits = new GalraRo.VstLabelV02(this.components);
            this.comboStopBits = new GalraRo.DorrezoComboBoxV03();
            this.lbFlowControl = new GalraRo.VstLabelV02(this.components);
            this.comboFlowControl = new GalraRo.DorrezoComboBoxV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.SuspendLayout();
            // 
            // lbPort
            // 
            this.lbPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(12, 15);
            this.lbPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(120, 22);
            this.lbPort.TabIndex = 0;
            this.lbPort.Tag = "LB_PORT";
            this.lbPort.Text = "Port:";
            // 
            // comboPort
            // 
            this.comboPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboPort.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPort.ForeColor = System.Drawing.Color.White;
            this.comboPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboPort.Location = new System.Drawing.Point(140, 14);
            this.comboPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPort.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPort.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPort.Name = "comboPort";
            this.comboPort.NoneString = "None";
            this.comboPort.SelectedIndex = -1;
            this.comboPort.Size = new System.Drawing.Size(140, 24);
            this.comboPort.TabIndex = 1;
            this.comboPort.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbBaudRate
            // 
            this.lbBaudRate.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbBaudRate.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbBaudRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBaudRate.ForeColor = System.Drawing.Color.White;
            this.lbBaudRate.Location = new System.Drawing.Point(12, 45);
            this.lbBaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.lbBaudRate.Name = "lbBaudRate";
            this.lbBaudRate.Size = new System.Drawing.Size(120, 22);
            this.lbBaudRate.TabIndex = 2;
            this.lbBaudRate.Tag = "LB_BAUD_RATE";
            this.lbBaudRate.Text = "Baud Rate:";
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboBaudRate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboBaudRate.ForeColor = System.Drawing.Color.White;
            this.comboBaudRate.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboBaudRate.Location = new System.Drawing.Point(140, 44);
            this.comboBaudRate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBaudRate.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboBaudRate.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.NoneString = "None";
            this.comboBaudRate.SelectedIndex = -1;
            this.comboBaudRate.Size = new System.Drawing.Size(140, 24);
            this.comboBaudRate.TabIndex = 3;
            this.comboBaudRate.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbDataBits
            // 
            this.lbDataBits.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDataBits.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDataBits.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataBits.ForeColor = System.Drawing.Color.White;
            this.lbDataBits.Location = new System.Drawing.Point(12, 75);
            this.lbDataBits.Margin = new System.Windows.Forms.Padding(4);
            this.lbDataBits.Name = "lbDataBits";
            this.lbDataBits.Size = new System.Drawing.Size(120, 22);
            this.lbDataBits.TabIndex = 4;
            this.lbDataBits.Tag = "LB_DATA_BITS";
            this.lbDataBits.Text = "Data Bits:";
            // 
            // comboDataBits
            // 
            this.comboDataBits.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDataBits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDataBits.ForeColor = System.Drawing.Color.White;
            this.comboDataBits.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDataBits.Location = new System.Drawing.Point(140, 74);
            this.comboDataBits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDataBits.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDataBits.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDataBits.Name = "comboDataBits";
            this.comboDataBits.NoneString = "None";
            this.comboDataBits.SelectedIndex = -1;
            this.comboDataBits.Size = new System.Drawing.Size(140, 24);
            this.comboDataBits.TabIndex = 5;
            this.comboDataBits.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbParity
            // 
            this.lbParity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbParity.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbParity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbParity.ForeColor = System.Drawing.Color.White;
            this.lbParity.Location = new System.Drawing.Point(12, 105);
            this.lbParity.Margin = new System.Windows.Forms.Padding(4);
            this.lbParity.Name = "lbParity";
            this.lbParity.Size = new System.Drawing.Size(120, 22);
            this.lbParity.TabIndex = 6;
            this.lbParity.Tag = "LB_PARITY";
            this.lbParity.Text = "Parity:";
            // 
            // comboParity
            // 
            this.comboParity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboParity.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboParity.ForeColor = System.Drawing.Color.White;
            this.comboParity.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboParity.Location = new System.Drawing.Point(140, 104);
            this.comboParity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboParity.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboParity.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboParity.Name = "comboParity";
            this.comboParity.NoneString = "None";
            this.comboParity.SelectedIndex = -1;
            this.comboParity.Size = new System.Drawing.Size(140, 24);
            this.comboParity.TabIndex = 7;
            this.comboParity.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbStopBits
            // 
            this.lbStopBits.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbStopBits.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbStopBits.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStopBits.ForeColor = System.Drawing.Color.White;
            this.lbStopBits.Location = new System.Drawing.Point(12, 135);
            this.lbStopBits.Margin = new System.Windows.Forms.Padding(4);
            this.lbStopBits.Name = "lbStopBits";
            this.lbStopBits.Size = new System.Drawing.Size(120, 22);
            this.lbStopBits.TabIndex = 8;
            this.lbStopBits.Tag = "LB_STOP_BITS";
            this.lbStopBits.Text = "Stop Bits:";
            // 
            // comboStopBits
            // 
            this.comboStopBits.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboStopBits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboStopBits.ForeColor = System.Drawing.Color.White;
            this.comboStopBits.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboStopBits.Location = new System.Drawing.Point(140, 134);
            this.comboStopBits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboStopBits.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboStopBits.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboStopBits.Name = "comboStopBits";
            this.comboStopBits.NoneString = "None";
            this.comboStopBits.SelectedIndex = -1;
            this.comboStopBits.Size = new System.Drawing.Size(140, 24);
            this.comboStopBits.TabIndex = 9;
            this.comboStopBits.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbFlowControl
            // 
            this.lbFlowControl.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbFlowControl.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbFlowControl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlowControl.ForeColor = System.Drawing.Color.White;
            this.lbFlowControl.Location = new System.Drawing.Point(12, 165);
            this.lbFlowControl.Margin = new System.Windows.Forms.Padding(4);
            this.lbFlowControl.Name = "lbFlowControl";
            this.lbFlowControl.Size = new System.Drawing.Size(120, 22);
            this.lbFlowControl.TabIndex = 10;
            this.lbFlowControl.Tag = "LB_FLOW_CONTROL";
            this.lbFlowControl.Text = "Flow Control:";
            // 
            // comboFlowControl
            // 
            this.comboFlowControl.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboFlowControl.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboFlowControl.ForeColor = System.Drawing.Color.White;
            this.comboFlowControl.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboFlowControl.Location = new System.Drawing.Point(140, 164);
            this.comboFlowControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboFlowControl.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboFlowControl.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboFlowControl.Name = "comboFlowControl";
            this.comboFlowControl.NoneString = "None";
            this.comboFlowControl.SelectedIndex = -1;
            this.comboFlowControl.Size = new System.Drawing.Size(140, 24);
            this.comboFlowControl.TabIndex = 11;
            this.comboFlowControl.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(300, 12);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 12;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(300, 56);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 13;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ComPortSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ClientSize = new System.Drawing.Size(402, 200);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.comboPort);
            this.Controls.Add(this.lbBaudRate);
            this.Controls.Add(this.comboBaudRate);
            this.Controls.Add(this.lbDataBits);
            this.Controls.Add(this.comboDataBits);
            this.Controls.Add(this.lbParity);
            this.Controls.Add(this.comboParity);
            this.Controls.Add(this.lbStopBits);
            this.Controls.Add(this.comboStopBits);
            this.Controls.Add(this.lbFlowControl);
            this.Controls.Add(this.comboFlowControl);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComPortSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_COM_PORT_SETTINGS";
            this.Text = "COM Port Settings";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent and null until it runs.
        /// </summary>
        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.DorrezoComboBoxV03 comboPort;
        private GalraRo.VstLabelV02 lbBaudRate;
        private GalraRo.DorrezoComboBoxV03 comboBaudRate;
        private GalraRo.VstLabelV02 lbDataBits;
        private GalraRo.DorrezoComboBoxV03 comboDataBits;
        private GalraRo.VstLabelV02 lbParity;
        private GalraRo.DorrezoComboBoxV03 comboParity;
        private GalraRo.VstLabelV02 lbStopBits;
        private GalraRo.DorrezoComboBoxV03 comboStopBits;
        private GalraRo.VstLabelV02 lbFlowControl;
        private GalraRo.DorrezoComboBoxV03 comboFlowControl;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
    }
}
