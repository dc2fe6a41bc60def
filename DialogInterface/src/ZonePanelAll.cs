/*
 * Extends the PTZ zone panel with four pattern lists, one each for masking, detection, transition
 * and motion zones. The host addresses a list by zone type: GetPatternCombo maps the type to its
 * list for clearing, filling, selecting and reading, and unknown types are ignored. Each list's
 * selection handler raises the single PatternChanged event, and EnableZoneTypes switches each
 * label and list together. On Load the edit panel is lined up with ptzControl1 before
 * EnableControls runs.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Zone panel showing all zone types at once: the camera position, and in editing mode one
    /// pattern list per zone type (masking, detection, transition, motion). Each list is named
    /// by its zone type (BriveVan.ZoneTypes).
    /// </summary>
    public class ZonePanelAll : ZonePanelPtz
    {
        #region Events

        /// <summary>
        /// One event serves all four lists, so a handler must read the second argument to know
        /// which list changed.
        /// </summary>
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e) { if (PatternChanged != null) PatternChanged(this, e); }

        #endregion


        public ZonePanelAll()
        {
            this.InitializeComponent();
        }

        private void ZonePanelAll_Load(object sender, EventArgs e)
        {
            // m_bLoaded is set before EnableControls, and panelEdit takes ptzControl1's Top; both
            // start at y=50 in InitializeComponent, so this keeps them level if ptzControl1 has
            // moved since.
            m_bLoaded = true;
            panelEdit.Top = ptzControl1.Top;
            EnableControls();
        }

        /// <summary>
        /// Open "Zone.ini" from a specific path, and add strings to theirs tags.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }

        #region Patterns

        /// <summary>
        /// The pattern list of a zone type, or null for a type that has none.
        /// </summary>
        private DorrezoComboBoxV03 GetPatternCombo(int nZoneType)
        {
            // Only these four types have a list; any other value makes ClearPatternList,
            // AddPattern and SetPattern do nothing and GetPattern return -1, so a new list needs a
            // branch here.
            if (nZoneType == BriveVan.ZoneTypes.Masking) return comboMask;
            if (nZoneType == BriveVan.ZoneTypes.Detection) return comboDetection;
            if (nZoneType == BriveVan.ZoneTypes.Transition) return comboTransition;
            if (nZoneType == BriveVan.ZoneTypes.Motion) return comboMotion;
            return null;
        }

        /// <summary>
        /// Enables the pattern list of each zone type.
        /// </summary>
        public void EnableZoneTypes(bool bMask, bool bDetection, bool bTransition, bool bMotion)
        {
            // Each label is switched with its list, so caption and list are always enabled or
            // disabled together.
            lbMask.Enabled = bMask;
            comboMask.Enabled = bMask;
            lbDetection.Enabled = bDetection;
            comboDetection.Enabled = bDetection;
            lbTransition.Enabled = bTransition;
            comboTransition.Enabled = bTransition;
            lbMotion.Enabled = bMotion;
            comboMotion.Enabled = bMotion;
        }

        public void ClearPatternList(int nZoneType)
        {
            DorrezoComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            if (oCombo != null) oCombo.Clear();
        }

        public void AddPattern(string sName, int nZoneType)
        {
            DorrezoComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            if (oCombo != null) oCombo.AddString(sName);
        }

        public void SetPattern(int nIndex, int nZoneType)
        {
            DorrezoComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            // nIndex goes to the list as given, with no range test here.
            if (oCombo != null) oCombo.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Selected pattern of a zone type's list; -1 for a type without a list.
        /// </summary>
        public int GetPattern(int nZoneType)
        {
            DorrezoComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            // Every list starts with SelectedIndex -1, so -1 can also mean a list with nothing
            // selected yet.
            if (oCombo == null) return -1;
            return oCombo.SelectedIndex;
        }

        /// <summary>
        /// InitializeComponent sets SelectedIndex = -1 before attaching this handler, so that
        /// assignment cannot reach PatternChanged.
        /// </summary>
        private void comboMask_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The host gets the pattern index and the zone type of the list.
            OnPatternChanged(new SimpleEventArgs(comboMask.SelectedIndex, BriveVan.ZoneTypes.Masking));
        }

        private void comboDetection_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The host gets the pattern index and the zone type of the list.
            OnPatternChanged(new SimpleEventArgs(comboDetection.SelectedIndex, BriveVan.ZoneTypes.Detection));
        }

        private void comboTransition_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The host gets the pattern index and the zone type of the list.
            OnPatternChanged(new SimpleEventArgs(comboTransition.SelectedIndex, BriveVan.ZoneTypes.Transition));
        }

        private void comboMotion_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The host gets the pattern index and the zone type of the list.
            OnPatternChanged(new SimpleEventArgs(comboMotion.SelectedIndex, BriveVan.ZoneTypes.Motion));
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Created first in InitializeComponent and passed to the four labels, so Dispose releases
        /// them with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons sit in a row at y=4, 44 wide and 46 apart (38, 84, 130), and ptzControl1 and
        /// panelEdit both start at y=50. In panelEdit each label and list pair is 56 px below the
        /// previous one (lists at 32, 88, 144, 200), so the last list ends at 224, within the
        /// panel's height of 240.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnEdit = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.lbMask = new GalraRo.VstLabelV02(this.components);
            this.comboMask = new GalraRo.DorrezoComboBoxV03();
            this.lbDetection = new GalraRo.VstLabelV02(this.components);
            this.comboDetection = new GalraRo.DorrezoComboBoxV03();
            this.lbTransition = new GalraRo.VstLabelV02(this.components);
            this.comboTransition = new GalraRo.DorrezoComboBoxV03();
            this.lbMotion = new GalraRo.VstLabelV02(this.components);
            this.comboMotion = new GalraRo.DorrezoComboBoxV03();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnBullseye.Location = new System.Drawing.Point(38, 4);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 2;
            this.BtnBullseye.Tag = "BTN_BULLSEYE";
            this.BtnBullseye.Text = "Abs";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPtz.Location = new System.Drawing.Point(84, 4);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 3;
            this.BtnPtz.Tag = "BTN_PTZ";
            this.BtnPtz.Text = "Rel";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEdit.Location = new System.Drawing.Point(130, 4);
            this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(44, 38);
            this.BtnEdit.TabIndex = 4;
            this.BtnEdit.Tag = "BTN_EDIT";
            this.BtnEdit.Text = "Edit";
            this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEdit.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEdit_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(43, 50);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 192);
            this.ptzControl1.TabIndex = 5;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.lbMask);
            this.panelEdit.Controls.Add(this.comboMask);
            this.panelEdit.Controls.Add(this.lbDetection);
            this.panelEdit.Controls.Add(this.comboDetection);
            this.panelEdit.Controls.Add(this.lbTransition);
            this.panelEdit.Controls.Add(this.comboTransition);
            this.panelEdit.Controls.Add(this.lbMotion);
            this.panelEdit.Controls.Add(this.comboMotion);
            this.panelEdit.Location = new System.Drawing.Point(0, 50);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(231, 240);
            this.panelEdit.TabIndex = 6;
            // 
            // lbMask
            // 
            this.lbMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMask.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMask.ForeColor = System.Drawing.Color.White;
            this.lbMask.Location = new System.Drawing.Point(9, 8);
            this.lbMask.Margin = new System.Windows.Forms.Padding(4);
            this.lbMask.Name = "lbMask";
            this.lbMask.Size = new System.Drawing.Size(205, 22);
            this.lbMask.TabIndex = 0;
            this.lbMask.Tag = "LB_MASKING";
            this.lbMask.Text = "Masking:";
            // 
            // comboMask
            // 
            this.comboMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboMask.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMask.ForeColor = System.Drawing.Color.White;
            this.comboMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboMask.Location = new System.Drawing.Point(9, 32);
            this.comboMask.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMask.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMask.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMask.Name = "comboMask";
            this.comboMask.NoneString = "None";
            this.comboMask.SelectedIndex = -1;
            this.comboMask.Size = new System.Drawing.Size(205, 24);
            this.comboMask.TabIndex = 1;
            this.comboMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMask.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboMask_SelectedIndexChanged);
            // 
            // lbDetection
            // 
            this.lbDetection.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDetection.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDetection.ForeColor = System.Drawing.Color.White;
            this.lbDetection.Location = new System.Drawing.Point(9, 64);
            this.lbDetection.Margin = new System.Windows.Forms.Padding(4);
            this.lbDetection.Name = "lbDetection";
            this.lbDetection.Size = new System.Drawing.Size(205, 22);
            this.lbDetection.TabIndex = 2;
            this.lbDetection.Tag = "LB_DETECTION";
            this.lbDetection.Text = "Detection:";
            // 
            // comboDetection
            // 
            this.comboDetection.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDetection.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDetection.ForeColor = System.Drawing.Color.White;
            this.comboDetection.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDetection.Location = new System.Drawing.Point(9, 88);
            this.comboDetection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDetection.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDetection.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDetection.Name = "comboDetection";
            this.comboDetection.NoneString = "None";
            this.comboDetection.SelectedIndex = -1;
            this.comboDetection.Size = new System.Drawing.Size(205, 24);
            this.comboDetection.TabIndex = 3;
            this.comboDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDetection.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboDetection_SelectedIndexChanged);
            // 
            // lbTransition
            // 
            this.lbTransition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbTransition.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTransition.ForeColor = System.Drawing.Color.White;
            this.lbTransition.Location = new System.Drawing.Point(9, 120);
            this.lbTransition.Margin = new System.Windows.Forms.Padding(4);
            this.lbTransition.Name = "lbTransition";
            this.lbTransition.Size = new System.Drawing.Size(205, 22);
            this.lbTransition.TabIndex = 4;
            this.lbTransition.Tag = "LB_TRANSITION";
            this.lbTransition.Text = "Transition:";
            // 
            // comboTransition
            // 
            this.comboTransition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboTransition.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTransition.ForeColor = System.Drawing.Color.White;
            this.comboTransition.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboTransition.Location = new System.Drawing.Point(9, 144);
            this.comboTransition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTransition.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTransition.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTransition.Name = "comboTransition";
            this.comboTransition.NoneString = "None";
            this.comboTransition.SelectedIndex = -1;
            this.comboTransition.Size = new System.Drawing.Size(205, 24);
            this.comboTransition.TabIndex = 5;
            this.comboTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTransition.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboTransition_SelectedIndexChanged);
            // 
            // lbMotion
            // 
            this.lbMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMotion.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMotion.ForeColor = System.Drawing.Color.White;
            this.lbMotion.Location = new System.Drawing.Point(9, 176);
            this.lbMotion.Margin = new System.Windows.Forms.Padding(4);
            this.lbMotion.Name = "lbMotion";
            this.lbMotion.Size = new System.Drawing.Size(205, 22);
            this.lbMotion.TabIndex = 6;
            this.lbMotion.Tag = "LB_MOTION";
            this.lbMotion.Text = "Motion:";
            // 
            // comboMotion
            // 
            this.comboMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboMotion.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMotion.ForeColor = System.Drawing.Color.White;
            this.comboMotion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboMotion.Location = new System.Drawing.Point(9, 200);
            this.comboMotion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMotion.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMotion.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMotion.Name = "comboMotion";
            this.comboMotion.NoneString = "None";
            this.comboMotion.SelectedIndex = -1;
            this.comboMotion.Size = new System.Drawing.Size(205, 24);
            this.comboMotion.TabIndex = 7;
            this.comboMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMotion.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboMotion_SelectedIndexChanged);
            // 
            // ZonePanelAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelAll";
            this.Size = new System.Drawing.Size(231, 628);
            this.Load += new System.EventHandler(this.ZonePanelAll_Load);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstLabelV02 lbMask;
        private GalraRo.DorrezoComboBoxV03 comboMask;
        private GalraRo.VstLabelV02 lbDetection;
        private GalraRo.DorrezoComboBoxV03 comboDetection;
        private GalraRo.VstLabelV02 lbTransition;
        private GalraRo.DorrezoComboBoxV03 comboTransition;
        private GalraRo.VstLabelV02 lbMotion;
        private GalraRo.DorrezoComboBoxV03 comboMotion;
    }
}
