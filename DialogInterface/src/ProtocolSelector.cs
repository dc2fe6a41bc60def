/*
 * Drives three cascading drop-downs for picking a brand, then a model, then a protocol. The caller
 * loads each level through a Begin/Add/Done sequence into master lists. The model and protocol
 * combos show only entries whose parent id matches the current selection above them, held in
 * filtered lists whose positions line up one-to-one with the combo items. Changing a higher
 * selection rebuilds the lower lists and tries to keep the previous model and protocol ids. Every
 * change raises SelectionChanged, and GetSelectionEx reads the current ids and protocol flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace DialogInterface
{
    public partial class ProtocolSelector : UserControl
    {
        /// <summary>
        /// Raised after any of the three combos changes its selection, including changes that
        /// cascade from the brand or model combo.
        /// </summary>
        public event EventHandler SelectionChanged;

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Master entry for one brand; m_bNetworkCam is passed back to callers through
        /// GetSelectionEx.
        /// </summary>
        class CBrand
        {
            public int m_nBrandId = 0;
            public string m_sName = "";
            public bool m_bNetworkCam = false;

            public CBrand(int nBrandId, string sName, bool bNetworkCam)
            {
                m_nBrandId = nBrandId;
                m_sName = sName;
                m_bNetworkCam = bNetworkCam;
            }
        }

        /// <summary>
        /// Model entry linked to its brand by m_nBrandId; FillSublistModel filters on that link.
        /// </summary>
        class CModel
        {
            public int m_nBrandId = 0;
            public int m_nModelId = -1;
            public string m_sName = "";

            public CModel(int nBrandId, int nModelId, string sName)
            {
                m_nBrandId = nBrandId;
                m_nModelId = nModelId;
                m_sName = sName;
            }
        }

        /// <summary>
        /// Protocol entry linked to its model by m_nModelId, with capability flags that
        /// GetSelectionEx returns for the selected protocol.
        /// </summary>
        class CProtocol
        {
            public int m_nModelId = 0;
            public int m_nProtocolId = -1;
            public bool m_bAllowAbsolute = false;
            public bool m_bAllowRelative = false;
            public bool m_bAllowUnidirAbsolute = false;
            public bool m_bSupportCameraReset = false; // Indicate that the protocol is capable of infrared camera reset.
            public bool m_bAsynchronous = false; // Non synchronous protocol, need to pause before sending command continuously.
            public string m_sName = "";

            public CProtocol(int nModelId, int nProtocolId, string sName,
                                bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
            {
                m_nModelId = nModelId;
                m_nProtocolId = nProtocolId;
                m_sName = sName;
                m_bAllowAbsolute = bAllowAbsolute;
                m_bAllowRelative = bAllowRelative;
                m_bAllowUnidirAbsolute = bAllowUnidirAbsolute;
                m_bSupportCameraReset = bSupportCameraReset;
                m_bAsynchronous = bAsynchronous;
            }
        }

        /// <summary>
        /// Master brand list; its order is the order of the brand combo items, so a combo index
        /// indexes this list directly.
        /// </summary>
        List<CBrand> m_oBrandList = new List<CBrand>();
        /// <summary>
        /// Master lists hold every model and protocol loaded. The Combo lists hold only the subset
        /// currently shown, in display order, so comboModel and comboProtocol indexes map into them
        /// rather than into the masters.
        /// </summary>
        List<CModel> m_oModelList = new List<CModel>();
        List<CModel> m_oComboModelList = new List<CModel>();
        List<CProtocol> m_oProtocolList = new List<CProtocol>();
        List<CProtocol> m_oComboProtocolList = new List<CProtocol>();

        public ProtocolSelector()
        {
            InitializeComponent();
        }

        private void ProtocolSelector_Load(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void ProtocolSelector_Resize(object sender, EventArgs e)
        {
            // Keeps each combo as wide as the control, whatever width the designer gave it.
            comboBrand.Width = this.Width;
            comboModel.Width = this.Width;
            comboProtocol.Width = this.Width;
        }

        public void EnableComboBrand(bool bEnable)
        {
            comboBrand.Enabled = bEnable;
            // The control stays in the tab order only while at least one combo is enabled. The
            // same expression appears in all three Enable methods so the flag matches whichever
            // combo changed last.
            TabStop = (comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled);
        }

        public void EnableComboModel(bool bEnable)
        {
            comboModel.Enabled = bEnable;
            TabStop = (comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled);
        }

        public void EnableComboProtocol(bool bEnable)
        {
            comboProtocol.Enabled = bEnable;
            TabStop = (comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled);
        }

        public void BeginAddBrand()
        {
            // Loading a level takes three steps: Begin clears it, Add appends entries, and Done
            // fills the combo. Nothing appears in the combo until Done is called.
            m_oBrandList.Clear();
            comboBrand.Clear();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam)
        {
            CBrand tBrand = new CBrand(nBrandId, sName, bNetworkCam);
            m_oBrandList.Add(tBrand);
        }

        public void DoneAddBrand(bool bSort)
        {
            // Sort brand list, if requested
            if (bSort)
                m_oBrandList.Sort(delegate(CBrand p1, CBrand p2) { return p1.m_sName.CompareTo(p2.m_sName); });

            // Fill brand list
            comboBrand.Clear();
            int nCount = m_oBrandList.Count;

            if (nCount < 0)
                return;

            for (int i = 0 ; i < nCount ; i++)
            {
                comboBrand.AddString(m_oBrandList[i].m_sName);
            }

            // Model and protocol sublists depend on the selected brand, so they are rebuilt here.
            // If no brand is selected yet, both stay empty.
            FillSublistModel();
            FillSublistProtocol();
        }
        public void BeginAddModel()
        {
            m_oModelList.Clear();
            comboModel.Clear();
        }

        public void AddModel(int nBrandId, int nModelId, string sName)
        {
            CModel tModel = new CModel(nBrandId, nModelId, sName);
            m_oModelList.Add(tModel);
        }

        public void DoneAddModel()
        {
            // Models are shown only for the selected brand, so loading models before any brand is
            // selected leaves the model combo empty until a brand is chosen.
            FillSublistModel();
            FillSublistProtocol();
        }

        public void BeginAddProtocol()
        {
            m_oProtocolList.Clear();
            comboProtocol.Clear();
        }

        public void AddProtocol(int nModelId, int nProtocolId, string sName,
                                    bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
        {
            CProtocol tProtocol = new CProtocol(nModelId, nProtocolId, sName,
                                                    bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
            m_oProtocolList.Add(tProtocol);
        }

        public void DoneAddProtocol()
        {
            int nCount = m_oProtocolList.Count;

            if (nCount < 0)
                return;

            // The master list is sorted by protocol id, but FillSublistProtocol re-sorts the shown
            // subset by name. The displayed order is therefore always alphabetical.
            m_oProtocolList.Sort(delegate(CProtocol p1, CProtocol p2) { return p1.m_nProtocolId.CompareTo(p2.m_nProtocolId); });

            FillSublistProtocol();
        }

        private void comboBrand_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // The model and protocol ids are read before the sublists are rebuilt, because
            // rebuilding clears the combos. The ids are then selected again by value. If the new
            // brand lacks that model, the select falls back to the first model, and the protocol
            // list follows that model.
            int nModelId = GetSelectedModelId();
            int nProtocolId = GetSelectedProtocolId();
            FillSublistModel();
            SelectModelByIdInternal(nModelId);
            FillSublistProtocol();
            SelectProtocolByIdInternal(nProtocolId);

            EventArgs eOut = new EventArgs();
            OnSelectionChanged(eOut);
        }

        private void comboModel_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Keeps the same protocol id when the new model also offers it; otherwise the first
            // protocol of the new list is selected.
            int nProtocolId = GetSelectedProtocolId();
            FillSublistProtocol();
            SelectProtocolByIdInternal(nProtocolId);

            EventArgs eOut = new EventArgs();
            OnSelectionChanged(eOut);
        }

        private void comboProtocol_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            EventArgs eOut = new EventArgs();
            OnSelectionChanged(eOut);
        }

        /// <summary>
        /// Selects the brand with the given id and rebuilds both sublists. If the id is not found,
        /// index 0 is selected anyway and false is returned. With duplicate ids, the loop does not
        /// stop early, so the last match wins.
        /// </summary>
        public bool SelectBrandById(int nBrandId)
        {
            bool bFound = false;
            int nIndex = 0;

            int nCount = m_oBrandList.Count;

            // With no brands loaded, the combo and sublists are left untouched.
            if (nCount <= 0)
                return bFound;

            for (int i = 0 ; i < nCount ; i++)
            {
                if (m_oBrandList[i].m_nBrandId == nBrandId)
                {
                    nIndex = i;
                    bFound = true;
                }
            }

            comboBrand.SelectedIndex = nIndex;

            FillSublistModel();
            FillSublistProtocol();

            return bFound;
        }

        public bool SelectModelById(int nModelId)
        {
            // Only the protocol list depends on the model, so the model list is not rebuilt here.
            bool bFound = SelectModelByIdInternal(nModelId);

            FillSublistProtocol();

            return bFound;
        }

        /// <summary>
        /// Searches the filtered model list, not the master list, so only models of the current
        /// brand can match. An empty list clears the selection (-1). A missing id selects the first
        /// model and returns false.
        /// </summary>
        private bool SelectModelByIdInternal(int nModelId)
        {
            bool bFound = false;
            int nIndex = 0;

            int nCount = m_oComboModelList.Count;

            if (nCount <= 0)
            {
                comboModel.SelectedIndex = -1;
                return bFound;
            }

            for (int i = 0 ; i < nCount ; i++)
            {
                if (m_oComboModelList[i].m_nModelId == nModelId)
                {
                    nIndex = i;
                    bFound = true;
                }
            }

            comboModel.SelectedIndex = nIndex;

            return bFound;
        }

        /// <summary>
        /// Unlike SelectModelById, nothing below the protocol needs rebuilding, so this only
        /// delegates.
        /// </summary>
        public bool SelectProtocolById(int nProtocolId)
        {
            bool bFound = SelectProtocolByIdInternal(nProtocolId);

            return bFound;
        }

        /// <summary>
        /// Has the same lookup rules as SelectModelByIdInternal, applied to the filtered protocol
        /// list: empty gives -1, a missing id gives index 0 and false, and for duplicate ids the
        /// last match wins.
        /// </summary>
        public bool SelectProtocolByIdInternal(int nProtocolId)
        {
            bool bFound = false;
            int nIndex = 0;

            int nCount = m_oComboProtocolList.Count;

            if (nCount <= 0)
            {
                comboProtocol.SelectedIndex = -1;
                return bFound;
            }

            for (int i = 0 ; i < nCount ; i++)
            {
                if (m_oComboProtocolList[i].m_nProtocolId == nProtocolId)
                {
                    nIndex = i;
                    bFound = true;
                }
            }

            comboProtocol.SelectedIndex = nIndex;

            return bFound;
        }

        private int GetSelectedBrandId()
        {
            bool bNetworkCam = false;

            return GetSelectedBrandIdEx(ref bNetworkCam);
        }

        /// <summary>
        /// Returns -1 and reports bNetworkCam as false when the combo index is outside the brand
        /// list, as when nothing is selected (-1).
        /// </summary>
        private int GetSelectedBrandIdEx(ref bool bNetworkCam)
        {
            int nBrandId = -1;

            int nIndex = comboBrand.SelectedIndex;
            int nCount = m_oBrandList.Count;

            bool bIndexOutOfBounds = (nIndex < 0 || nIndex >= nCount);
            nBrandId = (bIndexOutOfBounds ? -1 : m_oBrandList[nIndex].m_nBrandId);
            bNetworkCam = (bIndexOutOfBounds ? false : m_oBrandList[nIndex].m_bNetworkCam);

            return nBrandId;
        }

        /// <summary>
        /// Reads through the filtered model list, because combo indexes match it and not the master
        /// list. Returns -1 when nothing valid is selected.
        /// </summary>
        private int GetSelectedModelId()
        {
            int nModelId = -1;

            int nIndex = comboModel.SelectedIndex;
            int nCount = m_oComboModelList.Count;

            nModelId = ((nIndex < 0 || nIndex >= nCount) ? -1 : m_oComboModelList[nIndex].m_nModelId);

            return nModelId;
        }

        private int GetSelectedProtocolId()
        {
            int nProtocolId = -1;

            int nIndex = comboProtocol.SelectedIndex;
            int nCount = m_oComboProtocolList.Count;

            nProtocolId = ((nIndex < 0 || nIndex >= nCount) ? -1 : m_oComboProtocolList[nIndex].m_nProtocolId);

            return nProtocolId;
        }

        private int GetSelectedProtocolIdEx(ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset)
        {
            bool bAsynchronous = false;

            return GetSelectedProtocolIdEx2(ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }

        /// <summary>
        /// When no protocol is selected, the id is -1 and every allow/reset flag is false, but
        /// bAsynchronous is reported as true.
        /// </summary>
        private int GetSelectedProtocolIdEx2(ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            int nProtocolId = -1;

            int nIndex = comboProtocol.SelectedIndex;
            int nCount = m_oComboProtocolList.Count;

            bool bIndexOutOfBounds = (nIndex < 0 || nIndex >= nCount);
            nProtocolId = (bIndexOutOfBounds ? -1 : m_oComboProtocolList[nIndex].m_nProtocolId);
            bAllowAbsolute = (bIndexOutOfBounds ? false : m_oComboProtocolList[nIndex].m_bAllowAbsolute);
            bAllowRelative = (bIndexOutOfBounds ? false : m_oComboProtocolList[nIndex].m_bAllowRelative);
            bAllowUnidirAbsolute = (bIndexOutOfBounds ? false : m_oComboProtocolList[nIndex].m_bAllowUnidirAbsolute);
            bSupportCameraReset = (bIndexOutOfBounds ? false : m_oComboProtocolList[nIndex].m_bSupportCameraReset);
            bAsynchronous = (bIndexOutOfBounds ? true : m_oComboProtocolList[nIndex].m_bAsynchronous);

            return nProtocolId;
        }

        /// <summary>
        /// Gathers the whole selection at once. Each level reports -1 independently when it has no
        /// valid selection, so callers must check each id.
        /// </summary>
        public void GetSelectionEx
            (
                ref int nBrandId,
                ref int nModelId,
                ref int nProtocolId,
                ref bool bNetworkCam,
                ref bool bAllowAbsolute,
                ref bool bAllowRelative,
                ref bool bAllowUnidirAbsolute,
                ref bool bSupportCameraReset,   // Supports infrared camera reset.
                ref bool bAsynchronous  // If protocol is non synchronous.
            )
        {
            nBrandId = GetSelectedBrandIdEx(ref bNetworkCam);
            nModelId = GetSelectedModelId();
            nProtocolId = GetSelectedProtocolIdEx2(ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }

        /// <summary>
        /// Rebuilds the visible model list from scratch for the selected brand. It clears both the
        /// combo and the filtered list first, so they stay the same length even when it returns
        /// early.
        /// </summary>
        private void FillSublistModel()
        {
            comboModel.Clear();
            m_oComboModelList.Clear();

            int nBrandId = GetSelectedBrandId();

            // With no brand selected (id -1), the model combo stays empty.
            if (nBrandId < 0)
                return;

            int nCount = m_oModelList.Count;

            if (nCount <= 0)
                return;

            for (int i = 0 ; i < nCount ; i++)
            {
                if (m_oModelList[i].m_nBrandId == nBrandId)
                {
                    m_oComboModelList.Add(m_oModelList[i]);
                }
            }

            nCount = m_oComboModelList.Count;

            if (nCount <= 0)
                return;

            // Sorting must come before the combo is filled, so that combo index i and
            // m_oComboModelList[i] name the same model.
            m_oComboModelList.Sort(delegate(CModel p1, CModel p2) { return p1.m_sName.CompareTo(p2.m_sName); });

            for (int i = 0 ; i < nCount ; i++)
            {
                comboModel.AddString(m_oComboModelList[i].m_sName);
            }
        }

        /// <summary>
        /// Rebuilds the protocol list for the selected model the same way. It must run after
        /// FillSublistModel whenever the brand changes, because it reads the model combo's current
        /// selection.
        /// </summary>
        private void FillSublistProtocol()
        {
            comboProtocol.Clear();
            m_oComboProtocolList.Clear();

            int nBrandId = GetSelectedBrandId();
            int nModelId = GetSelectedModelId();

            // If the model list is empty or nothing is selected there, GetSelectedModelId returns
            // -1 and no protocols are shown.
            if (nModelId < 0)
                return;

            int nCount = m_oProtocolList.Count;

            if (nCount <= 0)
                return;

            for (int i = 0 ; i < nCount ; i++)
            {
                if (m_oProtocolList[i].m_nModelId == nModelId)
                {
                    m_oComboProtocolList.Add(m_oProtocolList[i]);
                }
            }

            nCount = m_oComboProtocolList.Count;

            if (nCount <= 0)
                return;

            // The sort runs before the combo is filled, for the same index alignment as the model
            // list.
            m_oComboProtocolList.Sort(delegate(CProtocol p1, CProtocol p2) { return p1.m_sName.CompareTo(p2.m_sName); });

            for (int i = 0 ; i < nCount ; i++)
            {
                comboProtocol.AddString(m_oComboProtocolList[i].m_sName);
            }
        }

        public void ShowModel(bool bShow)
        {
            comboModel.Visible = bShow;

            // The protocol combo moves up or down to match whether the model combo is shown.
            EnableControls();
        }

        public void ShowProtocol(bool bShow)
        {
            comboProtocol.Visible = bShow;

            EnableControls();
        }

        /// <summary>
        /// The two panels only mark vertical positions. With the model shown, the protocol combo
        /// sits in the third row (Top 60); with it hidden, it moves up to the second row (Top 30)
        /// so no gap is left.
        /// </summary>
        private void EnableControls()
        {
            if (comboModel.Visible)
                comboProtocol.Top = panelPos2.Top;
            else
                comboProtocol.Top = panelPos1.Top;
        }

        private void ProtocolSelector_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Returns the bottom edge of the lowest visible combo, so a host can size the control to
        /// fit. With the designer layout, brand only gives 0+24 = 24. Model hidden and protocol
        /// shown gives 30+24 = 54. All three shown gives 60+24 = 84.
        /// </summary>
        public int GetDynamicHeight()
        {
            int nHeight = comboBrand.Top + comboBrand.Height;

            if (comboModel.Visible)
                nHeight = comboModel.Top + comboModel.Height;

            if (comboProtocol.Visible)
                nHeight = comboProtocol.Top + comboProtocol.Height;

            return nHeight;
        }
    }
}
