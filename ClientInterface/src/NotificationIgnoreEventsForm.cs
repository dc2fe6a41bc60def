using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// The ignore rule of one server: which of its cameras to mute (camera n is bit n; all 32
    /// also mutes the events without a camera) and for how long from now. Built with the
    /// defaults of a server without a rule (cameras, delay index), then filled by the Set calls.
    /// </summary>
    public class NotificationIgnoreEventsForm : Form
    {
        private const int CAMERA_COUNT = 32;
        private const int CAMERAS_PER_COLUMN = 8;

        /// <summary>
        /// The delay of each entry of the delay list in seconds; -1 mutes until the rule is
        /// changed.
        /// </summary>
        private static readonly int[] DELAYS_AS_SEC = new int[] { 300, 600, 1800, 3600, 7200, 14400, 28800, 86400, -1 };
        private static readonly string[] DELAY_NAMES = new string[] { "5 min", "10 min", "30 min", "1 hour", "2 hours", "4 hours", "8 hours", "24 hours", "Until changed" };

        public bool m_bAccepted = false;

        private System.ComponentModel.IContainer components;
        private VstLabelV02 lbServer;
        private Label lbServerName;
        private VstGroupBoxV01 groupCameras;
        private VstCheckBoxV01 checkAll;
        private VstCheckBoxV01[] checkCameras = new VstCheckBoxV01[CAMERA_COUNT];
        private VstLabelV02 lbDelay;
        private DorrezoComboBoxV03 cbDelay;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;

        private bool m_bEmbeddedMode;
        private bool m_bFilling;
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public NotificationIgnoreEventsForm(bool bEmbeddedMode, int nCameras, int nDelayIndex)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            SetCameras((ulong)(uint)nCameras);
            SetDelay(nDelayIndex);
        }

        private void NotificationIgnoreEventsForm_Load(object sender, EventArgs e)
        {
            m_bAccepted = false;
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                Text = m_oIniFile.Read("LABELS", "LB_IGNORE_EVENTS_TITLE", Text);
                string sCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
                for (int i = 0; i < CAMERA_COUNT; i++)
                    checkCameras[i].Text = sCamera + " " + (i + 1).ToString();
                int nDelayIndex = cbDelay.SelectedIndex;
                cbDelay.Clear();
                for (int i = 0; i < DELAY_NAMES.Length; i++)
                    cbDelay.AddString(m_oIniFile.Read("LABELS", "LB_IGNORE_DELAY" + i.ToString(), DELAY_NAMES[i]));
                cbDelay.SelectedIndex = nDelayIndex;
            }
        }

        public void SetServerName(string sName)
        {
            lbServerName.Text = sName;
        }

        /// <summary>
        /// Bits above the 32 cameras are dropped.
        /// </summary>
        public void SetCameras(ulong nCameras)
        {
            m_bFilling = true;
            for (int i = 0; i < CAMERA_COUNT; i++)
                checkCameras[i].Checked = ((nCameras >> i) & 1) != 0;
            checkAll.Checked = ((nCameras & 0xffffffff) == 0xffffffff);
            m_bFilling = false;
        }

        public ulong GetCameras()
        {
            ulong nCameras = 0;
            for (int i = 0; i < CAMERA_COUNT; i++)
            {
                if (checkCameras[i].Checked)
                    nCameras |= (1UL << i);
            }
            return nCameras;
        }

        /// <summary>
        /// An index outside the list selects the default (10 min).
        /// </summary>
        public void SetDelay(int nDelayIndex)
        {
            if (nDelayIndex < 0 || nDelayIndex >= DELAYS_AS_SEC.Length)
                nDelayIndex = 1;
            cbDelay.SelectedIndex = nDelayIndex;
        }

        /// <summary>
        /// Returns the delay index and gives its length in seconds.
        /// </summary>
        public int GetDelay(out int nDelayAsSec)
        {
            int nDelayIndex = cbDelay.SelectedIndex;
            if (nDelayIndex < 0 || nDelayIndex >= DELAYS_AS_SEC.Length)
                nDelayIndex = 1;
            nDelayAsSec = DELAYS_AS_SEC[nDelayIndex];
            return nDelayIndex;
        }

        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bFilling)
                return;
            m_bFilling = true;
            for (int i = 0; i < CAMERA_COUNT; i++)
                checkCameras[i].Checked = checkAll.Checked;
            m_bFilling = false;
        }

        private void checkCamera_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bFilling)
                return;
            m_bFilling = true;
            checkAll.Checked = (GetCameras() == 0xffffffff);
            m_bFilling = false;
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbServer = SkinControls.CreateLabel(this.components, "lbServer", "LB_SERVER", "Server:", 12, 14, 80);
            this.lbServerName = new System.Windows.Forms.Label();
            this.groupCameras = new GalraRo.VstGroupBoxV01();
            this.checkAll = SkinControls.CreateCheckBox("checkAll", "LB_ALL_CAMERAS", "All cameras", 12, 24, 200);
            this.lbDelay = SkinControls.CreateLabel(this.components, "lbDelay", "LB_IGNORE_FOR", "Ignore for:", 12, 330, 100);
            this.cbDelay = SkinControls.CreateCombo("cbDelay", 116, 327, 160);
            this.BtnAccept = SkinControls.CreateButton("BtnAccept", "BTN_ACCEPT", "Accept", 196, 366, 104, 38);
            this.BtnCancel = SkinControls.CreateButton("BtnCancel", "BTN_CANCEL", "Cancel", 308, 366, 104, 38);
            this.groupCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbServerName
            // 
            this.lbServerName.ForeColor = System.Drawing.Color.White;
            this.lbServerName.Location = new System.Drawing.Point(96, 14);
            this.lbServerName.Name = "lbServerName";
            this.lbServerName.Size = new System.Drawing.Size(310, 19);
            // 
            // groupCameras
            // 
            this.groupCameras.BackColor = SkinControls.BACK_COLOR;
            this.groupCameras.CheckBoxMode = false;
            this.groupCameras.Checked = false;
            this.groupCameras.Controls.Add(this.checkAll);
            this.groupCameras.ForeColor = System.Drawing.Color.White;
            this.groupCameras.Location = new System.Drawing.Point(12, 42);
            this.groupCameras.Name = "groupCameras";
            this.groupCameras.RadioButtonMode = false;
            this.groupCameras.Size = new System.Drawing.Size(400, 274);
            this.groupCameras.Tag = "LB_IGNORED_CAMERAS";
            this.groupCameras.Text = "Cameras to ignore";
            this.groupCameras.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.checkAll.CheckedChanged += this.checkAll_CheckedChanged;
            for (int i = 0; i < CAMERA_COUNT; i++)
            {
                this.checkCameras[i] = SkinControls.CreateCheckBox("checkCamera" + i.ToString(), "", "Camera " + (i + 1).ToString(),
                    12 + (i / CAMERAS_PER_COLUMN) * 96, 54 + (i % CAMERAS_PER_COLUMN) * 26, 92);
                this.checkCameras[i].CheckedChanged += this.checkCamera_CheckedChanged;
                this.groupCameras.Controls.Add(this.checkCameras[i]);
            }
            for (int i = 0; i < DELAY_NAMES.Length; i++)
                this.cbDelay.AddString(DELAY_NAMES[i]);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // NotificationIgnoreEventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.ClientSize = new System.Drawing.Size(424, 416);
            this.Controls.Add(this.lbServer);
            this.Controls.Add(this.lbServerName);
            this.Controls.Add(this.groupCameras);
            this.Controls.Add(this.lbDelay);
            this.Controls.Add(this.cbDelay);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationIgnoreEventsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ignore Events";
            this.Load += new System.EventHandler(this.NotificationIgnoreEventsForm_Load);
            this.groupCameras.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
