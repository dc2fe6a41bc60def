/*
 * Builds one camera-protocol panel from two ProtocolSelector children, one for analog cameras and
 * one for network cameras, plus a connection-type combo and a PTZ-mode combo. Brand lists are
 * split between the two selectors by a network flag, while models and protocols are sent to both.
 * EnableControls works out which parts are visible from the connection type, the PtzCamera flag
 * and the wizard mode, then refills the PTZ modes from the selection that is now current. Any
 * change in a child control raises SelectionChanged to the host. Nothing is laid out until Load
 * sets m_bLoaded.
 */
using System;
using System.Windows.Forms;

using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    public partial class CamSettingsProtocolSelector : UserControl
    {
        /// <summary>
        /// Raised after the connection type, either protocol selector or the PTZ mode changes.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// With no subscriber attached, nothing happens.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>
        /// Defaults to PTZ, so the model label and PTZ-mode row are shown unless a caller turns the
        /// flag off.
        /// </summary>
        bool m_bPtzCamera = true;
        /// <summary>
        /// Reader for the caption file, used only by LoadOemSkin.
        /// </summary>
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public CamSettingsProtocolSelector()
        {
            InitializeComponent();

            // The item order fixes the meaning of the index used everywhere else: 0 is a network
            // camera, 1 an analog camera, 2 analog via a network server.
            comboConnectionType.Clear();
            comboConnectionType.AddString("Network Camera");
            comboConnectionType.AddString("Analog Camera");
            comboConnectionType.AddString("Analog via network server");
            // If setting the index runs the change handler here, EnableControls returns at once
            // because m_bLoaded is still false.
            comboConnectionType.SelectedIndex = 0;
        }

        private void CamSettingsProtocolSelector_Load(object sender, EventArgs e)
        {            
            m_bLoaded = true;
            // The designer places the two selectors, and the two protocol labels, side by side. At
            // run time each pair is stacked on the same spot, and visibility decides which one
            // shows.
            protocolSelectorNetwork.Left = protocolSelectorAnalog.Left;
            lbProtocol2.Left = lbCamModel.Left;
            EnableControls();
            FillPtzModes();
        }

        /// <summary>
        /// Fills sample data in brand, model, protocol order, each batch wrapped in Begin and Done
        /// calls. Brands 2 and 5 pass true, so they go only to the network selector. Every model
        /// and protocol goes to both selectors.
        /// </summary>
        void FillTestProtocolInfo()
        {
            BeginAddBrand();
            AddBrand(0, "Generic (Analog)", false);
            AddBrand(1, "Pelco", false);
            AddBrand(2, "Panasonic", true);
            AddBrand(3, "Elmo", false);
            AddBrand(4, "Sony", false);
            AddBrand(5, "Axis", true);
            DoneAddBrand(true);

            BeginAddModel();
            AddModel(2, 3, "Panamodel A");
            AddModel(2, 5, "Panamodel C");
            AddModel(2, 4, "Panamodel B");
            AddModel(2, 6, "Panamodel D");
            AddModel(1, 0, "Spectra III v1.13");
            AddModel(1, 1, "Spectra III v1.1");
            AddModel(1, 2, "Spectra III v1.2");
            AddModel(4, 7, "Sony Comm Z");
            AddModel(4, 8, "Sony Comm Y");
            AddModel(4, 9, "Sony Comm X");
            AddModel(5, 10, "AXa");
            AddModel(5, 11, "AXb");
            DoneAddModel();
            
            BeginAddProtocol();
            AddProtocol(0, 0, "Pelco D", true, true, true, true, false);
            AddProtocol(0, 1, "Pelco P", true, true, true, false, false);
            AddProtocol(1, 0, "Pelco D", true, true, false, false, false);
            AddProtocol(2, 0, "Pelco D", true, false, false, false, false);
            AddProtocol(2, 1, "Pelco P", false, true, false, false, false);
            AddProtocol(3, 2, "Panaprot A", true, true, false, false, false);
            AddProtocol(4, 3, "Panaprot B", true, true, false, false, false);
            AddProtocol(5, 2, "Panaprot A", true, true, false, false, false);
            AddProtocol(6, 3, "Panaprot B", true, true, false, false, false);
            AddProtocol(9, 4, "Ipela", false, true, false, true, false);
            AddProtocol(10, 5, "Axis proto", false, true, false, true, false);
            AddProtocol(11, 5, "Axis proto", false, true, false, true, false);
            DoneAddProtocol();

            SelectBrandByIdNetwork(1);
            SelectBrandByIdAnalog(1);
        }

        private bool bIsAnalog()
        {
            // Any index other than 0 counts as analog, including 2 (via a network server) and -1
            // (nothing selected).
            return comboConnectionType.SelectedIndex != 0;
        }

        /// <summary>
        /// Set only in Load. Until then, EnableControls does nothing, so property setters just
        /// store their values.
        /// </summary>
        bool m_bLoaded = false;
        public bool PtzCamera
        {
            get { 
                return m_bPtzCamera; 
            }
            set {
                m_bPtzCamera = value;
                if (m_bLoaded)
                    EnableControls();
            }
        }

        /// <summary>
        /// Mode 1 hides every analog field and the PTZ-mode row. Mode 2 hides the connection-type
        /// row and moves the panel up to the top. Other values leave the normal layout.
        /// </summary>
        long m_nWizardMode = 0;
        void EnableControls() 
        {
            if (!m_bLoaded)
                return;

            bool bAnalog = bIsAnalog();
            // Trace: index 1 with PtzCamera false gives bNone true, so both selectors and all
            // labels are hidden. In wizard mode 1, an analog index hides them even for a PTZ
            // camera.
            bool bNone = (bAnalog && !m_bPtzCamera);
            if (m_nWizardMode == 1)
                bNone = bAnalog;

            comboConnectionType.Visible = (m_nWizardMode != 2);
            lbConnectionType.Visible = (m_nWizardMode != 2);

            protocolSelectorAnalog.Visible = bAnalog && !bNone;
            protocolSelectorNetwork.Visible = !bAnalog && !bNone;

            // Both selectors are told the PTZ flag even when hidden, so switching connection type
            // shows the right layout straight away.
            protocolSelectorAnalog.ShowModel(m_bPtzCamera);
            protocolSelectorNetwork.ShowModel(m_bPtzCamera);

            lbProtocol.Visible = m_bPtzCamera && !bNone;
            // The two protocol labels are exclusive. A PTZ camera uses lbProtocol in the lower row
            // beside the model row. A non-PTZ camera uses lbProtocol2, which Load moved to the
            // model label's column, one row higher.
            lbProtocol2.Visible = !m_bPtzCamera && !bNone;
            lbCamModel.Visible = m_bPtzCamera && !bNone;
            lbBrand.Visible = !bNone;

            int top_camModel = 0;

            if(comboConnectionType.Visible)
                top_camModel = comboSpacing1.Top;
            
            panel1.Top = top_camModel;

            comboPtzMode.Visible = m_bPtzCamera && !bNone && !(m_nWizardMode == 1);
            lbPtzMode.Visible = m_bPtzCamera && !bNone && !(m_nWizardMode == 1);
            // Runs on every visibility refresh, so the PTZ-mode list always matches the protocol
            // that is now selected.
            FillPtzModes();
        }

        /// <summary>
        /// Each later visible item replaces the earlier value, so the lowest visible element wins.
        /// Example in normal mode with a network PTZ camera: panel top 29, plus combo top 91, plus
        /// height 24, gives 144. When nothing else is visible, the result is the connection combo's
        /// bottom, even if that combo is hidden.
        /// </summary>
        public int GetDynamicHeight()
        {
            int nHeight = comboConnectionType.Top + comboConnectionType.Height;
            if (protocolSelectorAnalog.Visible)
                nHeight = panel1.Top + protocolSelectorAnalog.Top + protocolSelectorAnalog.GetDynamicHeight();

            if (protocolSelectorNetwork.Visible)
                nHeight = panel1.Top + protocolSelectorNetwork.Top + protocolSelectorNetwork.GetDynamicHeight();

            if (comboPtzMode.Visible)
                nHeight = panel1.Top + comboPtzMode.Top + comboPtzMode.Height;

            return nHeight;
        }

        #region Protocol Selector
        public void BeginAddBrand() 
        {
            protocolSelectorAnalog.BeginAddBrand();
            protocolSelectorNetwork.BeginAddBrand();
        }
        /// <summary>
        /// A brand goes into exactly one selector, chosen by bNetworkCam.
        /// </summary>
        public void AddBrand(int nBrandId, string sName, bool bNetworkCam) 
        {
            if (bNetworkCam)
                protocolSelectorNetwork.AddBrand(nBrandId, sName, bNetworkCam);
            else
                protocolSelectorAnalog.AddBrand(nBrandId, sName, bNetworkCam);
        }
        public void DoneAddBrand(bool bSort) 
        {
            protocolSelectorAnalog.DoneAddBrand(bSort);
            protocolSelectorNetwork.DoneAddBrand(bSort);
        }

        public void BeginAddModel() {
            protocolSelectorAnalog.BeginAddModel();
            protocolSelectorNetwork.BeginAddModel();
        }

        /// <summary>
        /// Models carry a brand id and are given to both selectors, whichever one holds that brand.
        /// </summary>
        public void AddModel(int  nBrandId, int nModelId, string sName)
        {
            protocolSelectorAnalog.AddModel(nBrandId, nModelId, sName);
            protocolSelectorNetwork.AddModel(nBrandId, nModelId, sName);
        }
        public void DoneAddModel() {
            protocolSelectorAnalog.DoneAddModel();
            protocolSelectorNetwork.DoneAddModel();
        }

        public void BeginAddProtocol() {
            protocolSelectorAnalog.BeginAddProtocol();
            protocolSelectorNetwork.BeginAddProtocol();
        }

        /// <summary>
        /// Keyed by model id. The flags are later read back through GetSelectionEx, and
        /// FillPtzModes uses them to decide which PTZ modes to offer.
        /// </summary>
        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute,
            bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
        {
            protocolSelectorAnalog.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, 
                bSupportCameraReset, bAsynchronous);
            protocolSelectorNetwork.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, 
                bSupportCameraReset, bAsynchronous);
        }
        public void DoneAddProtocol() {
            protocolSelectorAnalog.DoneAddProtocol();
            protocolSelectorNetwork.DoneAddProtocol();
        }

        /// <summary>
        /// Each Select method returns the child's result and then refreshes the layout, so the PTZ
        /// modes follow the new choice.
        /// </summary>
        public bool SelectBrandByIdNetwork(int nBrandId)
        {
            bool bOk = protocolSelectorNetwork.SelectBrandById(nBrandId);
            EnableControls();
            return bOk;
        }
        public bool SelectBrandByIdAnalog(int nBrandId)
        {
            bool bOk = protocolSelectorAnalog.SelectBrandById(nBrandId);
            EnableControls();
            return bOk;
        }

        public bool SelectModelByIdNetwork(int nModelId) 
        {
            bool bOk = protocolSelectorNetwork.SelectModelById(nModelId);
            EnableControls();
            return bOk;
        }
        public bool SelectModelByIdAnalog(int nModelId)
        {
            bool bOk = protocolSelectorAnalog.SelectModelById(nModelId);
            EnableControls();
            return bOk;
        }

        public bool SelectProtocolByIdNetwork(int nProtocolId) 
        {
            bool bOk = protocolSelectorNetwork.SelectProtocolById(nProtocolId);
            EnableControls();
            return bOk;
        }

        public bool SelectProtocolByIdAnalog(int nProtocolId)
        {
            bool bOk = protocolSelectorAnalog.SelectProtocolById(nProtocolId);
            EnableControls();
            return bOk;
        }

        public void SetConnectionType(int nConnectionType)
        {
            // EnableControls is called here as well, so the layout is current even if the combo
            // does not raise its change event.
            comboConnectionType.SelectedIndex = nConnectionType;
            EnableControls();
        }

        public int GetConnectionType()
        {
            return comboConnectionType.SelectedIndex;
        }

        /// <summary>
        /// Reads from the selector that matches the connection type: index 0 uses the network
        /// selector, any other index the analog one. nConnectionType is returned as the raw combo
        /// index.
        /// </summary>
        public void GetSelectionCurrent(ref int nConnectionType, ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            nConnectionType = comboConnectionType.SelectedIndex;
            if (bIsAnalog())
                protocolSelectorAnalog.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
            else
                protocolSelectorNetwork.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }
        public void GetSelectionNetwork(ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous) {
            protocolSelectorNetwork.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }
        public void GetSelectionAnalog(ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            protocolSelectorAnalog.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }
        #endregion

        /// <summary>
        /// Refreshes first, so a host that handles SelectionChanged sees an updated PTZ-mode list.
        /// </summary>
        private void protocolSelectorAnalog_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
            OnSelectionChanged(e);
        }

        private void protocolSelectorNetwork_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
            OnSelectionChanged(e);
        }

        private void comboConnectionType_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            EnableControls();
            EventArgs e2 = new EventArgs();
            OnSelectionChanged(e2);
        }

        /// <summary>
        /// Reads the active selector's protocol flags and passes them to the PTZ-mode combo.
        /// </summary>
        void FillPtzModes()
        {
            // update combobox
            int nConnectionType = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bNetworkCam = false;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bAsynchronous = false;
            GetSelectionCurrent(ref nConnectionType, ref nBrandId, ref nModelId, ref nProtocolId,
                ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            // Connection index 2 (analog via a network server) is passed as a separate
            // asynchronous flag, alongside the protocol's own one.
            bool bAsynchronousTest = nConnectionType == 2;

            comboPtzMode.Fill(bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bAsynchronous, bAsynchronousTest);
        }

        /// <summary>
        /// A PTZ mode does not affect visibility, so this only notifies the host.
        /// </summary>
        private void comboPtzMode_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            EventArgs e2 = new EventArgs();
            OnSelectionChanged(e2);
        }

        public void SetPtzMode(int nMode)
        {
            comboPtzMode.SetMode(nMode);
        }

        public int GetPtzMode()
        {
            return comboPtzMode.GetMode();
        }

        /// <summary>
        /// Does nothing unless Captions\General.ini under oPath can be opened. Captions come from
        /// each control's Tag key, for example LB_BRAND.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                comboPtzMode.LoadOemSkin(oPath);

                string s1 = m_oIniFile.Read("LABELS", "LB_CONN_NETWORK_CAM", "Network Camera");
                string s2 = m_oIniFile.Read("LABELS", "LB_CONN_ANALOG_CAM", "Analog Camera");
                string s3 = m_oIniFile.Read("LABELS", "LB_CONN_VIA_NET_SERVER", "Analog via network server");
                // Clear drops the selection, so the index is saved first and restored after the
                // three captions are added again in the same order.
                int nInd = comboConnectionType.SelectedIndex;
                comboConnectionType.Clear();
                comboConnectionType.AddString(s1);
                comboConnectionType.AddString(s2);
                comboConnectionType.AddString(s3);
                comboConnectionType.SelectedIndex = nInd;
            }
        }

        public void SetWizardMode(int nMode)
        {
            m_nWizardMode = nMode; 
            EnableControls();
        }

        /// <summary>
        /// Visibility changes also trigger a layout refresh, because the embedded controls' state
        /// may have changed while hidden.
        /// </summary>
        private void CamSettingsProtocolSelector_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
