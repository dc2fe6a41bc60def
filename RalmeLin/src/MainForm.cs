/*
 * Collects connection fields and a dialog choice, then opens the chosen dialog through a Form1
 * launch form. On load, the dialog list is filled by asking the dialog library for its count and
 * then each name. On Open, the port text is parsed and Form1 is configured with the selected list
 * index and the connection fields. Form1 is then shown modally, and its return value is reported
 * in a message box. Disposal releases the component container before base disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalmeLin
{
    public partial class MainForm : Form
    {
        private TextBox tbAddress;

        private Label lbAddress;

        private Label lbUsername;

        private TextBox tbUsername;

        private Label lbPassword;

        private TextBox tbPassword;

        private ComboBox cbDialogs;

        private Label lbDialog;

        private Button btnOpen;

        protected unsafe HINSTANCE__* m_hModule;

        private Label lbPort;

        private TextBox tbPort;

        /// <summary>
        /// Disposed by DisposeComponents only when it is not null.
        /// </summary>
        private Container components;

        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists the dialog library's dialogs in id order and selects the first. The library is
        /// ValroZo.dll, referenced by this program and loaded by the runtime, so m_hModule stays null.
        /// </summary>
        private unsafe void MainForm_Load(object sender, EventArgs e)
        {
            // One 256-byte stack buffer serves every iteration, and each call is told that length.
            sbyte* pName = stackalloc sbyte[256];
            int nCount = ValroZo.VDLG.VDLGGetDialogCount();
            for (int i = 0; i < nCount; i++)
            {
                *pName = 0;
                // The first byte is cleared beforehand, so a call that writes nothing yields an
                // empty entry rather than the previous name.
                ValroZo.VDLG.VDLGGetDialogInfo(i, pName, 256);
                this.cbDialogs.Items.Add(new string(pName));
            }
            // With no dialogs, the list stays empty and SelectedIndex stays -1, which Open would
            // pass on as the id.
            if (nCount > 0)
            {
                this.cbDialogs.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Hands the launch form the selected dialog, camera 0, network type 0, the connection fields,
        /// no forced access and this form as owner, shows it, then reports the dialog's result.
        /// </summary>
        private unsafe void btnOpen_Click(object sender, EventArgs e)
        {
            int nPort;
            // Text that doesn't parse leaves nPort at 0, and 0 is what gets passed on; for
            // example, "93a" gives 0.
            int.TryParse(this.tbPort.Text, out nPort);
            using (Form1 oForm = new Form1())
            {
                oForm.SetVDLGShowDialog(Module1.GetVDLGShowDialog());
                // The list index equals the id the load loop used for that entry, because entries
                // were added in id order starting at 0.
                oForm.SetDialogId(this.cbDialogs.SelectedIndex);
                oForm.SetCamNo(0);
                oForm.SetNetworkType(0);
                oForm.SetAddress(this.tbAddress.Text);
                oForm.SetPort(nPort);
                oForm.SetUsername(this.tbUsername.Text);
                oForm.SetPassword(this.tbPassword.Text);
                oForm.SetForceAccess(false);
                oForm.SetOwner((HWND__*)this.Handle);
                oForm.ShowDialog();
                // ShowDialog blocks until Form1 closes, so GetReturnValue reads its final result;
                // the using block disposes Form1 after the message.
                GalraRo.MsgBox.ShowModal(this.Text, "The dialog returned " + oForm.GetReturnValue() + ".", 0, this, false);
            }
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// Tab order runs top to bottom: address, port, username, password, dialog list, then Open.
        /// The dialog list accepts only its own entries.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
            this.tbAddress = new TextBox();
            this.lbAddress = new Label();
            this.lbUsername = new Label();
            this.tbUsername = new TextBox();
            this.lbPassword = new Label();
            this.tbPassword = new TextBox();
            this.cbDialogs = new ComboBox();
            this.lbDialog = new Label();
            this.btnOpen = new Button();
            this.lbPort = new Label();
            this.tbPort = new TextBox();
            base.SuspendLayout();
            this.tbAddress.Location = new Point(110, 23);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new Size(200, 20);
            this.tbAddress.TabIndex = 0;
            this.tbAddress.Text = "localhost";
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new Point(21, 26);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new Size(48, 13);
            this.lbAddress.TabIndex = 1;
            this.lbAddress.Text = "Address:";
            this.lbUsername.AutoSize = true;
            this.lbUsername.Location = new Point(21, 78);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new Size(58, 13);
            this.lbUsername.TabIndex = 3;
            this.lbUsername.Text = "Username:";
            this.tbUsername.Location = new Point(110, 75);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new Size(114, 20);
            this.tbUsername.TabIndex = 2;
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new Point(21, 104);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new Size(56, 13);
            this.lbPassword.TabIndex = 5;
            this.lbPassword.Text = "Password:";
            this.tbPassword.Location = new Point(110, 101);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(114, 20);
            this.tbPassword.TabIndex = 3;
            this.cbDialogs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDialogs.FormattingEnabled = true;
            this.cbDialogs.Location = new Point(110, 127);
            this.cbDialogs.Name = "cbDialogs";
            this.cbDialogs.Size = new Size(200, 21);
            this.cbDialogs.TabIndex = 4;
            this.lbDialog.AutoSize = true;
            this.lbDialog.Location = new Point(21, 130);
            this.lbDialog.Name = "lbDialog";
            this.lbDialog.Size = new Size(40, 13);
            this.lbDialog.TabIndex = 7;
            this.lbDialog.Text = "Dialog:";
            this.btnOpen.Location = new Point(110, 154);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new Point(21, 52);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new Size(29, 13);
            this.lbPort.TabIndex = 10;
            this.lbPort.Text = "Port:";
            this.tbPort.Location = new Point(110, 49);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new Size(114, 20);
            this.tbPort.TabIndex = 1;
            this.tbPort.Text = "9393";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(339, 192);
            base.Controls.Add(this.lbPort);
            base.Controls.Add(this.tbPort);
            base.Controls.Add(this.btnOpen);
            base.Controls.Add(this.lbDialog);
            base.Controls.Add(this.cbDialogs);
            base.Controls.Add(this.lbPassword);
            base.Controls.Add(this.tbPassword);
            base.Controls.Add(this.lbUsername);
            base.Controls.Add(this.tbUsername);
            base.Controls.Add(this.lbAddress);
            base.Controls.Add(this.tbAddress);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "MainForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GardeNex OneTrack Configurator";
            base.Load += new EventHandler(this.MainForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The finally runs base disposal even if disposing the components throws.
            if (A_0)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
