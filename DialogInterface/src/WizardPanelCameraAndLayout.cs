/*
 * Hosts one wizard step for setting up cameras: a camera slot selector, camera type and license
 * choices, a brand, model and protocol selector (camSettingsSelector1) and a connection selector
 * (commSettingsSelector1). Most public members pass straight through to those two selectors, so
 * the values live there and not in this class. Changes from child controls flow into
 * EnableControls, which shows, hides and stacks the controls, and into
 * ApplyProtocolSelectionChanged, which copies the interface and protocol chosen in the brand
 * selector into the connection selector. Child events are raised again as this control's own
 * events, and no layout happens until Load has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface {
    public partial class WizardPanelCamera : UserControl {
        #region [ Event Handlers ]

        /// <summary>
        /// Raised when the camera type combo or the brand, model and protocol selection changes, so
        /// the host can react to a different kind of capture.
        /// </summary>
        public event EventHandler CaptureTypeChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached; with none attached the call
        /// does nothing. The other On methods below follow the same pattern.
        /// </summary>
        protected virtual void OnCaptureTypeChanged(EventArgs e) {
            if (CaptureTypeChanged != null) {
                CaptureTypeChanged(this, e);
            }
        }

        /// <summary>
        /// Raised after the connection selector reports a new video source. The protocol selection
        /// is pushed into it again before this fires.
        /// </summary>
        public event SimpleEventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged(SimpleEventArgs e) {
            if (VideoSourceChanged != null) {
                VideoSourceChanged(this, e);
            }
        }

        /// <summary>
        /// Forwarded unchanged from the connection selector whenever its communication settings
        /// change.
        /// </summary>
        public event EventHandler CommSettingsChanged;
        protected virtual void OnCommSettingsChanged(EventArgs e) {
            if (CommSettingsChanged != null) {
                CommSettingsChanged(this, e);
            }
        }

        /// <summary>
        /// Forwarded from the camera slot selector when one of its camera buttons is pressed; the
        /// SimpleEventArgs pass through untouched.
        /// </summary>
        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e) {
            if (ButtonCamera != null) {
                ButtonCamera(this, e);
            }
        }

        /// <summary>
        /// Forwarded from the connection selector's connect button.
        /// </summary>
        public event EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(EventArgs e) {
            if (ButtonConnectCamera != null) {
                ButtonConnectCamera(this, e);
            }
        }
        #endregion
        #region [ Declarations ]

        /// <summary>
        /// Captions for the three camera types. Their order in comboCameraType gives the index
        /// meaning used throughout: 0 none, 1 PTZ, 2 fixed. LoadOemSkin may replace the text, but
        /// never the order.
        /// </summary>
        string m_sOemCameraTypeNone = "None";
        string m_sOemCameraTypePtz = "PTZ Camera";
        string m_sOemCameraTypeFixed = "Fixed Camera";

        /// <summary>
        /// Captions for the license lists. None and Recording License appear in both lists of
        /// DualComboTrackingType, PTZ Tracking only in list 0 and Fixed Object Recognition only in
        /// list 1.
        /// </summary>
        string m_sOemLicenseNone = "None";
        string m_sOemLicenseRecord = "Recording License";
        string m_sOemLicensePtz = "PTZ Tracking";
        string m_sOemLicenseFixed = "Fixed Object Recognition";

        /// <summary>
        /// One ini reader is reused for both General.ini and Wizard.ini, each time repointed by
        /// SetNewPathAndFileName before it is read.
        /// </summary>
        CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// While true, the constructor fills the brand selector with the built-in sample brands,
        /// models, protocols and stream profiles.
        /// </summary>
        bool TEST_MODE = true;

        /// <summary>
        /// True when the panel acts as the PTZ step of the wizard. It switches titles, hides the
        /// camera panel and may show the not-PTZ notice in EnableControls.
        /// </summary>
        bool m_bPtzStep;
        /// <summary>
        /// Set only by the Load handler; until then EnableControls returns at once, so calls made
        /// during construction or setup do no layout.
        /// </summary>
        bool m_bLoaded;
        /// <summary>
        /// Passed to MsgBox.ShowModal by ShowMessageBox.
        /// </summary>
        bool m_bEmbeddedMode = true;

        #endregion
        #region [ Construct/Destruct ]

        /// <summary>
        /// InitializeComponent must run first because every child control field is null until it is
        /// created there.
        /// </summary>
        public WizardPanelCamera() {
            InitializeComponent();
            // Both selectors start in the normal wizard mode; the PtzStep setter switches them
            // later.
            commSettingsSelector1.SetWizardMode((int)CameraSettingsSelectorMode.MODE_WIZARD_NORMAL);
            camSettingsSelector1.SetWizardMode((int)CameraSettingsSelectorMode.MODE_WIZARD_NORMAL);

            // The slot selector starts with 32 cameras; SelectCameraCount changes this later.
            cameraSelector1.SelectCameraCount(32);

            // The combo is cleared and refilled so its index order matches the caption fields,
            // then set to index 0 (none).
            comboCameraType.Clear();
            comboCameraType.AddString(m_sOemCameraTypeNone);
            comboCameraType.AddString(m_sOemCameraTypePtz);
            comboCameraType.AddString(m_sOemCameraTypeFixed);
            comboCameraType.SelectedIndex = 0;

            // List 0 gets None, Recording License and PTZ Tracking; list 1 gets None, Recording
            // License and Fixed Object Recognition. Both lists hold three items, so valid items
            // are 0 to 2, and both start at 0.
            DualComboTrackingType.AddString(0, m_sOemLicenseNone);
            DualComboTrackingType.AddString(0, m_sOemLicenseRecord);
            DualComboTrackingType.AddString(0, m_sOemLicensePtz);
            DualComboTrackingType.AddString(1, m_sOemLicenseNone);
            DualComboTrackingType.AddString(1, m_sOemLicenseRecord);
            DualComboTrackingType.AddString(1, m_sOemLicenseFixed);
            DualComboTrackingType.SetSelectedItem(0, 0);
            DualComboTrackingType.SetSelectedItem(1, 0);

            if (TEST_MODE) {
                FillTestProtocolInfos();
            }
        }

        /// <summary>
        /// m_bLoaded must be set before EnableControls, or its guard would skip the first layout
        /// pass.
        /// </summary>
        private void WizardPanelCamera_Load(object sender, EventArgs e) {
            m_bLoaded = true;

            EnableControls();

            // Pushes the current interface and protocol into the connection selector, even though
            // EnableControls may already have done the same.
            ApplyProtocolSelectionChanged();
        }

        #endregion
        #region [ Methods ]

        /// <summary>
        /// Only stored here and read by ShowMessageBox; setting it does not trigger any layout.
        /// </summary>
        public bool EmbeddedMode {
            get {
                return m_bEmbeddedMode;
            }

            set {
                m_bEmbeddedMode = value;
            }
        }

        /// <summary>
        /// Returns the point 5 pixels to the right of panelCamera, aligned with its top. With the
        /// designer values, 37 + 359 + 5 gives (401, 110).
        /// </summary>
        public Point GetBestVideoLocation() {
            return new Point(
                panelCamera.Left + panelCamera.Width + 5,
                panelCamera.Top
                );
        }

        /// <summary>
        /// Recomputes visibility, enabled state and vertical stacking from the camera type and
        /// m_bPtzStep, then reapplies the protocol selection. It is called from Load,
        /// VisibleChanged, PtzStep, CamConnectionType, SetCamera, SetCameraType and the child
        /// selection handlers.
        /// </summary>
        void EnableControls() {
            if (!m_bLoaded) {
                return;
            }

            // In the PTZ step the PTZ title takes the place of the video title, and the notice
            // panel is moved to the row marked by panelAlignTop, at the slot selector's left edge.
            lbTitlePtz.Location = lbTitleVideo.Location;

            panelNoPtz.Top = panelAlignTop.Top;
            panelNoPtz.Left = cameraSelector1.Left;

            // Index 0 is none, 1 PTZ and 2 fixed, following the order comboCameraType is filled
            // in. An index of -1 counts as disabled, the same as none.
            int nType = comboCameraType.SelectedIndex;

            bool bEnable = (nType > 0);
            bool bPtz = nType == 1;
            bool bFixed = nType == 2;

            lbCameraName.Visible = bEnable;
            tbCameraName.Visible = bEnable;
            lbLicenseType.Visible = bEnable;
            DualComboTrackingType.Visible = bEnable;
            DualComboTrackingType.Enable(0, bEnable);
            DualComboTrackingType.Enable(1, bEnable);

            // A fixed camera switches the dual combo to list 1, which offers fixed object
            // recognition; every other type shows list 0.
            if (bFixed) {
                DualComboTrackingType.SelectCombo(1);
            }
            else {
                DualComboTrackingType.SelectCombo(0);
            }

            // In the PTZ step a camera that is not PTZ gets the notice panel in place of both
            // selectors. For example, type 2 with m_bPtzStep true hides the selectors and shows
            // panelNoPtz.
            bool bDisablePanel = (!bPtz && m_bPtzStep);

            lbTitlePtz.Visible = m_bPtzStep;
            lbTitleVideo.Visible = !m_bPtzStep;

            camSettingsSelector1.Visible = bEnable && !bDisablePanel;
            camSettingsSelector1.PtzCamera = bPtz;

            panelCamera.Visible = !m_bPtzStep;
            panelNoPtz.Visible = bDisablePanel;

            commSettingsSelector1.PtzCamera = bPtz;
            commSettingsSelector1.Enabled = bEnable;
            commSettingsSelector1.Visible = bEnable && !bDisablePanel;

            // Set Vertical Position
            int nVSpace = comboSpacing2.Top - (comboSpacing1.Top + comboSpacing1.Height);

            // With the camera panel shown, the brand selector sits just under the name box: 110 +
            // 60 + 23 + 6 + 1 = 200 with the designer values. Otherwise it moves up to the row of
            // panelAlignTop.
            if (panelCamera.Visible) {
                camSettingsSelector1.Top = panelCamera.Top + tbCameraName.Top + tbCameraName.Height + nVSpace + 1;
            }
            else {
                camSettingsSelector1.Top = panelAlignTop.Top;
            }
            // The connection selector is stacked below the brand selector using the height the
            // brand selector reports at run time, plus the same gap.
            commSettingsSelector1.Top = camSettingsSelector1.Top + camSettingsSelector1.GetDynamicHeight() + nVSpace;

            ApplyProtocolSelectionChanged();
        }

        void ApplyCameraTypeChanged() {
        }

        /// <summary>
        /// The two selectors load their own skin first. The combo captions are then read from
        /// Captions\General.ini under oPath, with each missing key falling back to the default
        /// given. Both combos are rebuilt with the new text and their previous selections restored
        /// by index, since clearing them drops the selection. The General.ini step is skipped when
        /// SetNewPathAndFileName returns false.
        /// </summary>
        public void LoadOemSkin(string oPath) {
            camSettingsSelector1.LoadOemSkin(oPath);
            commSettingsSelector1.LoadOemSkin(oPath);

            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "General.ini")) {
                m_sOemCameraTypeNone = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_NONE", "None");
                m_sOemCameraTypePtz = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_PTZ", "PTZ");
                m_sOemCameraTypeFixed = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_FIXED", "Fixed");

                m_sOemLicenseNone = m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None");
                m_sOemLicenseRecord = m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License");
                m_sOemLicensePtz = m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ", "PTZ Tracking");
                m_sOemLicenseFixed = m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED", "Fixed Object Recognition");

                int nIndex = comboCameraType.SelectedIndex;
                comboCameraType.Clear();
                comboCameraType.AddString(m_sOemCameraTypeNone);
                comboCameraType.AddString(m_sOemCameraTypePtz);
                comboCameraType.AddString(m_sOemCameraTypeFixed);
                comboCameraType.SelectedIndex = nIndex;

                int nTrack1 = DualComboTrackingType.GetSelectedItem(0);
                int nTrack2 = DualComboTrackingType.GetSelectedItem(1);
                DualComboTrackingType.ClearAll();
                DualComboTrackingType.AddString(0, m_sOemLicenseNone);
                DualComboTrackingType.AddString(0, m_sOemLicenseRecord);
                DualComboTrackingType.AddString(0, m_sOemLicensePtz);
                DualComboTrackingType.AddString(1, m_sOemLicenseNone);
                DualComboTrackingType.AddString(1, m_sOemLicenseRecord);
                DualComboTrackingType.AddString(1, m_sOemLicenseFixed);
                DualComboTrackingType.SetSelectedItem(0, nTrack1);
                DualComboTrackingType.SetSelectedItem(1, nTrack2);
            }

            // Wizard.ini supplies text for this control's children, looked up through each
            // control's Tag key such as LB_CAMERA_TYPE.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Wizard.ini")) {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        /// <summary>
        /// The long icon value is narrowed to int for MsgBox; the embedded flag decides how the box
        /// is shown.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon) {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public bool PtzStep {
            get {
                return m_bPtzStep;
            }

            // Switches both selectors between the normal and PTZ wizard modes, then reruns
            // EnableControls so the titles, panels and notice follow the new step.
            set {
                m_bPtzStep = value;

                int nMode = (int)CameraSettingsSelectorMode.MODE_WIZARD_NORMAL;
                if (m_bPtzStep) {
                    nMode = (int)CameraSettingsSelectorMode.MODE_WIZARD_PTZ;
                }

                commSettingsSelector1.SetWizardMode(nMode);
                camSettingsSelector1.SetWizardMode(nMode);

                EnableControls();
            }
        }

        public void SelectCamera(int nIndex) {
            cameraSelector1.SelectCamera(nIndex);
        }

        /// <summary>
        /// The slot selector keeps a single count, so fixed and PTZ cameras are added together; for
        /// example 4 fixed and 2 PTZ give 6 slots.
        /// </summary>
        public void SelectCameraCount(int nFixedCount, int nPtzCount) {
            cameraSelector1.SelectCameraCount(nFixedCount + nPtzCount);
        }

        /// <summary>
        /// Sets the type shown on a slot button only. Unlike SetCameraType(int), it does not change
        /// the combo or the layout.
        /// </summary>
        public void SetCameraType(int nIndex, int nType) {
            cameraSelector1.SetCameraType(nIndex, nType);
        }

        /// <summary>
        /// Brands, models and protocols are each loaded in a Begin, Add, Done sequence on the brand
        /// selector, as FillTestProtocolInfos shows.
        /// </summary>
        public void BeginAddBrand() {
            camSettingsSelector1.BeginAddBrand();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam) {
            camSettingsSelector1.AddBrand(nBrandId, sName, bNetworkCam, bPtzCam, bFixedCam);
        }

        public void DoneAddBrand(bool bSort) {
            camSettingsSelector1.DoneAddBrand(bSort);
        }

        public void BeginAddModel() {
            camSettingsSelector1.BeginAddModel();
        }

        public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam) {
            camSettingsSelector1.AddModel(nBrandId, nModelId, sName, bPtzCam, bFixedCam);
        }

        public void DoneAddModel() {
            camSettingsSelector1.DoneAddModel();
        }

        public void BeginAddProtocol() {
            camSettingsSelector1.BeginAddProtocol();
        }

        // bPtzCam and bFixedCam:
        // Can be true, can be false or can be both
        // It allow the ability to describe a protocol that can control a PTZ and a Fixed camera
        public void AddProtocol(int nModelId,
                                int nProtocolId,
                                string sName,
                                bool bAllowAbsolute,
                                bool bAllowRelative,
                                bool bAllowUnidirAbsolute,
                                bool bSupportCameraReset,
                                bool bAsynchronous,
                                bool bPtzCam,
                                bool bFixedCam) {
            // Passes every flag through unchanged; the brand selector decides which PTZ or fixed
            // list each protocol lands in.
            camSettingsSelector1.AddProtocol(nModelId,
                                             nProtocolId,
                                             sName,
                                             bAllowAbsolute,
                                             bAllowRelative,
                                             bAllowUnidirAbsolute,
                                             bSupportCameraReset,
                                             bAsynchronous,
                                             bPtzCam,
                                             bFixedCam
                                             );
        }

        public void DoneAddProtocol() {
            camSettingsSelector1.DoneAddProtocol();
        }

        /// <summary>
        /// Loads sample data through the same public calls a host would use. A brand or model ID
        /// added twice with different PTZ and fixed flags appears in both lists, such as Axis as ID
        /// 5. Models refer to brands by ID, protocols refer to models by model ID, and stream
        /// profiles refer to protocol IDs.
        /// </summary>
        private void FillTestProtocolInfos() {
            #region [ Cameras ]
            BeginAddBrand();

            AddBrand(0, "Generic (Analog)", false, true, false);
            AddBrand(1, "Pelco", false, true, false);
            AddBrand(2, "Panasonic", true, true, false);
            AddBrand(3, "Elmo", false, true, false);
            AddBrand(4, "Sony", false, true, false);
            AddBrand(5, "Axis", true, true, false);

            AddBrand(5, "Axis", true, false, true);
            AddBrand(4, "Sony", false, false, true);
            
            // true asks the brand selector to sort the brands it has collected.
            DoneAddBrand(true);

            BeginAddModel();
            
            AddModel(2, 3, "Panamodel A", true, false);
            AddModel(2, 5, "Panamodel C", true, false);
            AddModel(2, 4, "Panamodel B", true, false);
            AddModel(2, 6, "Panamodel D", true, false);
            
            AddModel(1, 0, "Spectra III v1.13", true, false);
            AddModel(1, 1, "Spectra III v1.1", true, false);
            AddModel(1, 2, "Spectra III v1.2", true, false);

            AddModel(4, 7, "Sony Comm Z", true, false);
            AddModel(4, 8, "Sony Comm Y", true, false);
            AddModel(4, 9, "Sony Comm X", true, false);

            AddModel(4, 7, "Sony Comm Z", false, true);
            AddModel(4, 8, "Sony Comm Y", false, true);

            AddModel(5, 10, "AXa", true, false);
            AddModel(5, 11, "AXb", true, false);

            AddModel(5, 10, "AXa", false, true);
            AddModel(5, 11, "AXb", false, true);

            DoneAddModel();

            BeginAddProtocol();

            AddProtocol(0, 0, "Pelco D", true, true, true, true, false, true, false);
            AddProtocol(0, 1, "Pelco P", true, true, true, false, false, true, false);
            AddProtocol(1, 0, "Pelco D", true, true, false, false, false, true, false);
            AddProtocol(2, 0, "Pelco D", true, false, false, false, false, true, false);
            AddProtocol(2, 1, "Pelco P", false, true, false, false, false, true, false);
            AddProtocol(3, 2, "Panaprot A", true, true, false, false, false, true, false);
            AddProtocol(4, 3, "Panaprot B", true, true, false, false, false, true, false);
            AddProtocol(5, 2, "Panaprot A", true, true, false, false, false, true, false);
            AddProtocol(6, 3, "Panaprot B", true, true, false, false, false, true, false);
            AddProtocol(9, 4, "Ipela", false, true, false, true, false, true, false);

            AddProtocol(9, 4, "Ipela", false, true, false, true, false, false, true);

            AddProtocol(10, 5, "Axis proto", false, true, false, true, false, true, false);
            AddProtocol(11, 5, "Axis proto", false, true, false, true, false, true, false);

            AddProtocol(10, 5, "Axis proto", false, true, false, true, false, false, true);
            AddProtocol(11, 5, "Axis proto", false, true, false, true, false, false, true);

            DoneAddProtocol();
            #endregion
            #region [ Streams ]
            // Stream profiles are added to the connection selector keyed by protocol ID; ID 5 gets
            // three profiles and ID 2 gets one.
            AddStreamProfile(2, "MJPEG");
            AddStreamProfile(5, "MJPEG");
            AddStreamProfile(5, "MP4 A");
            AddStreamProfile(5, "MP4 B");
            #endregion
        }

        /// <summary>
        /// Reads the whole current selection from the brand selector and returns only the brand ID.
        /// GetModel, GetProtocol and GetConnectionType work the same way, so each call reads the
        /// selection again.
        /// </summary>
        public int GetBrand() {
            int nInterface = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bSupportsAbsolute = false;
            bool bSupportsRelative = false;
            bool bSupportsUnidirAbsolute = false;
            bool bSupportsCameraReset = false;
            bool bSupportsAsynchronous = false;

            camSettingsSelector1.GetSelectionCurrent(ref nInterface,
                                                     ref nBrandId,
                                                     ref nModelId,
                                                     ref nProtocolId,
                                                     ref bSupportsAbsolute,
                                                     ref bSupportsRelative,
                                                     ref bSupportsUnidirAbsolute,
                                                     ref bSupportsCameraReset,
                                                     ref bSupportsAsynchronous,
                                                     ref bSupportsAsynchronous);
            return nBrandId;
        }

        /// <summary>
        /// Selects the brand, model and protocol by ID in all four lists (PTZ and fixed, network
        /// and analog), so the choice holds whichever list is current. The connection selector gets
        /// the protocol ID directly, and then ApplyProtocolSelectionChanged copies the current
        /// interface and protocol over it.
        /// </summary>
        public void SetCamera(int nBrandId, int nModelId, int nProtocolId) {
            camSettingsSelector1.SelectBrandByIdPtzNetwork(nBrandId);
            camSettingsSelector1.SelectBrandByIdPtzAnalog(nBrandId);
            camSettingsSelector1.SelectBrandByIdFixedNetwork(nBrandId);
            camSettingsSelector1.SelectBrandByIdFixedAnalog(nBrandId);

            camSettingsSelector1.SelectModelByIdPtzNetwork(nModelId);
            camSettingsSelector1.SelectModelByIdPtzAnalog(nModelId);
            camSettingsSelector1.SelectModelByIdFixedNetwork(nModelId);
            camSettingsSelector1.SelectModelByIdFixedAnalog(nModelId);

            camSettingsSelector1.SelectProtocolByIdPtzNetwork(nProtocolId);
            camSettingsSelector1.SelectProtocolByIdPtzAnalog(nProtocolId);
            camSettingsSelector1.SelectProtocolByIdFixedNetwork(nProtocolId);
            camSettingsSelector1.SelectProtocolByIdFixedAnalog(nProtocolId);

            commSettingsSelector1.SetProtocolId(nProtocolId);

            ApplyProtocolSelectionChanged();
            EnableControls();
        }

        /// <summary>
        /// These three calls only tell the connection selector which protocol IDs stand for RTSP,
        /// ONVIF and stream ID support; nothing is stored here.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId) {
            commSettingsSelector1.SetRtspProtocolId(nProtocolId);
        }

        public void SetOnvifProtocolId(int nProtocolId) {
            commSettingsSelector1.SetOnvifProtocolId(nProtocolId);
        }

        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID) {
            commSettingsSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }

        /// <summary>
        /// Returns the model ID from a fresh read of the current selection.
        /// </summary>
        public int GetModel() {
            int nInterface = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bSupportsAbsolute = false;
            bool bSupportsRelative = false;
            bool bSupportsUnidirAbsolute = false;
            bool bSupportsCameraReset = false;
            bool bSupportsAsynchronous = false;

            camSettingsSelector1.GetSelectionCurrent(ref nInterface,
                                                     ref nBrandId,
                                                     ref nModelId,
                                                     ref nProtocolId,
                                                     ref bSupportsAbsolute,
                                                     ref bSupportsRelative,
                                                     ref bSupportsUnidirAbsolute,
                                                     ref bSupportsCameraReset,
                                                     ref bSupportsAsynchronous,
                                                     ref bSupportsAsynchronous);
            return nModelId;
        }

        /// <summary>
        /// Returns the protocol ID as the brand selector reports it, before any ONVIF autodetect
        /// replacement that ApplyProtocolSelectionChanged may make.
        /// </summary>
        public int GetProtocol() {
            int nInterface = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bSupportsAbsolute = false;
            bool bSupportsRelative = false;
            bool bSupportsUnidirAbsolute = false;
            bool bSupportsCameraReset = false;
            bool bSupportsAsynchronous = false;

            camSettingsSelector1.GetSelectionCurrent(ref nInterface,
                                                     ref nBrandId,
                                                     ref nModelId,
                                                     ref nProtocolId,
                                                     ref bSupportsAbsolute,
                                                     ref bSupportsRelative,
                                                     ref bSupportsUnidirAbsolute,
                                                     ref bSupportsCameraReset,
                                                     ref bSupportsAsynchronous,
                                                     ref bSupportsAsynchronous);
            return nProtocolId;
        }

        /// <summary>
        /// The net server list lives in the connection selector. ApplyProtocolSelectionChanged
        /// reads its current index, and index 1 switches protocol handling to ONVIF autodetect.
        /// </summary>
        public void ClearNetServerList() {
            commSettingsSelector1.ClearNetServerList();
        }

        public void AddNetServer(string sName, int nProtocolId) {
            commSettingsSelector1.AddNetServer(sName, nProtocolId);
        }

        public int GetNetServer() {
            return commSettingsSelector1.GetNetServer();
        }

        public void SetNetServer(int nIndex) {
            commSettingsSelector1.SetNetServer(nIndex);
        }

        public int GetNetServerStreamProfile() {
            return commSettingsSelector1.GetNetServerStreamProfile();
        }

        public void SetNetServerStreamProfile(int nIndex) {
            commSettingsSelector1.SetNetServerStreamProfile(nIndex);
        }

        public int GetNetServerSubStreamProfile() {
            return commSettingsSelector1.GetNetServerSubStreamProfile();
        }

        public void SetNetServerSubStreamProfile(int nIndex) {
            commSettingsSelector1.SetNetServerSubStreamProfile(nIndex);
        }

        public int GetNetServerStreamID() {
            return commSettingsSelector1.GetNetServerStreamID();
        }

        public void SetNetServerStreamID(int nIndex) {
            commSettingsSelector1.SetNetServerStreamID(nIndex);
        }

        public void ClearLocalVideoSourceList() {
            commSettingsSelector1.ClearLocalVideoSourceList();
        }

        public void AddLocalVideoSource(string sName) {
            commSettingsSelector1.AddLocalVideoSource(sName);
        }

        public int GetLocalVideoSource() {
            return commSettingsSelector1.GetLocalVideoSource();
        }

        /// <summary>
        /// Returns whatever the connection selector returns for the new index.
        /// </summary>
        public int SetLocalVideoSource(int nIndex) {
            return commSettingsSelector1.SetLocalVideoSource(nIndex);
        }

        public int GetLocalVideoStandard() {
            return commSettingsSelector1.GetLocalVideoStandard();
        }

        public void SetLocalVideoStandard(int nIndex) {
            commSettingsSelector1.SetLocalVideoStandard(nIndex);
        }

        public void ClearStreamProfileList() {
            commSettingsSelector1.ClearStreamProfileList();
        }

        /// <summary>
        /// Stream profiles are grouped by protocol ID, so the same name may be added under several
        /// protocols.
        /// </summary>
        public void AddStreamProfile(int nProtocolId, string sName) {
            commSettingsSelector1.AddStreamProfile(nProtocolId, sName);
        }

        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc) {
            commSettingsSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }

        public void ClearAllStreamProfileDesc() {
            commSettingsSelector1.ClearAllStreamProfileDesc();
        }

        public int GetNetCamStreamProfile() {
            return commSettingsSelector1.GetNetCamStreamProfile();
        }

        public void SetNetCamStreamProfile(int nIndex) {
            commSettingsSelector1.SetNetCamStreamProfile(nIndex);
        }

        public int GetNetCamSubStreamProfile() {
            return commSettingsSelector1.GetNetCamSubStreamProfile();
        }

        public void SetNetCamSubStreamProfile(int nIndex) {
            commSettingsSelector1.SetNetCamSubStreamProfile(nIndex);
        }

        public int GetNetCamStreamID() {
            return commSettingsSelector1.GetNetCamStreamID();
        }

        public void SetNetCamStreamID(int nIndex) {
            commSettingsSelector1.SetNetCamStreamID(nIndex);
        }

        /// <summary>
        /// All network and RTSP properties below read and write the connection selector directly;
        /// this class keeps no copy.
        /// </summary>
        public string NetworkAddress {
            get {
                return commSettingsSelector1.NetworkAddress;
            }

            set {
                commSettingsSelector1.NetworkAddress = value;
            }
        }

        public int NetworkPort {
            get {
                return commSettingsSelector1.NetworkPort;
            }

            set {
                commSettingsSelector1.NetworkPort = value;
            }
        }

        public int NetworkDataPort {
            get {
                return commSettingsSelector1.NetworkDataPort;
            }

            set {
                commSettingsSelector1.NetworkDataPort = value;
            }
        }

        public string NetworkUsername {
            get {
                return commSettingsSelector1.NetworkUsername;
            }

            set {
                commSettingsSelector1.NetworkUsername = value;
            }
        }

        public string NetworkPassword {
            get {
                return commSettingsSelector1.NetworkPassword;
            }

            set {
                commSettingsSelector1.NetworkPassword = value;
            }
        }

        public string RtspUrl {
            get {
                return commSettingsSelector1.RtspUrl;
            }

            set {
                commSettingsSelector1.RtspUrl = value;
            }
        }

        public string RtspSubUrl {
            get {
                return commSettingsSelector1.RtspSubUrl;
            }

            set {
                commSettingsSelector1.RtspSubUrl = value;
            }
        }

        public bool RtspUseSubStream {
            get {
                return commSettingsSelector1.RtspUseSubStream;
            }

            set {
                commSettingsSelector1.RtspUseSubStream = value;
            }
        }

        /// <summary>
        /// The getter returns the interface of the current selection. The setter writes the value
        /// to both the PTZ and fixed lists and to the connection selector, then reruns
        /// EnableControls.
        /// </summary>
        public int CamConnectionType {
            get {
                return GetConnectionType();
            }

            set {
                camSettingsSelector1.SetConnectionTypePtz(value);
                camSettingsSelector1.SetConnectionTypeFixed(value);
                commSettingsSelector1.ConnectionType = value;

                EnableControls();
            }
        }

        /// <summary>
        /// Returns only the interface value from the brand selector's current selection.
        /// </summary>
        int GetConnectionType() {
            int nInterface = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bSupportsAbsolute = false;
            bool bSupportsRelative = false;
            bool bSupportsUnidirAbsolute = false;
            bool bSupportsCameraReset = false;
            bool bSupportsAsynchronous = false;

            camSettingsSelector1.GetSelectionCurrent(ref nInterface,
                                                     ref nBrandId,
                                                     ref nModelId,
                                                     ref nProtocolId,
                                                     ref bSupportsAbsolute,
                                                     ref bSupportsRelative,
                                                     ref bSupportsUnidirAbsolute,
                                                     ref bSupportsCameraReset,
                                                     ref bSupportsAsynchronous,
                                                     ref bSupportsAsynchronous);

            return nInterface;
        }

        /// <summary>
        /// Backed by the text box; the designer starts it as "Camera" and MaxLength is 254.
        /// </summary>
        public string CameraName {
            get {
                return tbCameraName.Text;
            }

            set {
                tbCameraName.Text = value;
            }
        }

        /// <summary>
        /// Returns 0 none, 1 PTZ or 2 fixed, or -1 when nothing is selected.
        /// </summary>
        public int GetCameraType() {
            return comboCameraType.SelectedIndex;
        }

        /// <summary>
        /// Changes the combo and then lays out again.
        /// </summary>
        public void SetCameraType(int nIndex) {
            comboCameraType.SelectedIndex = nIndex;

            ApplyCameraTypeChanged();
            EnableControls();
        }

        public void SetPtzMode(int nMode) {
            camSettingsSelector1.SetPtzMode(nMode);
        }

        public int GetPtzMode() {
            return camSettingsSelector1.GetPtzMode();
        }

        /// <summary>
        /// CameraID, Port and BaudRate pass through to the connection selector.
        /// </summary>
        public int CameraID {
            get {
                return commSettingsSelector1.CameraID;
            }

            set {
                commSettingsSelector1.CameraID = value;
            }
        }

        public int Port {
            get {
                return commSettingsSelector1.Port;
            }

            set {
                commSettingsSelector1.Port = value;
            }
        }

        public int BaudRate {
            get {
                return commSettingsSelector1.BaudRate;
            }

            set {
                commSettingsSelector1.BaudRate = value;
            }
        }
        #endregion
        #region [ Events Handlers ]

        /// <summary>
        /// Stores the new type on the currently selected slot button, lays out the panel for it,
        /// then raises CaptureTypeChanged with the combo's own event args.
        /// </summary>
        private void comboCameraType_SelectedIndexChanged(object sender, SimpleEventArgs e) {
            int nComboCameraType = comboCameraType.SelectedIndex;
            cameraSelector1.SetCameraType(cameraSelector1.GetSelectedCamera(), nComboCameraType);
            ApplyCameraTypeChanged();

            EnableControls();

            OnCaptureTypeChanged(e);
        }

        /// <summary>
        /// Keeps the two lists of the dual combo on the same item. nParam1 tells which list changed
        /// and nParam2 the item chosen. A change on the embedded side is copied to list 1; any
        /// other change is capped at 2, the last valid item, and written to list 0.
        /// </summary>
        private void DualComboTrackingType_SelectedIndexChanged(object sender, SimpleEventArgs e) {
            int index = (int)e.nParam1;
            int item = (int)e.nParam2;

            if (index == (int)VstDualComboBox.DualComboEnum.DUAL_COMBO_EMBEDDED) {
                DualComboTrackingType.SetSelectedItem(1, item);
            }
            else {
                if (item > 2) {
                    item = 2;
                }
                DualComboTrackingType.SetSelectedItem(0, item);
            }
        }

        /// <summary>
        /// A new brand, model or protocol may change the interface and the brand selector's height,
        /// so the protocol is pushed into the connection selector and the layout is redone before
        /// CaptureTypeChanged is raised.
        /// </summary>
        private void camSettingsSelector1_SelectionChanged(object sender, EventArgs e) {
            ApplyProtocolSelectionChanged();
            EnableControls();

            OnCaptureTypeChanged(e);
        }

        /// <summary>
        /// Reads the interface and protocol from the brand selector and writes them into the
        /// connection selector. For a network IP camera with net server index 1, the protocol ID is
        /// replaced by the ONVIF autodetect ID before it is written. The connection type is written
        /// first, then the protocol ID.
        /// </summary>
        private void ApplyProtocolSelectionChanged() {
            int nInterface = 0;
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bSupportsAbsolute = false;
            bool bSupportsRelative = false;
            bool bSupportsUnidirAbsolute = false;
            bool bSupportsCameraReset = false;
            bool bSupportsAsynchronous = false;

            camSettingsSelector1.GetSelectionCurrent(ref nInterface,
                                                     ref nBrandId,
                                                     ref nModelId,
                                                     ref nProtocolId,
                                                     ref bSupportsAbsolute,
                                                     ref bSupportsRelative,
                                                     ref bSupportsUnidirAbsolute,
                                                     ref bSupportsCameraReset,
                                                     ref bSupportsAsynchronous,
                                                     ref bSupportsAsynchronous);

            if (nInterface == (int)CameraSettingsSelectorConnectionType.NETWORK_IP_CAM
                && commSettingsSelector1.GetNetServer() == 1) {
                //Onvif support autodetect
                nProtocolId = (int)FutureProtocol.TASKID_ONVIF_AUTODETECT;
            }

            commSettingsSelector1.ConnectionType = nInterface;
            commSettingsSelector1.SetProtocolId(nProtocolId);
        }

        private void commSelector1_ButtonConnectCamera(object sender, EventArgs e) {
            OnButtonConnectCamera(e);
        }

        private void commSelector1_CaptureTypeChanged(object sender, EventArgs e) {
            OnCaptureTypeChanged(e);
        }

        private void commSelector1_VideoSourceChanged(object sender, SimpleEventArgs e) {
            OnVideoSourceChanged(e);
        }

        /// <summary>
        /// Passes the slot button event on to hosts unchanged.
        /// </summary>
        private void cameraSelector1_ButtonCamera(object sender, SimpleEventArgs e) {
            OnButtonCamera(e);
        }
        #endregion
        #region [ Methods ]

        /// <summary>
        /// Reads the item from the normal list. When the camera type is PTZ (1) and the item is 2,
        /// the result becomes 3; every other case returns the item as it is. For example, type 1
        /// with item 2 returns 3, and type 2 with item 2 returns 2.
        /// </summary>
        public int GetTrackingType() {
            int nDualCombo = DualComboTrackingType.GetSelectedItem((int)VstDualComboBox.DualComboEnum.DUAL_COMBO_NORMAL);

            int nType = comboCameraType.SelectedIndex;
            if (nType == 1 && nDualCombo == 2) {
                nDualCombo = 3;
            }

            return nDualCombo;
        }

        /// <summary>
        /// Sets both lists to the same item: 1 gives item 1, 2 and 3 both give item 2, and 0,
        /// negative values or anything above 3 give item 0.
        /// </summary>
        public void SetTrackingType(int nIndex) {
            if (nIndex <= 0) {
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
            else if (nIndex == 1) {
                DualComboTrackingType.SetSelectedItem(0, 1);
                DualComboTrackingType.SetSelectedItem(1, 1);
            }
            else if (nIndex == 2) {
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            //3 is cam type + tracking type composite
            //from database value xxx.tracking_type (0-normal,1-rec,2-tracking,3-fixedobj)
            //and xxx.cam_type (0-gen,1-ptz,2-fixed)
            else if (nIndex == 3) {
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            else {
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
        }

        public bool ValidateData() {
            return true;
        }

        private void commSelector1_CommSettingsChanged(object sender, EventArgs e) {
            OnCommSettingsChanged(e);
        }

        private void comboPtzMode_SelectedIndexChanged(object sender, SimpleEventArgs e) {
            EventArgs oArgs = new EventArgs();
            OnCaptureTypeChanged(oArgs);
        }

        /// <summary>
        /// Redoes the layout whenever visibility changes; if this fires before Load, the m_bLoaded
        /// guard makes it do nothing.
        /// </summary>
        private void WizardPanelCamera_VisibleChanged(object sender, EventArgs e) {
            EnableControls();
        }

        /// <summary>
        /// Connect button presses are passed through unchanged.
        /// </summary>
        private void commSettingsSelector1_ButtonConnectCamera(object sender, EventArgs e) {
            OnButtonConnectCamera(e);
        }

        private void commSettingsSelector1_CommSettingsChanged(object sender, EventArgs e) {
            OnCommSettingsChanged(e);
        }

        /// <summary>
        /// A new video source may change the net server choice, so the protocol is pushed again
        /// before the event goes out.
        /// </summary>
        private void commSettingsSelector1_VideoSourceChanged(object sender, SimpleEventArgs e) {
            ApplyProtocolSelectionChanged();
            OnVideoSourceChanged(e);
        }
        #endregion
    }
}
