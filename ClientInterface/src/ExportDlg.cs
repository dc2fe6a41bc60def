/*
 * A control the owner drives during an export: SetStartTime and SetStopTime fill in the range,
 * SetProgress updates the meter, size and current frame time, and SetStatus changes the status
 * line. Abort and Close clicks are re-raised as the ButtonAbort and ButtonClose events, so the
 * owner decides what they do. LoadOemSkin replaces captions from Playback.ini and redraws the
 * current status in the new text.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// The body of the video export window: the range being exported, the time of the frame
    /// written last, the kilobytes written, a percentage meter, the status, and Abort / Close.
    /// Status 1 is running, 2 done, 3 failed (nothing kept), 4 aborted.
    /// </summary>
    public class ExportDlg : UserControl
    {
        private System.ComponentModel.IContainer components;
        private VstLabelV02 lbStart;
        private VstLabelV02 lbStop;
        private VstLabelV02 lbCurrent;
        private VstLabelV02 lbSize;
        private Label lbStartValue;
        private Label lbStopValue;
        private Label lbCurrentValue;
        private Label lbSizeValue;
        private UsageMeter meterProgress;
        private Label lbStatus;
        private VstButtonV03 BtnAbort;
        private VstButtonV03 BtnClose;

        /// <summary>
        /// The raw value last given to SetStatus, even out of range, so GetStatus returns it and
        /// LoadOemSkin can reapply it.
        /// </summary>
        private int m_nStatus = 0;
        /// <summary>
        /// Unit appended to the size; LoadOemSkin can replace it.
        /// </summary>
        private string m_sOemKb = "KB";
        /// <summary>
        /// Indexed by status number. Entry 0 matches lbStatus's initial "Ready" text.
        /// </summary>
        private string[] m_sOemStatus = new string[] { "Ready", "Exporting...", "Export completed", "Export failed", "Export aborted" };
        /// <summary>
        /// Reader that LoadOemSkin points at the caption file.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public event EventHandler ButtonAbort;
        /// <summary>
        /// Raises the event only when something is subscribed.
        /// </summary>
        protected virtual void OnButtonAbort(EventArgs e)
        {
            if (ButtonAbort != null)
                ButtonAbort(this, e);
        }
        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e)
        {
            if (ButtonClose != null)
                ButtonClose(this, e);
        }

        public ExportDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pads each field with zeros (year to 4 digits, milliseconds to 3, so 7 ms shows as
        /// "007"). The fields are not checked.
        /// </summary>
        private static string FormatTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            return nYear.ToString("D04") + "-" + nMonth.ToString("D02") + "-" + nDay.ToString("D02") + " "
                + nHour.ToString("D02") + ":" + nMinute.ToString("D02") + ":" + nSecond.ToString("D02") + "." + nMilliseconds.ToString("D03");
        }

        public void SetStartTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            lbStartValue.Text = FormatTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
        }

        public void SetStopTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            lbStopValue.Text = FormatTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
        }

        /// <summary>
        /// The frame just written and the size so far; the percentage is clamped to 0..100.
        /// </summary>
        public void SetProgress(int nPercent, int nKbCount, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            SetProgressPercent(nPercent);
            // "N0" groups thousands by the current culture, for example "12,345 KB".
            lbSizeValue.Text = nKbCount.ToString("N0") + " " + m_sOemKb;
            lbCurrentValue.Text = FormatTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
        }

        public void SetProgressPercent(int nPercent)
        {
            meterProgress.Percent = nPercent;
        }

        public int GetProgressPercent()
        {
            return meterProgress.Percent;
        }

        /// <summary>
        /// A status without a text of its own shows the last one's.
        /// </summary>
        public void SetStatus(int nStatus)
        {
            m_nStatus = nStatus;
            // An out-of-range status shows the text at the last index, while m_nStatus keeps the
            // raw value: SetStatus(7) shows entry 4, and GetStatus returns 7.
            if (nStatus < 0 || nStatus >= m_sOemStatus.Length)
                nStatus = m_sOemStatus.Length - 1;
            lbStatus.Text = m_sOemStatus[nStatus];
        }

        public int GetStatus()
        {
            return m_nStatus;
        }

        public void EnableAbortButton(bool bEnable)
        {
            BtnAbort.Enabled = bEnable;
        }

        public void EnableCloseButton(bool bEnable)
        {
            BtnClose.Enabled = bEnable;
        }

        public void LoadOemSkin(string oPath)
        {
            // Nothing changes unless the caption file can be set.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemKb = m_oIniFile.Read("LABELS", "LB_KB", m_sOemKb);
                // Reads keys LB_EXPORT_STATUS0 to 4; each defaults to the current text, so a
                // missing key keeps the previous string.
                for (int i = 0; i < m_sOemStatus.Length; i++)
                    m_sOemStatus[i] = m_oIniFile.Read("LABELS", "LB_EXPORT_STATUS" + i.ToString(), m_sOemStatus[i]);
                // Re-shows the stored status so the new text appears at once.
                SetStatus(m_nStatus);
            }
        }

        /// <summary>
        /// Only forwards the click; the dialog takes no action of its own.
        /// </summary>
        private void BtnAbort_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAbort(new EventArgs());
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClose(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Value labels sit at x 120, beside their captions at the same y.
        /// </summary>
        private static Label CreateValue(string sName, int nY)
        {
            Label oLabel = new Label();
            oLabel.ForeColor = System.Drawing.Color.White;
            oLabel.Location = new System.Drawing.Point(120, nY);
            oLabel.Name = sName;
            oLabel.Size = new System.Drawing.Size(190, 19);
            oLabel.Text = "";
            return oLabel;
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbStart = SkinControls.CreateLabel(this.components, "lbStart", "LB_EXPORT_START", "Start:", 8, 12, 108);
            this.lbStop = SkinControls.CreateLabel(this.components, "lbStop", "LB_EXPORT_STOP", "Stop:", 8, 40, 108);
            this.lbCurrent = SkinControls.CreateLabel(this.components, "lbCurrent", "LB_EXPORT_CURRENT", "Current:", 8, 80, 108);
            this.lbSize = SkinControls.CreateLabel(this.components, "lbSize", "LB_EXPORT_SIZE", "Size:", 8, 108, 108);
            this.lbStartValue = CreateValue("lbStartValue", 12);
            this.lbStopValue = CreateValue("lbStopValue", 40);
            this.lbCurrentValue = CreateValue("lbCurrentValue", 80);
            this.lbSizeValue = CreateValue("lbSizeValue", 108);
            this.meterProgress = new GalraRo.UsageMeter(this.components);
            this.lbStatus = new System.Windows.Forms.Label();
            this.BtnAbort = SkinControls.CreateButton("BtnAbort", "BTN_ABORT", "Abort", 96, 238, 104, 38);
            this.BtnClose = SkinControls.CreateButton("BtnClose", "BTN_CLOSE", "Close", 208, 238, 104, 38);
            this.SuspendLayout();
            // 
            // meterProgress
            // 
            this.meterProgress.Location = new System.Drawing.Point(8, 148);
            this.meterProgress.Name = "meterProgress";
            this.meterProgress.RedThreshold = -1;
            this.meterProgress.Size = new System.Drawing.Size(304, 26);
            this.meterProgress.YellowThreshold = -1;
            // 
            // lbStatus
            // 
            this.lbStatus.ForeColor = System.Drawing.Color.White;
            this.lbStatus.Location = new System.Drawing.Point(8, 186);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(304, 20);
            this.lbStatus.Text = "Ready";
            this.BtnAbort.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAbort_ButtonClick);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // ExportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.lbStop);
            this.Controls.Add(this.lbCurrent);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.lbStartValue);
            this.Controls.Add(this.lbStopValue);
            this.Controls.Add(this.lbCurrentValue);
            this.Controls.Add(this.lbSizeValue);
            this.Controls.Add(this.meterProgress);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.BtnAbort);
            this.Controls.Add(this.BtnClose);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ExportDlg";
            this.Size = new System.Drawing.Size(320, 291);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
