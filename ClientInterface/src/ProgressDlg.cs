/*
 * Shows a caption and a percentage meter for a long task and reports the cancel button to the
 * owner through ButtonProgressCancel. The owner sets the text and progress and can read the
 * progress back.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;

namespace ClientInterface
{
    /// <summary>
    /// The body of the client's progress window (log download and formatting): a description, a
    /// percentage meter and a cancel button.
    /// </summary>
    public class ProgressDlg : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lbDesc;
        private UsageMeter meterProgress;
        private Label lbPercent;
        private VstButtonV03 BtnCancel;

        public event EventHandler ButtonProgressCancel;
        protected virtual void OnButtonProgressCancel(EventArgs e)
        {
            if (ButtonProgressCancel != null)
                ButtonProgressCancel(this, e);
        }

        public ProgressDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clamped to 0..100 by the meter; the label shows the clamped value.
        /// </summary>
        public void SetProgress(int nPercent)
        {
            // The label reads the value back from the meter, so it always matches what the meter
            // stores.
            meterProgress.Percent = nPercent;
            lbPercent.Text = meterProgress.Percent.ToString() + " %";
        }

        public int GetProgress()
        {
            return meterProgress.Percent;
        }

        public void SetDesc(string sDesc)
        {
            lbDesc.Text = sDesc;
        }

        public void SetButtonLabel(string sText)
        {
            // Replaces the button text, including any caption the skin gave it.
            BtnCancel.Text = sText;
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonProgressCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// SkinControls creates the cancel button from its caption key, default text and position;
        /// only its click is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDesc = new System.Windows.Forms.Label();
            this.meterProgress = new GalraRo.UsageMeter(this.components);
            this.lbPercent = new System.Windows.Forms.Label();
            this.BtnCancel = SkinControls.CreateButton("BtnCancel", "BTN_CANCEL", "Cancel", 294, 44, 96, 34);
            this.SuspendLayout();
            // 
            // lbDesc
            // 
            this.lbDesc.ForeColor = System.Drawing.Color.White;
            this.lbDesc.Location = new System.Drawing.Point(8, 10);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(382, 20);
            this.lbDesc.Text = "...";
            // 
            // meterProgress
            // 
            this.meterProgress.Location = new System.Drawing.Point(8, 48);
            this.meterProgress.Name = "meterProgress";
            this.meterProgress.RedThreshold = -1;
            this.meterProgress.Size = new System.Drawing.Size(220, 26);
            this.meterProgress.YellowThreshold = -1;
            // 
            // lbPercent
            // 
            this.lbPercent.ForeColor = System.Drawing.Color.White;
            this.lbPercent.Location = new System.Drawing.Point(234, 52);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(54, 20);
            this.lbPercent.Text = "0 %";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.Controls.Add(this.lbDesc);
            this.Controls.Add(this.meterProgress);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "ProgressDlg";
            this.Size = new System.Drawing.Size(398, 93);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
