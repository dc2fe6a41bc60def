using System;
using System.Windows.Forms;
using VstTools;

namespace DialogInterface
{
    public partial class CamSettingsSelector : UserControl
    {
        #region ***** Public Events *****

        /// <summary>
        /// Raised when either child selector changes its selection. Listeners receive this control
        /// as sender, not the child that changed.
        /// </summary>
        public event EventHandler SelectionChanged = null;
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            // The event is null while nobody has subscribed, so this check keeps an unhandled
            // change from throwing.
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        #endregion


        #region ***** Private Properties *****
        /// <summary>
        /// Set only in Load. Until then EnableControls does nothing, because Load is where the two
        /// children are stacked and their visibility first applied.
        /// </summary>
        bool m_bLoaded = false;

        /// <summary>
        /// Chooses which child is shown and which one GetSelectionCurrent and GetDynamicHeight read
        /// from. Defaults to PTZ.
        /// </summary>
        bool m_bPtzCamera = true;

        CIniFileTools m_oIniFile = new CIniFileTools();
        #endregion


        #region ***** Construction *****
        /// <summary>
        /// Wraps two CamSettingsProtocolSelector children, one for PTZ and one for fixed cameras.
        /// Only one is visible at a time, and most list-building calls go to both.
        /// </summary>
        public CamSettingsSelector()
        {
            InitializeComponent();
        }
        #endregion

        #region ***** Control Events *****

        private void CamSettingsSelector_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // The designer places the fixed selector beside the PTZ one. Giving it the same Left
            // stacks them, so switching PtzCamera swaps the panels in place.
            camSettingsProtocolSelectorFixed.Left = camSettingsProtocolSelectorPtz.Left;
            EnableControls();
        }

        #endregion

        #region ***** Public Properties *****

        /// <summary>
        /// Settings
        /// </summary>
        public bool PtzCamera
        {
            set
            {
                m_bPtzCamera = value;

                // Before Load the value is only stored; Load applies it.
                if (m_bLoaded)
                {
                    EnableControls();
                }
            }
            get
            {
                return m_bPtzCamera;
            }
        }

        #endregion

        #region ***** Private Methods *****

        private void EnableControls()
        {
            if (m_bLoaded == false)
            {
                return;
            }

            // Exactly one child is visible. The hidden one keeps its lists and selection.
            camSettingsProtocolSelectorFixed.Visible = !m_bPtzCamera;
            camSettingsProtocolSelectorPtz.Visible = m_bPtzCamera;
        }
        #endregion

        #region ***** Public Methods *****

        /// <summary>
        /// Begin and Done always go to both children regardless of PtzCamera. The Add calls between
        /// them decide per entry which child receives it.
        /// </summary>
        public void BeginAddBrand()
        {
            camSettingsProtocolSelectorFixed.BeginAddBrand();
            camSettingsProtocolSelectorPtz.BeginAddBrand();
        }

        /// <summary>
        /// Fills the PTZ / Fixed Camera forms's brand combo box with the supplied data
        /// </summary>
        /// <param name="nBrandId">Brand's ID</param>
        /// <param name="sName">Brand's Name</param>
        /// <param name="bNetworkCam">Is this brand a Network Camera or a Video Server brand?</param>
        public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
        {
            // An entry can go to the PTZ list, the fixed list, both, or neither when both flags
            // are false.
            if (bPtzCam)
                camSettingsProtocolSelectorPtz.AddBrand(nBrandId, sName, bNetworkCam);

            if (bFixedCam)
                camSettingsProtocolSelectorFixed.AddBrand(nBrandId, sName, bNetworkCam);
        }

        /// <summary>
        /// bSort is passed unchanged to both children.
        /// </summary>
        public void DoneAddBrand(bool bSort)
        {
            camSettingsProtocolSelectorFixed.DoneAddBrand(bSort);
            camSettingsProtocolSelectorPtz.DoneAddBrand(bSort);
        }

        public void BeginAddModel()
        {
            camSettingsProtocolSelectorFixed.BeginAddModel();
            camSettingsProtocolSelectorPtz.BeginAddModel();
        }

        /// <summary>
        /// Fills the PTZ camera form's model combo box with the supplied data
        /// </summary>
        /// <param name="nBrandId">Brand's ID this model belongs to</param>
        /// <param name="nModelId">Model's ID</param>
        /// <param name="sName">Model's Name</param>
        public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
        {
            // Same routing as AddBrand: the flags, not PtzCamera, pick the target list.
            if (bPtzCam)
                camSettingsProtocolSelectorPtz.AddModel(nBrandId, nModelId, sName);

            if (bFixedCam)
                camSettingsProtocolSelectorFixed.AddModel(nBrandId, nModelId, sName);
        }

        public void DoneAddModel()
        {
            camSettingsProtocolSelectorFixed.DoneAddModel();
            camSettingsProtocolSelectorPtz.DoneAddModel();
        }

        /// <summary>
        /// Starts protocol Insert procedure
        /// </summary>
        public void BeginAddProtocol()
        {
            camSettingsProtocolSelectorFixed.BeginAddProtocol();
            camSettingsProtocolSelectorPtz.BeginAddProtocol();
        }

        /// <summary>
        /// Fills the PTZ camera form's data protocol combo box with the supplied data
        /// </summary>
        /// <param name="nModelId">Model's ID this protocol belongs to</param>
        /// <param name="nProtocolId">Protocol's ID</param>
        /// <param name="bAllowAbsolute">Allow user to select absolute control?</param>
        /// <param name="bAllowRelative">Allow user to select relative control?</param>
        /// <param name="bAllowUnidirAbsolute">Allow user to select unidirectional absolute control?</param>
        /// <param name="bSupportCameraReset">Is this PTZ camera resettable to 'Home' position?</param>
        /// <param name="bAsynchronous">Is this protocol Asynchronous?</param>
        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous, bool bPtzCam, bool bFixedCam)
        {
            // The fixed child receives the same capability flags as the PTZ child; nothing is
            // filtered here.
            if (bPtzCam)
                camSettingsProtocolSelectorPtz.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);

            if (bFixedCam)
                camSettingsProtocolSelectorFixed.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
        }

        /// <summary>
        /// Stops protocol Insert procedure
        /// </summary>
        public void DoneAddProtocol()
        {
            camSettingsProtocolSelectorFixed.DoneAddProtocol();
            camSettingsProtocolSelectorPtz.DoneAddProtocol();
        }



        //***************************************************************************************************
        // Selections

        /// <summary>
        /// Based on the supplied brand ID, will set the Brand combo to the corresponding entry.
        /// Additionally, the ComboBox for the models will be updated to include only the Models
        /// that correspond to this Brand.
        /// </summary>
        /// <param name="nBrandId">Brand ID</param>
        public bool SelectBrandByIdPtzNetwork(int nBrandId)
        {
            // Each Select... call returns the child's result unchanged and then reapplies
            // visibility. Before Load that step does nothing.
            bool bRet = camSettingsProtocolSelectorPtz.SelectBrandByIdNetwork( nBrandId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied brand ID, will set the Brand combo to the corresponding entry.
        /// Additionally, the ComboBox for the models will be updated to include only the Models
        /// that correspond to this Brand.
        /// </summary>
        /// <param name="nBrandId">Brand ID</param>
        public bool SelectBrandByIdPtzAnalog(int nBrandId)
        {
            // The Network and Analog variants call different methods on the same PTZ child. Which
            // list each one reaches is decided inside the child.
            bool bRet = camSettingsProtocolSelectorPtz.SelectBrandByIdAnalog(nBrandId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied brand ID, will set the Brand combo to the corresponding entry.
        /// Additionally, the ComboBox for the models will be updated to include only the Models
        /// that correspond to this Brand.
        /// </summary>
        /// <param name="nBrandId">Brand ID</param>
        public bool SelectBrandByIdFixedNetwork(int nBrandId)
        {
            // The Fixed variants touch only the fixed child, even while PtzCamera is true and that
            // child is hidden.
            bool bRet = camSettingsProtocolSelectorFixed.SelectBrandByIdNetwork(nBrandId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied brand ID, will set the Brand combo to the corresponding entry.
        /// Additionally, the ComboBox for the models will be updated to include only the Models
        /// that correspond to this Brand.
        /// </summary>
        /// <param name="nBrandId">Brand ID</param>
        public bool SelectBrandByIdFixedAnalog(int nBrandId)
        {
            bool bRet = camSettingsProtocolSelectorFixed.SelectBrandByIdAnalog(nBrandId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Model ID, will set the Model combo to the corresponding entry.
        /// Additionally, the ComboBox for the protocol will be updated to include only the Protocols
        /// that corespond to this Model.
        /// </summary>
        /// <param name="nModelId">Model ID</param>
        public bool SelectModelByIdPtzNetwork(int nModelId)
        {
            bool bRet = camSettingsProtocolSelectorPtz.SelectModelByIdNetwork(nModelId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Model ID, will set the Model combo to the corresponding entry.
        /// Additionally, the ComboBox for the protocol will be updated to include only the Protocols
        /// that corespond to this Model.
        /// </summary>
        /// <param name="nModelId">Model ID</param>
        public bool SelectModelByIdPtzAnalog(int nModelId)
        {
            bool bRet = camSettingsProtocolSelectorPtz.SelectModelByIdAnalog(nModelId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Model ID, will set the Model combo to the corresponding entry.
        /// Additionally, the ComboBox for the protocol will be updated to include only the Protocols
        /// that corespond to this Model.
        /// </summary>
        /// <param name="nModelId">Model ID</param>
        public bool SelectModelByIdFixedNetwork(int nModelId)
        {
            bool bRet = camSettingsProtocolSelectorFixed.SelectModelByIdNetwork(nModelId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Model ID, will set the Model combo to the corresponding entry.
        /// Additionally, the ComboBox for the protocol will be updated to include only the Protocols
        /// that corespond to this Model.
        /// </summary>
        /// <param name="nModelId">Model ID</param>
        public bool SelectModelByIdFixedAnalog(int nModelId)
        {
            bool bRet = camSettingsProtocolSelectorFixed.SelectModelByIdAnalog(nModelId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Protocol ID, will set the Protocol combo to the correct selected Protocol.
        /// </summary>
        /// <param name="nProtocolId">Protocol ID</param>
        public bool SelectProtocolByIdPtzNetwork(int nProtocolId)
        {
            bool bRet = camSettingsProtocolSelectorPtz.SelectProtocolByIdNetwork(nProtocolId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Protocol ID, will set the Protocol combo to the correct selected Protocol.
        /// </summary>
        /// <param name="nProtocolId">Protocol ID</param>
        public bool SelectProtocolByIdPtzAnalog(int nProtocolId)
        {
            bool bRet = camSettingsProtocolSelectorPtz.SelectProtocolByIdAnalog(nProtocolId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Protocol ID, will set the Protocol combo to the correct selected Protocol.
        /// </summary>
        /// <param name="nProtocolId">Protocol ID</param>
        public bool SelectProtocolByIdFixedNetwork(int nProtocolId)
        {
            bool bRet = camSettingsProtocolSelectorFixed.SelectProtocolByIdNetwork(nProtocolId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on the supplied Protocol ID, will set the Protocol combo to the correct selected Protocol.
        /// </summary>
        /// <param name="nProtocolId">Protocol ID</param>
        public bool SelectProtocolByIdFixedAnalog(int nProtocolId)
        {
            bool bRet = camSettingsProtocolSelectorFixed.SelectProtocolByIdAnalog(nProtocolId);
            EnableControls();
            return bRet;
        }

        /// <summary>
        /// Based on connection type, will set the connection type combo appropriately
        /// </summary>
        /// <param name="nConnectionType">Connection type</param>
        public void SetConnectionTypePtz(int nConnectionType)
        {
            // Only the PTZ child gets this value; the fixed child keeps its own.
            camSettingsProtocolSelectorPtz.SetConnectionType(nConnectionType);
            EnableControls();
        }

        /// <summary>
        /// Based on connection type, will set the connection type combo appropriately
        /// </summary>
        /// <param name="nConnectionType">Connection type</param>
        public void SetConnectionTypeFixed(int nConnectionType)
        {
            camSettingsProtocolSelectorFixed.SetConnectionType(nConnectionType);
            EnableControls();
        }

        //***************************************************************************************************
        // Getters

        /// <summary>
        /// Gets current connection type
        /// </summary>
        /// <returns>Current connection type</returns>
        public int GetConnectionTypePtz()
        {
            // Reads the PTZ child even when the fixed panel is the one shown.
            return camSettingsProtocolSelectorPtz.GetConnectionType();
        }

        /// <summary>
        /// Gets current connection type
        /// </summary>
        /// <returns>Current connection type</returns>
        public int GetConnectionTypeFixed()
        {
            return camSettingsProtocolSelectorFixed.GetConnectionType();
        }

        /// <summary>
        /// Gets current Brand ID in use
        /// </summary>
        /// <returns>Current Brand ID</returns>
        public int GetBrandPtzNetwork()
        {
            // The child fills all nine values in one call. Only nBrandId is returned and the rest
            // are dropped. Anything the child does not write stays at its initial 0 or false.
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nBrandId;
        }

        /// <summary>
        /// Gets current Brand ID in use
        /// </summary>
        /// <returns>Current Brand ID</returns>
        public int GetBrandPtzAnalog()
        {
            // Same pattern, read through the analog selection of the PTZ child.
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nBrandId;
        }

        /// <summary>
        /// Gets current Brand ID in use
        /// </summary>
        /// <returns>Current Brand ID</returns>
        public int GetBrandFixedNetwork()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nBrandId;
        }

        /// <summary>
        /// Gets current Brand ID in use
        /// </summary>
        /// <returns>Current Brand ID</returns>
        public int GetBrandFixedAnalog()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nBrandId;
        }

        /// <summary>
        /// Gets current Model ID in use
        /// </summary>
        /// <returns>Current Model ID</returns>
        public int GetModelPtzNetwork()
        {
            // The model getters repeat the brand getter pattern and return only nModelId.
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nModelId;
        }

        /// <summary>
        /// Gets current Model ID in use
        /// </summary>
        /// <returns>Current Model ID</returns>
        public int GetModelPtzAnalog()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nModelId;
        }

        /// <summary>
        /// Gets current Model ID in use
        /// </summary>
        /// <returns>Current Model ID</returns>
        public int GetModelFixedNetwork()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nModelId;
        }

        /// <summary>
        /// Gets current Model ID in use
        /// </summary>
        /// <returns>Current Model ID</returns>
        public int GetModelFixedAnalog()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nModelId;
        }

        /// <summary>
        /// Gets current Protocol ID in use
        /// </summary>
        /// <returns>Current protocol ID</returns>
        public int GetProtocolPtzNetwork()
        {
            // The protocol getters return only nProtocolId. The capability flags reach callers
            // only through GetSelectionCurrent.
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nProtocolId;
        }

        /// <summary>
        /// Gets current Protocol ID in use
        /// </summary>
        /// <returns>Current protocol ID</returns>
        public int GetProtocolPtzAnalog()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorPtz.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nProtocolId;
        }

        /// <summary>
        /// Gets current Protocol ID in use
        /// </summary>
        /// <returns>Current protocol ID</returns>
        public int GetProtocolFixedNetwork()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionNetwork(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nProtocolId;
        }

        /// <summary>
        /// Gets current Protocol ID in use
        /// </summary>
        /// <returns>Current protocol ID</returns>
        public int GetProtocolFixedAnalog()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            bool bNetworkCam = false;

            bool bAllowAbsolute = false, bAllowRelative = false, bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;

            camSettingsProtocolSelectorFixed.GetSelectionAnalog(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

            return nProtocolId;
        }

        /// <summary>
        /// Gets the current PTZ selection information
        /// </summary>
        /// <param name="nConnectionType">Connection type assigned to this camera</param>
        /// <param name="nBrandId">Brand ID of the selected manufacturer</param>
        /// <param name="nModelId">Model ID of the selected model</param>
        /// <param name="nProtocolId">Protocol ID of the selected protocol</param>
        /// <param name="bNetworkCam">TRUE if Brand is part of Cameras, FALSE if Brand is part of Video Servers</param>
        /// <param name="bAllowAbsolute">Does this protocol support the ability to use this type of control</param>
        /// <param name="bAllowRelative">Does this protocol support the ability to use this type of control</param>
        /// <param name="bAllowUnidirAbsolute">Does this protocol support the ability to use this type of control</param>
        /// <param name="bAsynchronous">Is this protocol Asynchronous?</param>
        public void GetSelectionCurrent(ref int nConnectionType, ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            // Reads from whichever child PtzCamera selects, which after Load is the visible one.
            // Before Load the flag still decides.
            if (m_bPtzCamera == false)
            {
                camSettingsProtocolSelectorFixed.GetSelectionCurrent(ref nConnectionType, ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
                return;
            }

            camSettingsProtocolSelectorPtz.GetSelectionCurrent(ref nConnectionType, ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);

        }

        /// <summary>
        /// Both child handlers reapply visibility first, then forward the child's EventArgs with
        /// this control as sender.
        /// </summary>
        private void camSettingsProtocolSelectorPtz_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();

            OnSelectionChanged(e);
        }

        private void camSettingsProtocolSelectorFixed_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();

            OnSelectionChanged(e);
        }

        public void LoadOemSkin(string oPath)
        {
            // Captions come from Captions\General.ini under oPath. If this control's file setup
            // returns false, the children are not reskinned either.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                camSettingsProtocolSelectorPtz.LoadOemSkin(oPath);
                camSettingsProtocolSelectorFixed.LoadOemSkin(oPath);
            }
        }

        #endregion

        /// <summary>
        /// Only the PTZ child takes a PTZ mode; the fixed selector is never given one.
        /// </summary>
        public void SetPtzMode(int nMode)
        {
            camSettingsProtocolSelectorPtz.SetPtzMode(nMode);
        }


        public int GetPtzMode()
        {
            return camSettingsProtocolSelectorPtz.GetPtzMode();
        }

        /// <summary>
        /// Child visibility is reapplied whenever this control is shown or hidden.
        /// </summary>
        private void CamSettingsSelector_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        public int GetDynamicHeight()
        {
            // Height comes from the child that PtzCamera selects, the same one EnableControls
            // shows.
            if (m_bPtzCamera == false)
            {
                return camSettingsProtocolSelectorFixed.GetDynamicHeight(); 
            }

            return camSettingsProtocolSelectorPtz.GetDynamicHeight();
        }

        /// <summary>
        /// Both children get the wizard mode, so switching PtzCamera later shows a panel already in
        /// that mode.
        /// </summary>
        public void SetWizardMode(int nMode)
        {
            camSettingsProtocolSelectorFixed.SetWizardMode(nMode);
            camSettingsProtocolSelectorPtz.SetWizardMode(nMode);
            
            EnableControls();
        }
    }
}
