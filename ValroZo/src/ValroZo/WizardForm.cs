/*
 * Steps the user through four pages that share one panel, and shows exactly one of them at a time
 * by step number, 0 to 3. Load hides the pages and reads the captions. OnFormOpened later fills
 * the pages and shows step 0. Next checks the first two pages and passes the camera counts on
 * after step 0; on the last step it builds the configuration and saves it to the server. Back and
 * Cancel never save, and losing config access or the connection shows a message and closes the
 * form.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using VstPublicDelegates;

    /// <summary>
    /// The setup wizard (0): the number of PTZ and fixed cameras, each camera's type, name and
    /// connection, the PTZ cameras' home positions and the recording, one page after the other;
    /// Finish makes the server's configuration from the answers.
    /// </summary>
    public partial class WizardForm : CVstConfigForm
    {
        private System.Windows.Forms.Panel panelPages;
        private DialogInterface.WizardPanelCamCount wizardPanelCamCount1;
        private DialogInterface.WizardPanelCamera wizardPanelCamera1;
        private DialogInterface.WizardPanelHomePos wizardPanelHomePos1;
        private DialogInterface.WizardPanelRecord wizardPanelRecord1;
        private GalraRo.VstButtonV03 BtnBack;
        private GalraRo.VstButtonV03 BtnNext;
        private GalraRo.VstButtonV03 BtnCancel;
        private System.ComponentModel.Container components = null;
        private int m_nStep;
        private string m_sNext;
        private string m_sFinish;

        public WizardForm()
        {
            // flag becomes true only after every setup step has run; if any of them throws, the
            // finally block disposes the base form before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // In embedded mode the window loses its control box, and every page is told the
                // mode as well.
                this.ControlBox = !this.m_bEmbeddedMode;
                this.wizardPanelCamCount1.EmbeddedMode = this.m_bEmbeddedMode;
                this.wizardPanelCamera1.EmbeddedMode = this.m_bEmbeddedMode;
                this.wizardPanelHomePos1.EmbeddedMode = this.m_bEmbeddedMode;
                this.wizardPanelRecord1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_nStep = 0;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    ((IDisposable) this.components).Dispose();
                }
            }
            finally
            {
                // The base form is disposed even if releasing components throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// All four pages sit in panelPages, and only the camera-count page starts visible;
        /// ShowStep switches them from then on. The button texts set here are later replaced by
        /// LoadOemSkin.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPages = new System.Windows.Forms.Panel();
            this.wizardPanelCamCount1 = new DialogInterface.WizardPanelCamCount();
            this.wizardPanelCamera1 = new DialogInterface.WizardPanelCamera();
            this.wizardPanelHomePos1 = new DialogInterface.WizardPanelHomePos();
            this.wizardPanelRecord1 = new DialogInterface.WizardPanelRecord();
            this.BtnBack = new GalraRo.VstButtonV03();
            this.BtnNext = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.panelPages.SuspendLayout();
            base.SuspendLayout();
            this.panelPages.Controls.Add(this.wizardPanelCamCount1);
            this.panelPages.Controls.Add(this.wizardPanelCamera1);
            this.panelPages.Controls.Add(this.wizardPanelHomePos1);
            this.panelPages.Controls.Add(this.wizardPanelRecord1);
            this.panelPages.Location = new Point(0, 0);
            this.panelPages.Name = "panelPages";
            this.panelPages.Size = new Size(0x491, 0x26b);
            this.panelPages.TabIndex = 0;
            this.wizardPanelCamCount1.Location = new Point(0x11e, 0xc8);
            this.wizardPanelCamCount1.Name = "wizardPanelCamCount1";
            this.wizardPanelCamCount1.Size = new Size(0x253, 0xbb);
            this.wizardPanelCamCount1.TabIndex = 0;
            this.wizardPanelCamera1.Location = new Point(0, 0);
            this.wizardPanelCamera1.Name = "wizardPanelCamera1";
            this.wizardPanelCamera1.Size = new Size(0x491, 0x26b);
            this.wizardPanelCamera1.TabIndex = 1;
            this.wizardPanelCamera1.Visible = false;
            this.wizardPanelCamera1.ButtonCamera += new SimpleEventHandler(this.wizardPanelCamera1_ButtonCamera);
            this.wizardPanelHomePos1.Location = new Point(0x69, 0x4d);
            this.wizardPanelHomePos1.Name = "wizardPanelHomePos1";
            this.wizardPanelHomePos1.Size = new Size(0x3be, 0x1d8);
            this.wizardPanelHomePos1.TabIndex = 2;
            this.wizardPanelHomePos1.Visible = false;
            this.wizardPanelHomePos1.ButtonCamera += new SimpleEventHandler(this.wizardPanelHomePos1_ButtonCamera);
            this.wizardPanelRecord1.Location = new Point(0x10a, 0x5f);
            this.wizardPanelRecord1.Name = "wizardPanelRecord1";
            this.wizardPanelRecord1.Size = new Size(0x287, 0x1b6);
            this.wizardPanelRecord1.TabIndex = 3;
            this.wizardPanelRecord1.Visible = false;
            this.BtnBack.BackColor = Color.FromArgb(0x73, 0x73, 0x73);
            this.BtnBack.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnBack.ForeColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.BtnBack.Location = new Point(0x2f5, 0x273);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new Size(90, 38);
            this.BtnBack.TabIndex = 1;
            this.BtnBack.Tag = "BTN_BACK";
            this.BtnBack.Text = "Back";
            this.BtnBack.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBack_ButtonClick);
            this.BtnNext.BackColor = Color.FromArgb(0x73, 0x73, 0x73);
            this.BtnNext.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnNext.ForeColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.BtnNext.Location = new Point(0x355, 0x273);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new Size(90, 38);
            this.BtnNext.TabIndex = 2;
            this.BtnNext.Tag = "BTN_NEXT";
            this.BtnNext.Text = "Next";
            this.BtnNext.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnNext_ButtonClick);
            this.BtnCancel.BackColor = Color.FromArgb(0x73, 0x73, 0x73);
            this.BtnCancel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnCancel.ForeColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.BtnCancel.Location = new Point(0x3b5, 0x273);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(90, 38);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x491, 0x2a3);
            base.Controls.Add(this.panelPages);
            base.Controls.Add(this.BtnBack);
            base.Controls.Add(this.BtnNext);
            base.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "WizardForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "WizardForm";
            base.Load += new EventHandler(this.WizardForm_Load);
            this.panelPages.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override int OnFormOpened(int nConnectionResult)
        {
            // The pages hidden on Load are shown only now, after FillGUI has filled them. The
            // connection result passes through unchanged.
            this.panelPages.Visible = true;
            this.FillGUI();
            this.ShowStep(0);
            return nConnectionResult;
        }

        protected override void OnConfigAccessLost()
        {
            this.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2);
            base.Close();
        }

        protected override void OnConnectionLost()
        {
            this.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2);
            base.Close();
        }

        /// <summary>
        /// One page at a time; the last one's Next button reads Finish.
        /// </summary>
        private void ShowStep(int nStep)
        {
            this.m_nStep = nStep;
            this.wizardPanelCamCount1.Visible = nStep == 0;
            this.wizardPanelCamera1.Visible = nStep == 1;
            this.wizardPanelHomePos1.Visible = nStep == 2;
            this.wizardPanelRecord1.Visible = nStep == 3;
            this.BtnBack.Enabled = nStep > 0;
            // ShowStep relies on LoadOemSkin having set m_sNext and m_sFinish.
            this.BtnNext.Text = nStep == 3 ? this.m_sFinish : this.m_sNext;
        }

        private unsafe void LoadOemSkin()
        {
            string str2 = null;
            // Captions come from Captions\Wizard.ini under the install path, and each key is given
            // an English default text.
            string iniDir = new string(this.m_pInstalledPath) + @"\Captions";
            Native.ReadCaption(ref str2, "LABELS", "LB_WINDOW_TITLE", "Setup Wizard", iniDir, "Wizard.ini");
            base.Text = str2;
            // Next and Finish are stored rather than shown, because ShowStep chooses between them
            // on every step.
            Native.ReadCaption(ref this.m_sNext, "LABELS", "BTN_NEXT", "Next", iniDir, "Wizard.ini");
            Native.ReadCaption(ref this.m_sFinish, "LABELS", "BTN_FINISH", "Finish", iniDir, "Wizard.ini");
            Native.ReadCaption(ref str2, "LABELS", "BTN_BACK", "Back", iniDir, "Wizard.ini");
            this.BtnBack.Text = str2;
            Native.ReadCaption(ref str2, "LABELS", "BTN_CANCEL", "Cancel", iniDir, "Wizard.ini");
            this.BtnCancel.Text = str2;
            string sPath = new string(this.m_pInstalledPath);
            this.wizardPanelCamCount1.LoadOemSkin(sPath);
            this.wizardPanelCamera1.LoadOemSkin(sPath);
            this.wizardPanelHomePos1.LoadOemSkin(sPath);
            this.wizardPanelRecord1.LoadOemSkin(sPath);
        }

        private void WizardForm_Load(object sender, EventArgs e)
        {
            // The pages stay hidden until OnFormOpened has filled them.
            this.panelPages.Visible = false;
            this.LoadOemSkin();
        }

        private void BtnBack_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The current page is left even on step 0, where the step itself does not change.
            this.LeavePage();
            if (this.m_nStep > 0)
            {
                this.ShowStep(this.m_nStep - 1);
            }
        }

        /// <summary>
        /// Each page checks its values before the next one shows; the last page finishes.
        /// </summary>
        private void BtnNext_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (this.m_nStep == 0)
            {
                // A page that fails its check keeps the wizard on the same step. Only steps 0 and
                // 1 are checked.
                if (!this.wizardPanelCamCount1.ValidateData())
                {
                    return;
                }
                // The counts are passed on before LeavePage runs and the wizard moves to step 1.
                this.SetCameraCounts(this.wizardPanelCamCount1.PtzCount, this.wizardPanelCamCount1.FixedCount);
            }
            else if (this.m_nStep == 1 && !this.wizardPanelCamera1.ValidateData())
            {
                return;
            }
            this.LeavePage();
            if (this.m_nStep < 3)
            {
                this.ShowStep(this.m_nStep + 1);
                this.EnterPage();
                return;
            }
            // On the last step the configuration is built and sent. If either part fails,
            // including a non-zero save result, the wizard stays open and shows a message.
            this.ShowWaitCursor();
            if (!this.CreateConfig() || this.SaveConfigToServer() != 0)
            {
                this.HideWaitCursor();
                this.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2);
                return;
            }
            base.Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel closes without saving anything.
            base.Close();
        }
    }
}
