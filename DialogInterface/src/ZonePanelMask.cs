/*
 * Hosts a zone-editing side panel for a camera view: the user picks a positioning mode (bullseye
 * or PTZ) or the zone editing mode, keeps a list of named zones, and switches between draw, erase
 * and close tools. Each click handler first updates the private mode fields, then calls
 * EnableControls to recompute which buttons are pushed, visible or enabled, and only then raises a
 * public event so the host can act. The host drives the panel back through public setters and
 * zone-list methods; setters only refresh the display once Load has run. A camera without PTZ
 * forces editing mode, and the zone list is capped at MAX_ZONE_COUNT lines.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    public partial class ZonePanelMask : UserControl
    {
        /// <summary>
        /// Upper bound on zone lines: List1_ButtonAdd silently ignores an add at this count, while
        /// AddZone(string) returns false.
        /// </summary>
        private const int MAX_ZONE_COUNT = 256;

        #region Event ButtonDraw

        public event EventHandler ButtonDraw;

        protected virtual void OnButtonDraw(EventArgs e)
        {
            // Each On... raiser copies the delegate into a local first, so a subscriber removed
            // between the null check and the call cannot cause a NullReferenceException; all
            // raisers below follow this pattern.
            EventHandler buttonDraw = ButtonDraw;

            if (buttonDraw != null)
                buttonDraw(this, e);
        }

        #endregion

        #region Event ButtonErase

        public event EventHandler ButtonErase;

        protected virtual void OnButtonErase(EventArgs e)
        {
            EventHandler buttonErase = ButtonErase;

            if (buttonErase != null)
                buttonErase(this, e);
        }

        #endregion

        #region Event ButtonCloseZone

        public event EventHandler ButtonCloseZone;

        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            EventHandler buttonCloseZone = ButtonCloseZone;

            if (buttonCloseZone != null)
                buttonCloseZone(this, e);
        }

        #endregion

        #region Event ButtonClear

        public event EventHandler ButtonClear;

        protected virtual void OnButtonClear(EventArgs e)
        {
            EventHandler buttonClear = ButtonClear;

            if (buttonClear != null)
                buttonClear(this, e);
        }

        #endregion

        #region Event ButtonPositionning

        /// <summary>
        /// Raised by both the Bullseye and PTZ buttons; a handler can call GetBullseyeMode to tell
        /// which one was chosen, since the mode is set before the event fires.
        /// </summary>
        public event EventHandler ButtonPositionning;

        protected virtual void OnButtonPositionning(EventArgs e)
        {
            EventHandler buttonPositionning = ButtonPositionning;

            if (buttonPositionning != null)
                buttonPositionning(this, e);
        }

        #endregion

        #region Event ButtonEdit

        public event EventHandler ButtonEdit;

        protected virtual void OnButtonEdit(EventArgs e)
        {
            EventHandler buttonEdit = ButtonEdit;

            if (buttonEdit != null)
                buttonEdit(this, e);
        }

        #endregion

        #region Event ZoneAdded

        /// <summary>
        /// Raised only for adds made through the list's own Add button, with the new line's index
        /// and generated name; AddZone calls from the host do not raise it.
        /// </summary>
        public event StringEventHandler ZoneAdded;

        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            StringEventHandler zoneAdded = this.ZoneAdded;

            if (zoneAdded != null)
                zoneAdded(this, e);
        }

        #endregion

        #region Event ZoneDeleted

        /// <summary>
        /// Its nParam1 is the index of the line just deleted from List1.
        /// </summary>
        public event SimpleEventHandler ZoneDeleted;

        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            SimpleEventHandler zoneDeleted = this.ZoneDeleted;

            if (zoneDeleted != null)
                zoneDeleted(this, e);
        }

        #endregion

        #region Event ZoneSwitchOrder

        /// <summary>
        /// Forwards the list's own arguments unchanged, so nParam1 and nParam2 are the two line
        /// indexes that were swapped for both Up and Down.
        /// </summary>
        public event SimpleEventHandler ZoneSwitchOrder;

        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            SimpleEventHandler zoneSwitchOrder = this.ZoneSwitchOrder;

            if (zoneSwitchOrder != null)
                zoneSwitchOrder(this, e);
        }

        #endregion

        #region Event ZoneSelected

        public event SimpleEventHandler ZoneSelected;

        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            SimpleEventHandler zoneSelected = this.ZoneSelected;

            if (zoneSelected != null)
                zoneSelected(this, e);
        }

        #endregion

        #region Event ButtonPattern

        public event EventHandler ButtonPattern;

        protected virtual void OnButtonPattern(EventArgs e)
        {
            EventHandler buttonPattern = this.ButtonPattern;

            if (buttonPattern != null)
                buttonPattern(this, e);
        }

        #endregion

        #region Event PatternChanged

        public event SimpleEventHandler PatternChanged;

        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            SimpleEventHandler patternChanged = this.PatternChanged;

            if (patternChanged != null)
                patternChanged(this, e);
        }

        #endregion

        #region Event PtzStart

        public event SimpleEventHandler PtzStart;

        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            SimpleEventHandler ptzStart = this.PtzStart;

            if (ptzStart != null)
                ptzStart(this, e);
        }

        #endregion

        #region Event PtzStop

        public event EventHandler PtzStop;

        protected virtual void OnPtzStop(EventArgs e)
        {
            EventHandler ptzStop = this.PtzStop;

            if (ptzStop != null)
                ptzStop(this, e);
        }

        #endregion

        #region Event PtzAbsolutePositionning

        public event SimpleEventHandler PtzAbsolutePositionning;

        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            SimpleEventHandler ptzAbsolutePositionning = this.PtzAbsolutePositionning;

            if (ptzAbsolutePositionning != null)
                ptzAbsolutePositionning(this, e);
        }

        #endregion

        #region Event ZoomSliderChanged

        public event SimpleEventHandler ZoomSliderChanged;

        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            SimpleEventHandler zoomSliderChanged = this.ZoomSliderChanged;

            if (zoomSliderChanged != null)
                zoomSliderChanged(this, e);
        }

        #endregion

        /// <summary>
        /// Set in ZonePanelMask_Load; setters check it so they store state before Load and let Load
        /// apply it in one EnableControls call.
        /// </summary>
        private bool m_bLoaded = false;       // control was loaded ?
        /// <summary>
        /// When false, the three mode buttons and ptzControl1 are hidden and editing mode is forced
        /// on by EnablePtzControls and SetEditingMode.
        /// </summary>
        private bool m_bPtzCam = true;        // ptz controls activation flag
        /// <summary>
        /// Chooses which of ptzControl1 and panelEdit is shown, and which of the three mode buttons
        /// appears pushed.
        /// </summary>
        private bool m_bEditingMode = false;  // true=editing the zone points / false:setting the camera pos.
        /// <summary>
        /// Kept within 0..2: handlers assign only these values and the DrawButton setter passes
        /// input through GlobalTools.Clamp.
        /// </summary>
        private int m_nDrawButton = 0;        // 0=no draw 1=drawing 2=erasing
        /// <summary>
        /// Prefix for generated zone names such as "Zone 3"; replaced only when LoadOemSkin finds
        /// its file.
        /// </summary>
        private string m_sOemZone = "Zone";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Constructor: Initializes component.
        /// </summary>
        public ZonePanelMask()
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent because the designer code sets List1.ImageList to
            // null; imageList1 holds two icons keyed GridColor1.ico and GridColor2.ico.
            List1.ImageList = imageList1;
        }

        /// <summary>
        /// This event is raised when the panel is loaded.
        /// It's used to initialize few stuffs.
        /// </summary>
        private void ZonePanelMask_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Moves panelEdit up onto ptzControl1's area; EnableControls makes their visibility
            // exact opposites, so only one ever occupies that space.
            panelEdit.Top = ptzControl1.Top;

            EnableControls();
        }

        #region Private methods

        /// <summary>
        /// Enables or disables, shows or hides controls according to the current modes.
        /// </summary>
        private void EnableControls()
        {
            // Exactly one of the three mode buttons is pushed in every case: Edit when editing,
            // otherwise Bullseye or PTZ according to ptzControl1.BullseyeMode.
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode;
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode;
            BtnEdit.Pushed = m_bEditingMode;

            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;
            // ptzControl1 shows only for a PTZ camera outside editing mode; panelEdit's condition
            // is the logical negation of that, so one of the two is always visible.
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;

            BtnDraw.Pushed = m_nDrawButton == 1;
            BtnErase.Pushed = m_nDrawButton == 2;
            // Close is enabled only while drawing or erasing; clicking it sets the mode back to 0,
            // which disables Close itself on the following refresh.
            BtnCloseZone.Enabled = (m_nDrawButton != 0);
        }

        // Clic the Bullseye button
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BullseyeMode must change before EnableControls, since the pushed state of
            // BtnBullseye and BtnPtz is read from it.
            ptzControl1.BullseyeMode = true;
            m_bEditingMode = false;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonPositionning(ea);
        }

        // Clic the PTZ button
        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonPositionning(ea);
        }

        // Clic the Edit button
        private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BullseyeMode is left as it was, so leaving editing mode later through
            // SetEditingMode(false) restores the previous positioning button.
            m_bEditingMode = true;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonEdit(ea);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Open "Zone.ini" from a specific path, and add strings to theirs tags.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Strings are read only when the path and file name are accepted; otherwise the header
            // and the zone-name prefix keep their existing values.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");
                m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
            }
        }

        private void BtnDraw_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Mode 1 pushes BtnDraw, releases BtnErase and enables Close before the host is told
            // to start drawing.
            m_nDrawButton = 1;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonDraw(ea);
        }

        private void BtnErase_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Mode 2 pushes BtnErase and releases BtnDraw; Close stays enabled as in draw mode.
            m_nDrawButton = 2;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonErase(ea);
        }

        private void BtnCloseZone_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nDrawButton = 0;
            EnableControls();
            EventArgs ea = new EventArgs();
            OnButtonCloseZone(ea);
        }

        /// <summary>
        /// Clearing changes no local state; the host decides what to clear and may update the list
        /// itself.
        /// </summary>
        private void BtnClear_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ea = new EventArgs();
            OnButtonClear(ea);
        }

        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // Example: with three lines, the new zone is named "Zone 4", added at index 3,
            // selected, and draw mode is switched on so the user can draw its points straight
            // away.
            int nCount = List1.GetLineCount();
            if (nCount >= MAX_ZONE_COUNT) return;
            string sName = m_sOemZone + " " + (nCount + 1);
            List1.AddLine(sName, 0, 1);
            List1.SelectLine(nCount);
            m_nDrawButton = 1;
            EnableControls();
            StringEventArgs ea = new StringEventArgs(nCount, 0, sName);
            OnZoneAdded(ea);
        }

        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // A negative index is ignored with no event; otherwise drawing is reset to 0 after the
            // line is removed.
            int nIndex = (int)e.nParam1;
            if (nIndex < 0) return;
            List1.DeleteLine(nIndex);
            m_nDrawButton = 0;
            EnableControls();
            SimpleEventArgs ea = new SimpleEventArgs(nIndex, 0);
            OnZoneDeleted(ea);
        }

        private void List1_ButtonUp(object sender, SimpleEventArgs e)
        {
            // Up and Down run the same code; the list supplies both indexes, and the host receives
            // the same arguments.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            // Selecting a line leaves the draw mode unchanged and only refreshes button states
            // before notifying the host.
            EnableControls();
            OnZoneSelected(e);
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ea = new EventArgs();
            OnButtonPattern(ea);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }

        /// <summary>
        /// Gets or sets the current drawing mode. 
        /// 0=not drawing, 1=draw, 2=erase.
        /// </summary>
        /// <value>The draw button.</value>
        public int DrawButton
        {
            get
            {
                return m_nDrawButton;
            }
            set
            {
                // Values outside 0..2 are passed through GlobalTools.Clamp with these bounds, so
                // EnableControls never sees any other drawing mode.
                m_nDrawButton = GlobalTools.Clamp(value, 0, 2);
                // Before Load the value is only stored; ZonePanelMask_Load applies it.
                if (m_bLoaded)
                    EnableControls();
            }
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        /// <summary>
        /// Sets the position of the zoom slider.
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        /// <summary>
        /// Sets the absolute ptz position of the bullseye
        /// </summary>
        /// <param name="nPan"></param>
        /// <param name="nTilt"></param>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        /// <summary>
        /// Clear the pattern list.
        /// </summary>
        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        /// <summary>
        /// Add a pattern String.
        /// </summary>
        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        /// <summary>
        /// Select a pattern String.
        /// </summary>
        /// <param name="nIndex">Index of pattern</param>
        public void SetPattern(int nIndex)
        {
            comboPattern.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Get the selected pattern index.
        /// </summary>
        /// <returns></returns>
        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        /// <summary>
        /// Enable or disable some ptz controls.
        /// </summary>
        /// <param name="bPtzCam">Camera supports PTZ</param>
        /// <param name="bEnableRelative"></param>
        /// <param name="bEnableAbsolute"></param>
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            // Turning PTZ support off forces editing mode, but turning it back on leaves editing
            // mode set until SetEditingMode(false) or a mode button click.
            m_bPtzCam = bPtzCam;
            if (m_bPtzCam == false)
                m_bEditingMode = true;
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded)
                EnableControls();
        }

        /// <summary>
        /// Get the mode of the picture control: True = bullseye, False = Ptz.
        /// </summary>
        /// <returns></returns>
        public bool GetBullseyeMode()
        {
            return ptzControl1.BullseyeMode;
        }

        /// <summary>
        /// Sets the mode of the picture control: True = bullseye, False = Ptz.
        /// </summary>
        /// <param name="bBullseye"></param>
        public void SetBullseyeMode(bool bBullseye)
        {
            // EnableControls is not called here, so the pushed state of BtnBullseye and BtnPtz
            // reflects this change only at the next refresh.
            ptzControl1.BullseyeMode = bBullseye;
        }

        /// <summary>
        /// Get editing zone mode.
        /// True = editing zone, False = editing bullseye or position.
        /// </summary>
        /// <returns></returns>
        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        /// <summary>
        /// Set editing zone mode.
        /// True = editing zone, False = editing bullseye or position.
        /// </summary>
        /// <param name="bEditMode"></param>
        public void SetEditingMode(bool bEditMode)
        {
            m_bEditingMode = bEditMode;
            // Applies the same rule as EnablePtzControls, so a non-PTZ camera cannot be put into
            // positioning mode through this setter.
            if (m_bPtzCam == false)
                m_bEditingMode = true;
            if (m_bLoaded)
                EnableControls();
        }

        #region ZoneList

        /// <summary>
        /// Selects one zone in list.
        /// </summary>
        public void SelectZone(int nIndex)
        {
            // Out-of-range indexes, including any index on an empty list, are ignored without
            // error.
            if (nIndex < 0 || nIndex >= List1.GetLineCount()) return;
            List1.SelectLine(nIndex);
        }

        /// <summary>
        /// Gets a zone name from the zone name list by index.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public bool GetZoneName(int nIndex, ref string sName)
        {
            // On false, sName is left exactly as the caller passed it.
            if (nIndex < 0 || nIndex >= List1.GetLineCount()) return false;
            sName = List1.GetLine(nIndex);
            return true;
        }

        /// <summary>
        /// Clears zone list.
        /// </summary>
        public void ClearZoneList()
        {
            List1.Clear();
        }

        /// <summary>
        /// Add a enumerated zone in list. True if ok, False if too much zones.
        /// </summary>
        public bool AddZone()
        {
            int nCount = List1.GetLineCount();
            // Numbering comes from the current line count, not from existing names: with zones 1,
            // 2 and 3, deleting zone 2 leaves two lines, so the next generated name is again "Zone
            // 3".
            string sName = m_sOemZone + " " + (nCount + 1);
            return AddZone(sName);
        }

        /// <summary>
        /// Add custom zone in list. True if ok, False if too much zones.
        /// </summary>
        public bool AddZone(string sName)
        {
            // Unlike List1_ButtonAdd, this neither selects the line, changes the drawing mode nor
            // raises ZoneAdded.
            if (List1.GetLineCount() >= MAX_ZONE_COUNT) return false;
            List1.AddLine(sName, 0, 1);
            return true;
        }
        #endregion

        #endregion // Public methods
    } // end of class
} // end of namespace
