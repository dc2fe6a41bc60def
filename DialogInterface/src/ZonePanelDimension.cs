/*
 * A user control that switches a dimension-zone panel between two editors and reports every action
 * to its owner through events instead of acting on it itself. The first editor moves a reference
 * object with arrow buttons, and the second edits a list of numbered zones. The checkbox and
 * SetDimensionZonesMode both set m_bManualMode, and EnableControls then shows either the object
 * buttons or the zone list in the same spot. Generated zone names join a prefix that LoadOemSkin
 * may replace with a 1-based number, and the list is capped at MAX_ZONE_COUNT lines.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Zone panel of the dimension type. In automatic mode the reference object is moved over the
    /// picture with the arrow buttons (small or large steps); in manual mode dimension zones are
    /// listed and drawn. The obstruction check applies to both.
    /// </summary>
    public class ZonePanelDimension : ZonePanelPtz
    {
        #region Events

        public event SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(SimpleEventArgs e) { if (ZoneDeleted != null) ZoneDeleted(this, e); }

        public event SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(SimpleEventArgs e) { if (ZoneSelected != null) ZoneSelected(this, e); }

        public event SimpleEventHandler ButtonObjectMove;
        protected virtual void OnButtonObjectMove(SimpleEventArgs e) { if (ButtonObjectMove != null) ButtonObjectMove(this, e); }

        public event SimpleEventHandler DimensionZoneModeChanged;
        protected virtual void OnDimensionZoneModeChanged(SimpleEventArgs e) { if (DimensionZoneModeChanged != null) DimensionZoneModeChanged(this, e); }

        /// <summary>
        /// Raised by the Add button with the new line's index, 0 and the generated name.
        /// </summary>
        public event StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(StringEventArgs e) { if (ZoneAdded != null) ZoneAdded(this, e); }

        #endregion

        /// <summary>
        /// Upper limit on zones, as in the other zone panels.
        /// </summary>
        private const int MAX_ZONE_COUNT = 256;

        private bool m_bManualMode = false;   // true=manual dimension zones / false=reference object
        /// <summary>
        /// Prefix for generated zone names; LoadOemSkin may replace it.
        /// </summary>
        private string m_sOemZone = "Zone";

        public ZonePanelDimension()
        {
            this.InitializeComponent();
        }

        private void ZonePanelDimension_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Aligns the edit panel with the PTZ control, so both start at the same height below
            // the mode buttons.
            panelEdit.Top = ptzControl1.Top;
            // The zone list takes the place of the object buttons.
            List1.Top = panelObject.Top;
            // Runs after m_bLoaded is set, because SetDimensionZonesMode refreshes the controls
            // only once loading has happened.
            EnableControls();
        }

        protected override void EnableControls()
        {
            base.EnableControls();
            checkManualZones.Checked = m_bManualMode;
            // The object buttons and the zone list share one position, so exactly one of them is
            // shown.
            panelObject.Visible = !m_bManualMode;
            List1.Visible = m_bManualMode;
        }

        /// <summary>
        /// Open "Zone.ini" from a specific path, and add strings to theirs tags.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Captions, the list header and the name prefix change only when this call returns
            // true; otherwise the designer defaults and "Zone" stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME", "Zone Name");
                // Only names generated after this point use the new prefix; existing lines keep
                // their text.
                m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
            }
        }

        #region Dimension mode

        private void checkManualZones_CheckedChanged(object sender, EventArgs e)
        {
            // EnableControls writes the stored mode back into the checkbox. Any notification that
            // follows matches m_bManualMode and stops here, so DimensionZoneModeChanged is raised
            // only when the box differs from the stored mode.
            if (checkManualZones.Checked == m_bManualMode) return;
            m_bManualMode = checkManualZones.Checked;
            EnableControls();
            // nParam1: 1 = manual zones, 0 = reference object.
            OnDimensionZoneModeChanged(new SimpleEventArgs(m_bManualMode ? 1 : 0, 0));
        }

        private void checkDetectObstructions_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the mode of the dimension zones (true = manual). No event is raised.
        /// </summary>
        public void SetDimensionZonesMode(bool bManualMode)
        {
            m_bManualMode = bManualMode;
            if (m_bLoaded)
                EnableControls();
        }

        public bool GetDimensionZonesMode()
        {
            return m_bManualMode;
        }

        public void SetCheckDetectObstructions(bool bEnable)
        {
            checkDetectObstructions.Checked = bEnable;
        }

        public bool GetCheckDetectObstructions()
        {
            // The checkbox itself holds this setting; no field mirrors it.
            return checkDetectObstructions.Checked;
        }

        /// <summary>
        /// nParam1 is 1 for a large step, nParam2 the direction: 0 up, 1 right, 2 down, 3 left.
        /// </summary>
        private void MoveObject(int nDirection)
        {
            // For example, with Large Steps checked, clicking Left raises nParam1 1 and nParam2 3.
            OnButtonObjectMove(new SimpleEventArgs(checkLargeMove.Checked ? 1 : 0, nDirection));
        }

        private void BtnObjectUp_ButtonClick(object sender, ButtonEventArgs e) { MoveObject(0); }

        private void BtnObjectRight_ButtonClick(object sender, ButtonEventArgs e) { MoveObject(1); }

        private void BtnObjectDown_ButtonClick(object sender, ButtonEventArgs e) { MoveObject(2); }

        private void BtnObjectLeft_ButtonClick(object sender, ButtonEventArgs e) { MoveObject(3); }

        #endregion

        #region ZoneList

        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The new line is appended, so its index equals the old count.
            int nCount = List1.GetLineCount();
            // At 256 lines the click is ignored and no event is raised.
            if (nCount >= MAX_ZONE_COUNT) return;
            // Numbering follows the count, not the existing names. With three lines the new one is
            // "Zone 4" at index 3. After deleting one of three lines, the next added line is again
            // numbered 3.
            string sName = m_sOemZone + " " + (nCount + 1);
            List1.AddLine(sName, 0, 1);
            // The new line is selected before ZoneAdded is raised.
            List1.SelectLine(nCount);
            OnZoneAdded(new StringEventArgs(nCount, 0, sName));
        }

        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            // A negative index deletes nothing and raises no event.
            if (nIndex < 0) return;
            List1.DeleteLine(nIndex);
            // The event carries the index the line had before removal, so listeners can drop the
            // matching entry.
            OnZoneDeleted(new SimpleEventArgs(nIndex, 0));
        }

        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            // The list's arguments are passed on unchanged.
            OnZoneSelected(e);
        }

        public void SelectZone(int nIndex)
        {
            // Out-of-range indices, including any index on an empty list, are ignored.
            if (nIndex < 0 || nIndex >= List1.GetLineCount()) return;
            List1.SelectLine(nIndex);
        }

        public void ClearZoneList()
        {
            // No event is raised.
            List1.Clear();
        }

        /// <summary>
        /// Add a enumerated zone in list. True if ok, False if too much zones.
        /// </summary>
        public bool AddZone()
        {
            // Unlike the Add button, this neither selects the new line nor raises ZoneAdded.
            int nCount = List1.GetLineCount();
            if (nCount >= MAX_ZONE_COUNT) return false;
            List1.AddLine(m_sOemZone + " " + (nCount + 1), 0, 1);
            return true;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnEdit = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.checkManualZones = new GalraRo.VstCheckBoxV01();
            this.checkDetectObstructions = new GalraRo.VstCheckBoxV01();
            this.panelObject = new System.Windows.Forms.Panel();
            this.lbObject = new GalraRo.VstLabelV02(this.components);
            this.BtnObjectUp = new GalraRo.VstButtonV03();
            this.BtnObjectLeft = new GalraRo.VstButtonV03();
            this.BtnObjectRight = new GalraRo.VstButtonV03();
            this.BtnObjectDown = new GalraRo.VstButtonV03();
            this.checkLargeMove = new GalraRo.VstCheckBoxV01();
            this.List1 = new GalraRo.ConfigurableList();
            this.panelEdit.SuspendLayout();
            this.panelObject.SuspendLayout();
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
            this.ptzControl1.Location = new System.Drawing.Point(50, 50);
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
            this.panelEdit.Controls.Add(this.checkManualZones);
            this.panelEdit.Controls.Add(this.checkDetectObstructions);
            this.panelEdit.Controls.Add(this.panelObject);
            this.panelEdit.Controls.Add(this.List1);
            this.panelEdit.Location = new System.Drawing.Point(0, 50);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(237, 320);
            this.panelEdit.TabIndex = 6;
            // 
            // checkManualZones
            // 
            this.checkManualZones.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkManualZones.ForeColor = System.Drawing.Color.White;
            this.checkManualZones.Location = new System.Drawing.Point(9, 6);
            this.checkManualZones.Name = "checkManualZones";
            this.checkManualZones.Size = new System.Drawing.Size(220, 22);
            this.checkManualZones.TabIndex = 0;
            this.checkManualZones.Tag = "LB_MANUAL_ZONES";
            this.checkManualZones.Text = "Manual Zones";
            this.checkManualZones.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkManualZones_CheckedChanged);
            // 
            // checkDetectObstructions
            // 
            this.checkDetectObstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkDetectObstructions.ForeColor = System.Drawing.Color.White;
            this.checkDetectObstructions.Location = new System.Drawing.Point(9, 32);
            this.checkDetectObstructions.Name = "checkDetectObstructions";
            this.checkDetectObstructions.Size = new System.Drawing.Size(220, 22);
            this.checkDetectObstructions.TabIndex = 1;
            this.checkDetectObstructions.Tag = "LB_DETECT_OBSTRUCTIONS";
            this.checkDetectObstructions.Text = "Detect Obstructions";
            this.checkDetectObstructions.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkDetectObstructions_CheckedChanged);
            // 
            // panelObject
            // 
            this.panelObject.Controls.Add(this.lbObject);
            this.panelObject.Controls.Add(this.BtnObjectUp);
            this.panelObject.Controls.Add(this.BtnObjectLeft);
            this.panelObject.Controls.Add(this.BtnObjectRight);
            this.panelObject.Controls.Add(this.BtnObjectDown);
            this.panelObject.Controls.Add(this.checkLargeMove);
            this.panelObject.Location = new System.Drawing.Point(0, 62);
            this.panelObject.Name = "panelObject";
            this.panelObject.Size = new System.Drawing.Size(237, 180);
            this.panelObject.TabIndex = 2;
            // 
            // lbObject
            // 
            this.lbObject.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbObject.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbObject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbObject.ForeColor = System.Drawing.Color.White;
            this.lbObject.Location = new System.Drawing.Point(9, 0);
            this.lbObject.Margin = new System.Windows.Forms.Padding(4);
            this.lbObject.Name = "lbObject";
            this.lbObject.Size = new System.Drawing.Size(205, 22);
            this.lbObject.TabIndex = 0;
            this.lbObject.Tag = "LB_MOVE_OBJECT";
            this.lbObject.Text = "Move the object:";
            // 
            // BtnObjectUp
            // 
            this.BtnObjectUp.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnObjectUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnObjectUp.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnObjectUp.Location = new System.Drawing.Point(76, 28);
            this.BtnObjectUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnObjectUp.Name = "BtnObjectUp";
            this.BtnObjectUp.Size = new System.Drawing.Size(60, 34);
            this.BtnObjectUp.TabIndex = 1;
            this.BtnObjectUp.Tag = "";
            this.BtnObjectUp.Text = "Up";
            this.BtnObjectUp.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnObjectUp.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnObjectUp_ButtonClick);
            // 
            // BtnObjectLeft
            // 
            this.BtnObjectLeft.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnObjectLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnObjectLeft.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnObjectLeft.Location = new System.Drawing.Point(8, 66);
            this.BtnObjectLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnObjectLeft.Name = "BtnObjectLeft";
            this.BtnObjectLeft.Size = new System.Drawing.Size(60, 34);
            this.BtnObjectLeft.TabIndex = 2;
            this.BtnObjectLeft.Tag = "";
            this.BtnObjectLeft.Text = "Left";
            this.BtnObjectLeft.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnObjectLeft.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnObjectLeft_ButtonClick);
            // 
            // BtnObjectRight
            // 
            this.BtnObjectRight.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnObjectRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnObjectRight.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnObjectRight.Location = new System.Drawing.Point(144, 66);
            this.BtnObjectRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnObjectRight.Name = "BtnObjectRight";
            this.BtnObjectRight.Size = new System.Drawing.Size(60, 34);
            this.BtnObjectRight.TabIndex = 3;
            this.BtnObjectRight.Tag = "";
            this.BtnObjectRight.Text = "Right";
            this.BtnObjectRight.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnObjectRight.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnObjectRight_ButtonClick);
            // 
            // BtnObjectDown
            // 
            this.BtnObjectDown.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnObjectDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnObjectDown.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnObjectDown.Location = new System.Drawing.Point(76, 104);
            this.BtnObjectDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnObjectDown.Name = "BtnObjectDown";
            this.BtnObjectDown.Size = new System.Drawing.Size(60, 34);
            this.BtnObjectDown.TabIndex = 4;
            this.BtnObjectDown.Tag = "";
            this.BtnObjectDown.Text = "Down";
            this.BtnObjectDown.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnObjectDown.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnObjectDown_ButtonClick);
            // 
            // checkLargeMove
            // 
            this.checkLargeMove.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkLargeMove.ForeColor = System.Drawing.Color.White;
            this.checkLargeMove.Location = new System.Drawing.Point(9, 146);
            this.checkLargeMove.Name = "checkLargeMove";
            this.checkLargeMove.Size = new System.Drawing.Size(205, 22);
            this.checkLargeMove.TabIndex = 5;
            this.checkLargeMove.Tag = "LB_LARGE_STEPS";
            this.checkLargeMove.Text = "Large Steps";
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.List1.BtnAddAsIcon = true;
            this.List1.BtnAddVisible = true;
            this.List1.BtnDeleteAsIcon = true;
            this.List1.BtnDeleteVisible = true;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.Header = "Zone Name";
            this.List1.HeaderVisible = true;
            this.List1.Location = new System.Drawing.Point(9, 62);
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(219, 174);
            this.List1.TabIndex = 3;
            this.List1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.List1_LineSelected);
            this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
            // 
            // ZonePanelDimension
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
            this.Name = "ZonePanelDimension";
            this.Size = new System.Drawing.Size(237, 768);
            this.Load += new System.EventHandler(this.ZonePanelDimension_Load);
            this.panelObject.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstCheckBoxV01 checkManualZones;
        private GalraRo.VstCheckBoxV01 checkDetectObstructions;
        private System.Windows.Forms.Panel panelObject;
        private GalraRo.VstLabelV02 lbObject;
        private GalraRo.VstButtonV03 BtnObjectUp;
        private GalraRo.VstButtonV03 BtnObjectLeft;
        private GalraRo.VstButtonV03 BtnObjectRight;
        private GalraRo.VstButtonV03 BtnObjectDown;
        private GalraRo.VstCheckBoxV01 checkLargeMove;
        private GalraRo.ConfigurableList List1;
    }
}
