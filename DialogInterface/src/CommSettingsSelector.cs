/*
 * Hosts four settings sections for a camera connection (video source, camera ID, serial port and
 * network) and lays them out in one column. Which sections show depends on the connection type,
 * PTZ flag, wizard mode and the selected net server. Setters and SetProtocolId/SetWizardMode store
 * state in fields and call EnableControls, which does nothing until the Load event sets m_bLoaded.
 * After that it pushes the state into the children, picks the visible sections and restacks them
 * with a gap measured from two spacing combos. Events from the children are raised again as this
 * control's own events. The remaining getters, setters and list methods forward to the child
 * sections without a layout pass.
 */
namespace DialogInterface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using VstTools;
    using System.Threading;
    using System.Windows.Forms;
    using VstPublicDelegates;

    /// <summary>
    /// Panel that stacks the video source, camera ID, serial-port and network sections from the top
    /// and shows only those that fit the connection type, PTZ flag and wizard mode.
    /// </summary>
    public class CommSettingsSelector : UserControl
    {
        // Fields
        private VstPublicDelegates.SimpleEventHandler m_VideoSourceChangedEvent;
    /// <summary>
    /// Raised for a camera ID selection change and also for a change reported by the serial
    /// section, so one subscription covers both.
    /// </summary>
    private EventHandler m_CommSettingsChangedEvent;
        /// <summary>
        /// Raised only when the video source section reports its adjust button.
        /// </summary>
        private EventHandler m_ButtonAdjustEvent;
        /// <summary>
        /// Raised after the network section's connect button, once a stream profile of at least 1
        /// has been ensured.
        /// </summary>
        private EventHandler m_ButtonConnectCamera;
        /// <summary>
        /// Serial section; EnableControls shows it only for a PTZ camera and never in wizard mode
        /// 1.
        /// </summary>
        private CommAnalogSelector commAnalogSelector1;
        private CommNetworkSelector commNetworkSelector1;
        private GalraRo.DorrezoComboBoxV03 comboCameraID;
        /// <summary>
        /// The two spacing combos carry no items or handlers and serve only as references: the gap
        /// is comboSpacing2.Top minus the bottom of comboSpacing1, which is 30 - (0 + 24) = 6 with
        /// the designer values.
        /// </summary>
        private GalraRo.DorrezoComboBoxV03 comboSpacing1;
        private GalraRo.DorrezoComboBoxV03 comboSpacing2;
        /// <summary>
        /// Holds lbCamId, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Defaults to 2, so until a caller sets it, the first layout turns on the video server in
        /// the network section and keeps the serial section hidden unless GetNetServer() returns 1.
        /// </summary>
        private int m_nConnectionType = 2;
        /// <summary>
        /// Given a path in LoadOemSkin; until then no captions are read from it.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private GalraRo.VstLabelV02 lbCamId;
        private Panel panelCamID;
        private VideoSourceSelector videoSourceSelector1;
        /// <summary>
        /// Set only in the Load handler and never cleared, so every later call to EnableControls
        /// does a full layout pass.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Defaults to true, so the camera ID row can show without a caller setting the flag.
        /// </summary>
        private bool m_bPtz = true;
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Defaults to 0, which hides nothing; only 1 and 2 are tested in EnableControls.
        /// </summary>
        private int m_nWizardMode;
        

        // Methods
        public CommSettingsSelector()
        {
            // Must run first: it creates comboCameraID and attaches its SelectedIndexChanged
            // handler. If the selection set below raises that event, OnCommSettingsChanged finds
            // no subscriber, because none can be attached during construction.
            this.InitializeComponent();
            // Adds 257 items, "0" through "256", so an item's index equals the ID it shows and
            // CameraID can return SelectedIndex directly.
            for (int i = 0; i <= 0x100; i++)
            {
                this.comboCameraID.AddString(i.ToString());
            }
            // Index 1 is the item "1", the default camera ID.
            this.comboCameraID.SelectedIndex = 1;
        }

        /// <summary>
        /// Forwarded from the video source section by videoSourceSelector1_VideoSourceChanged.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler VideoSourceChanged
        {
            add {
                // Lock-free subscribe: if another thread replaced the delegate between the read
                // and the CompareExchange, the loop retries with the new value, so no subscription
                // is lost.
                var original = this.m_VideoSourceChangedEvent;
                // comparand holds the snapshot that CompareExchange expects to find in the field.
                VstPublicDelegates.SimpleEventHandler comparand;
                do {
                    comparand = original;
                    var value2 = (VstPublicDelegates.SimpleEventHandler)Delegate.Combine(comparand, value);
                    // CompareExchange returns the field's value before the call; it equals
                    // comparand only when the swap was made.
                    original = Interlocked.CompareExchange(ref this.m_VideoSourceChangedEvent, value2, comparand);
                }
                while (original != comparand );
            }
            remove {
                // Same retry loop as add; removing a handler that is not subscribed leaves the
                // list unchanged.
                VstPublicDelegates.SimpleEventHandler original = this.m_VideoSourceChangedEvent;
                VstPublicDelegates.SimpleEventHandler comparand;
                do {
                    comparand = original;
                    VstPublicDelegates.SimpleEventHandler value2 = (VstPublicDelegates.SimpleEventHandler) Delegate.Remove(comparand, value);
                    original = Interlocked.CompareExchange(ref this.m_VideoSourceChangedEvent, value2, comparand);
                }
                while (original != comparand);
            }
        }
        
        /// <summary>
        /// With no subscriber the call does nothing. Derived classes can override it to intercept
        /// the event.
        /// </summary>
        protected virtual void OnVideoSourceChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (this.m_VideoSourceChangedEvent != null)
            {
                 this.m_VideoSourceChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Raised from the camera ID handler and from the serial section's handler.
        /// </summary>
        public event EventHandler CommSettingsChanged
        {
            add
            {
            // Here comparand is the fresh snapshot and original the expected value, the reverse of
            // the remove accessor; the retry loop works the same way.
            EventHandler comparand = this.m_CommSettingsChangedEvent;
            EventHandler original;
            do
            {
                original = comparand;
                EventHandler value2 = (EventHandler)Delegate.Combine(original, value);
                comparand = Interlocked.CompareExchange(ref this.m_CommSettingsChangedEvent, value2, original);
            }
            while (comparand != original);
            }
            remove
            {
            EventHandler original = this.m_CommSettingsChangedEvent;
            EventHandler comparand;
            do
            {
                comparand = original;
                EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                original = Interlocked.CompareExchange(ref this.m_CommSettingsChangedEvent, value2, comparand);
            }
            while (original != comparand);
            }
        }

        /// <summary>
        /// Both callers pass their args straight through, so subscribers cannot tell from the args
        /// which section changed.
        /// </summary>
        protected virtual void OnCommSettingsChanged(EventArgs e)
        {
            if (this.m_CommSettingsChangedEvent != null)
            {
                this.m_CommSettingsChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Lets a host react to the video source section's adjust button without reaching into the
        /// child.
        /// </summary>
        public event EventHandler ButtonAdjust
        {
            add
            {
            EventHandler comparand = this.m_ButtonAdjustEvent;
            EventHandler original;
            do
            {
                original = comparand;
                EventHandler value2 = (EventHandler)Delegate.Combine(original, value);
                comparand = Interlocked.CompareExchange(ref this.m_ButtonAdjustEvent, value2, original);
            }
            while (comparand != original);
            }
            remove
            {
            EventHandler original = m_ButtonAdjustEvent;
            EventHandler comparand;
            do
            {
                comparand = original;
                EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                original = Interlocked.CompareExchange(ref this.m_ButtonAdjustEvent, value2, comparand);
            }
            while (original != comparand);
            }
        }

        /// <summary>
        /// Without a subscriber the forwarded click is dropped.
        /// </summary>
        protected virtual void OnButtonAdjust(EventArgs e)
        {
            if (this.m_ButtonAdjustEvent != null)
            {
                this.m_ButtonAdjustEvent(this, e);
            }
        }

        /// <summary>
        /// Fires only after commNetworkSelector1_ButtonConnectCamera has normalized the stream
        /// profile.
        /// </summary>
        public event EventHandler ButtonConnectCamera
        {
            add
            {
            EventHandler comparand = this.m_ButtonConnectCamera;
            EventHandler original;
            do
            {
                original = comparand;
                EventHandler value2 = (EventHandler)Delegate.Combine(original, value);
                comparand = Interlocked.CompareExchange(ref this.m_ButtonConnectCamera, value2, original);
            }
            while (comparand != original);
            }
            remove
            {
            EventHandler original = m_ButtonConnectCamera ;
            EventHandler comparand;
            do
            {
                comparand = original;
                EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                original = Interlocked.CompareExchange(ref this.m_ButtonConnectCamera, value2, comparand);
            }
            while (original != comparand);
            }
        }

        /// <summary>
        /// Invoked last in the network section's handler, after any profile change.
        /// </summary>
        protected virtual void OnButtonConnectCamera(EventArgs e)
        {
            if (this.m_ButtonConnectCamera  != null)
            {
                this.m_ButtonConnectCamera (this, e);
            }
        }
        
        
        
        /// <summary>
        /// The flag must be set before EnableControls, which does nothing until Load has run.
        /// </summary>
        private void CommSettingsSelector_Load(object sender, EventArgs e)
        {
            // Never reset, so hiding and showing the panel later still runs the layout.
            m_bLoaded = true;
            // First real layout pass; values set through properties before Load take effect here.
            EnableControls();
        }

        /// <summary>
        /// Passed only to the serial section. The setter calls EnableControls without checking
        /// m_bLoaded, which is fine because EnableControls itself returns at once before Load.
        /// </summary>
        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
                EnableControls();
            }
        }

        /// <summary>
        /// Applies the visibility rules and then stacks the visible sections top-down. Connection
        /// type 1 hides the network section and can show the serial section. Type 2 turns on the
        /// video server in the network section and shows the serial section for a PTZ camera when
        /// GetNetServer() returns 1. Type 0 never shows the camera ID. Wizard mode 1 hides camera
        /// ID and serial settings, and mode 2 hides the video source. Before Load this is a no-op,
        /// so callers may invoke it at any time.
        /// </summary>
        private void EnableControls()
        {
            // Every step below, including reading the children's heights, is skipped until Load.
            if (this.m_bLoaded)
            {
                // State is pushed into the children on every pass, so values stored before Load
                // reach them here.
                this.commAnalogSelector1.EmbeddedMode = m_bEmbeddedMode;
                this.commNetworkSelector1.PtzCamera = m_bPtz;
                // The video source section receives the raw connection type, with no mapping.
                this.videoSourceSelector1.ConnectionType = this.m_nConnectionType;
                this.commNetworkSelector1.UseVideoServer = this.m_nConnectionType == 2;
                // Wizard mode 2 hides the video source, and the remaining sections then stack from
                // y = 0.
                this.videoSourceSelector1.Visible = m_nWizardMode != 2;
                // Example: PTZ true, type 2 and mode 0 show the row; type 0, mode 1 or a non-PTZ
                // camera hide it.
                this.panelCamID.Visible = (this.m_bPtz && (this.m_nConnectionType != 0)) && (m_nWizardMode != 1);
                // Network visibility depends only on the connection type; the PTZ flag and wizard
                // mode do not affect it.
                this.commNetworkSelector1.Visible = this.m_nConnectionType != 1;
                this.commAnalogSelector1.Visible = ((this.m_bPtz && (this.m_nConnectionType == 1)) && (m_nWizardMode != 1));
                // Only reachable as a change for type 2, where the line above always gave false;
                // GetNetServer() asks the video source section for its selected server.
                if ((this.m_bPtz && (this.m_nConnectionType == 2)) && (GetNetServer() == 1))
                {
                    this.commAnalogSelector1.Visible = m_nWizardMode != 1;
                }
                
                // Position the panels according to SpacingControls heights
                int nVerticalSpacing = this.comboSpacing2.Top - (this.comboSpacing1.Top + this.comboSpacing1.Height);
                // nTop is the y for the next visible section; each visible section adds its height
                // plus the gap.
                int nTop = 0; // Adjust first panel to top

                // VIDEO SOURCE
                if (videoSourceSelector1.Visible)
                {
                    // The video source section keeps its designer position at the top. When it
                    // reports height 0, no gap is added, so the next section starts at 0.
                    int nHeight = videoSourceSelector1.GetDynamicHeight();
                    if (nHeight > 0)
                    {
                        // Example: height 76 with gap 6 gives nTop = 82 for the next section.
                        nTop += videoSourceSelector1.GetDynamicHeight() + nVerticalSpacing;
                    }
                }

                // CAMERA ID
                if (panelCamID.Visible)
                {
                    // Continuing the example, the camera ID panel goes to 82.
                    panelCamID.Top = nTop;
                    // Advances by the combo height (24) rather than the panel height (30), so the
                    // gap after the camera ID row is measured from the combo.
                    nTop += comboCameraID.Height + nVerticalSpacing;
                }

                // COM ANALOG SETTINGS
                if (commAnalogSelector1.Visible)
                {
                    // Starts at 0 and is filled by GetDynamicHeight through ref.
                    int nTopAdj = 0;
                    // nTopAdj lets the serial section move up over its own top margin. For
                    // example, with nTop 30, nTopAdj 4 and height 32, Top becomes 26 and the next
                    // section starts at 30 + 32 + 6 - 4 = 64.
                    int nHeight = commAnalogSelector1.GetDynamicHeight(ref nTopAdj);     
                    commAnalogSelector1.Top = nTop - nTopAdj;
                    nTop += nHeight + nVerticalSpacing - nTopAdj;              
                }

                // COM NETWORK SETTINGS
                if (commNetworkSelector1.Visible)
                {
                    // Continuing the example with the serial section hidden, nTop is 82 + 24 + 6 =
                    // 112, so the network section is placed at 112.
                    commNetworkSelector1.Top = nTop;
                    // The network section is placed last, so the final nTop is not used.
                    nTop += commNetworkSelector1.GetDynamicHeight() + nVerticalSpacing;
                }
            }


        }

        /// <summary>
        /// Captions are loaded only if the ini path can be set. The child sections are reskinned
        /// only in that case too, so a failed path leaves every caption as it was.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Passes the base path with the Captions folder and General.ini name; when the call
            // returns false, nothing below runs.
            if(this.m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", @"General.ini"))
            {
                // Captions are matched through each control's Tag, for example "LB_CAM_ID" on the
                // camera ID label.
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Each child receives the same base path and resolves its own files.
                this.videoSourceSelector1.LoadOemSkin(oPath);
                this.commNetworkSelector1.LoadOemSkin(oPath);
                this.commAnalogSelector1.LoadOemSkin(oPath);
            }
        }

        /// <summary>
        /// Controls the camera ID row, the serial section and the network section's PtzCamera
        /// through the next layout pass.
        /// </summary>
        public bool PtzCamera
        {
            get
            {
                return this.m_bPtz;
            }
            set
            {
                this.m_bPtz = value;
                // Before Load the value is only stored and the first layout pass picks it up.
                if (this.m_bLoaded)
                {
                    this.EnableControls();
                }
            }
        }
        
        /// <summary>
        /// No range check. Example: 3 shows the camera ID for a PTZ camera and the network section
        /// without the video server, and hides the serial section, since only 1 and 2 are tested.
        /// </summary>
        public int ConnectionType
        {
            get
            {
                return this.m_nConnectionType;
            }
            set
            {
                this.m_nConnectionType = value;
                if (this.m_bLoaded)
                {
                    this.EnableControls();
                }
            }
        }

        // Video Source Controls interface
        public void ClearNetServerList()
        {
            // Editing the server list does not run a layout pass.
            this.videoSourceSelector1.ClearNetServerList();
        }

        public void AddNetServer(string sName, int nProtocolId)
        {
            this.videoSourceSelector1.AddNetServer(sName, nProtocolId);
        }

        /// <summary>
        /// The serial section's visibility for type 2 depends on this value, but setting the server
        /// does not relayout; it updates on the next EnableControls call, for example from
        /// SetProtocolId or a visibility change.
        /// </summary>
        public int GetNetServer()
        {
            return this.videoSourceSelector1.GetNetServer();
        }

        public void SetNetServer(int nIndex)
        {
            this.videoSourceSelector1.SetNetServer(nIndex);
        }

        public void ClearStreamProfileList()
        {
            this.videoSourceSelector1.ClearStreamProfileList();
        }

        /// <summary>
        /// The layout is recomputed after both selectors get the protocol, so section heights and
        /// positions follow their new state. The RTSP and ONVIF setters below do not trigger a
        /// layout.
        /// </summary>
        public void SetProtocolId(int nProtocolId)
        {
            // Network section first, then video source, then the layout, so measured heights
            // reflect both changes.
            this.commNetworkSelector1.SetProtocolId(nProtocolId);
            this.videoSourceSelector1.SetProtocolId(nProtocolId);
            EnableControls();
        }

        /// <summary>
        /// Both sections are updated and the layout is left as it was.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            this.commNetworkSelector1.SetRtspProtocolId(nProtocolId);
            this.videoSourceSelector1.SetRtspProtocolId(nProtocolId);
        }


        /// <summary>
        /// Only the video source section takes the ONVIF protocol.
        /// </summary>
        public void SetOnvifProtocolId(int nProtocolId)
        {
            this.videoSourceSelector1.SetOnvifProtocolId(nProtocolId);
        }

        /// <summary>
        /// Forwarded unchanged to the video source section.
        /// </summary>
        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            this.videoSourceSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }

        /// <summary>
        /// Profiles are added per protocol ID in the video source section.
        /// </summary>
        public void AddStreamProfile(int nProtocolId, string sName)
        {
            this.videoSourceSelector1.AddStreamProfile(nProtocolId, sName);
        }

        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            this.videoSourceSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }

        public void ClearAllStreamProfileDesc()
        {
            this.videoSourceSelector1.ClearAllStreamProfileDesc();
        }

        /// <summary>
        /// Forwards the child's event with the same args, so subscribers see this control as the
        /// sender.
        /// </summary>
        private void videoSourceSelector1_VideoSourceChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Passes the child's args on, so only the sender differs.
            OnVideoSourceChanged(e);
        }

        /// <summary>
        /// The NetServer and NetCam profile and stream ID accessors below all forward to the video
        /// source section, not to the network section.
        /// </summary>
        public int GetNetServerStreamProfile()
        {
            return this.videoSourceSelector1.GetNetServerStreamProfile();
        }

        public void SetNetServerStreamProfile(int nIndex) 
        {
            this.videoSourceSelector1.SetNetServerStreamProfile(nIndex);
        }

        public int GetNetServerSubStreamProfile()
        {
            return this.videoSourceSelector1.GetNetServerSubStreamProfile();
        }

        public void SetNetServerSubStreamProfile(int nIndex) 
        {
            this.videoSourceSelector1.SetNetServerSubStreamProfile(nIndex);
        }

        public int GetNetServerStreamID()
        {
            return this.videoSourceSelector1.GetNetServerStreamID();
        }

        public void SetNetServerStreamID(int nIndex) 
        {
            this.videoSourceSelector1.SetNetServerStreamID(nIndex);
        }

        public void ClearLocalVideoSourceList() 
        {
            this.videoSourceSelector1.ClearLocalVideoSourceList();
        }

        public void AddLocalVideoSource(string sName) 
        {
            this.videoSourceSelector1.AddLocalVideoSource(sName);
        }

        public int GetLocalVideoSource() 
        {
            return this.videoSourceSelector1.GetLocalVideoSource();
        }

        /// <summary>
        /// Returns the child's result unchanged.
        /// </summary>
        public int SetLocalVideoSource(int nIndex) 
        {
            return this.videoSourceSelector1.SetLocalVideoSource(nIndex);
        }

        public int GetLocalVideoStandard()
        {
            return this.videoSourceSelector1.GetLocalVideoStandard();
        }

        public void SetLocalVideoStandard(int nIndex)
        {
            this.videoSourceSelector1.SetLocalVideoStandard(nIndex);
        }

        /// <summary>
        /// Forwards the video source's adjust button as this control's ButtonAdjust.
        /// </summary>
        private void videoSourceSelector1_ButtonAdjust(object sender, System.EventArgs e)
        {
            this.OnButtonAdjust(e);
        }

        /// <summary>
        /// Also used by commNetworkSelector1_ButtonConnectCamera to check for a missing profile.
        /// </summary>
        public int GetNetCamStreamProfile()
        {
            return this.videoSourceSelector1.GetNetCamStreamProfile();

        }

        public void SetNetCamStreamProfile(int nIndex)
        {
            this.videoSourceSelector1.SetNetCamStreamProfile(nIndex);
        }    
        
        public int GetNetCamSubStreamProfile()
        {
            return this.videoSourceSelector1.GetNetCamSubStreamProfile();

        }

        public void SetNetCamSubStreamProfile(int nIndex)
        {
            this.videoSourceSelector1.SetNetCamSubStreamProfile(nIndex);
        }    

        public int GetNetCamStreamID()
        {
            return this.videoSourceSelector1.GetNetCamStreamID();

        }

        public void SetNetCamStreamID(int nIndex)
        {
            this.videoSourceSelector1.SetNetCamStreamID(nIndex);
        }

        // Camera ID interface
        private void comboCameraID_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
             // A camera ID change raises the same CommSettingsChanged event as a serial-settings
             // change, with empty args.
             System.EventArgs oEvent = new System.EventArgs();
            OnCommSettingsChanged(oEvent);
        }

        /// <summary>
        /// The value is the selected index, which equals the camera ID because the items are
        /// "0".."256" in order.
        /// </summary>
        public int CameraID
        {
            get
            {
                // Reads the index directly; no parsing of the item text is needed.
                return this.comboCameraID.SelectedIndex;
            }
            set
            {
                // No range check; the value goes to the combo as given.
                this.comboCameraID.SelectedIndex = value;
            }
        }

        // Camera Ethernet Settings
        public string NetworkAddress
        {
            get
            {
                // The network properties forward to the network section without a layout pass;
                // InitializeComponent gives them their starting values.
                return this.commNetworkSelector1.NetworkAddress;
            }
            set
            {
                this.commNetworkSelector1.NetworkAddress = value;
            }
        }

        public int NetworkPort
        {
            get
            {
                return this.commNetworkSelector1.NetworkPort;
            }
            set
            {
                this.commNetworkSelector1.NetworkPort = value;
            }
        }
        
        public int NetworkDataPort
        {
            get
            {
                return this.commNetworkSelector1.NetworkDataPort;
            }
            set
            {
                this.commNetworkSelector1.NetworkDataPort = value;
            }
        }

        public string NetworkUsername
        {
            get
            {
                return this.commNetworkSelector1.NetworkUsername;
            }
            set
            {
                this.commNetworkSelector1.NetworkUsername = value;
            }
        }

        public string NetworkPassword
        {
            get
            {
                return this.commNetworkSelector1.NetworkPassword;
            }
            set
            {
                this.commNetworkSelector1.NetworkPassword = value;
            }
        }

        public string RtspUrl
        {
            get
            {
                return this.commNetworkSelector1.RtspUrl;
            }
            set
            {
                this.commNetworkSelector1.RtspUrl = value;
            }
        }       
        
        public string RtspSubUrl
        {
            get
            {
                return this.commNetworkSelector1.RtspSubUrl;
            }
            set
            {
                this.commNetworkSelector1.RtspSubUrl = value;
            }
        }
        
        /// <summary>
        /// Forwarded unchanged; it does not change which sections are shown.
        /// </summary>
        public bool RtspUseSubStream
        {
            get
            {
                return this.commNetworkSelector1.RtspUseSubStream;
            }
            set
            {
                this.commNetworkSelector1.RtspUseSubStream = value;
            }
        }

        /// <summary>
        /// The profile must be set before the event is raised, so handlers of ButtonConnectCamera
        /// always see a profile of at least 1.
        /// </summary>
        private void commNetworkSelector1_ButtonConnectCamera(object sender, EventArgs e)
        {
            // Automatically selects a stream profile id
            int nStreamProfile = this.GetNetCamStreamProfile();
            // A value of 0 or less counts as no profile chosen and is replaced with profile 1.
            if (nStreamProfile <= 0 )
            {
                // Routed through this control's own setter to the video source section. Example: 0
                // becomes 1, while 3 is kept.
                this.SetNetCamStreamProfile(1);
            }
            // The args from the network section are passed on unchanged.
            OnButtonConnectCamera(e);
        }

        // Analog COM Port Settings
        private void commAnalogSelector1_CommSettingsChanged(object sender, EventArgs e)
        {
            // Serial changes share CommSettingsChanged with the camera ID combo.
            OnCommSettingsChanged(e);
        }

        public void CloseSubForms()
        {
            // Only the serial section is asked to close sub forms.
            this.commAnalogSelector1.CloseSubForms();
        }

        /// <summary>
        /// The serial properties forward to the serial section without a layout pass; their
        /// designer start values come from InitializeComponent.
        /// </summary>
        public int Port
        {
            get
            {
                return commAnalogSelector1.Port;
            }
            set
            {
                commAnalogSelector1.Port = value;
            }
        }

        /// <summary>
        /// Forwarded as a raw integer; no conversion happens here.
        /// </summary>
        public int BaudRate
        {
            get
            {
                return commAnalogSelector1.BaudRate;
            }
            set
            {
                commAnalogSelector1.BaudRate = value;
            }
        }

        public int DataBits
        {
            get
            {
                return commAnalogSelector1.DataBits;
            }
            set
            {
                commAnalogSelector1.DataBits = value;
            }
        }

        public int Parity
        {
            get
            {
                return commAnalogSelector1.Parity;
            }
            set
            {
                commAnalogSelector1.Parity = value;
            }
        }

        public int StopBits
        {
            get
            {
                return commAnalogSelector1.StopBits;
            }
            set
            {
                commAnalogSelector1.StopBits = value;
            }
        }

        public int FlowControl
        {
            get
            {
                return commAnalogSelector1.FlowControl;
            }
            set
            {
                commAnalogSelector1.FlowControl = value;
            }
        }

        /// <summary>
        /// Reruns the layout whenever visibility changes, so sections are restacked when the panel
        /// is shown again.
        /// </summary>
        private void CommSettingsSelector_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on hide as well as show; before Load the guard in EnableControls makes it a
            // no-op.
            this.EnableControls();
        }

        /// <summary>
        /// The mode is stored and passed to the child sections before the layout pass reads it and
        /// measures them.
        /// </summary>
        public void SetWizardMode(int nMode)
        {
            // No range check; the serial section is not told the mode and is only hidden in mode
            // 1.
            m_nWizardMode = nMode;
            videoSourceSelector1.SetWizardMode(nMode);
            commNetworkSelector1.SetWizardMode(nMode);
            // The layout pass runs last, after both children know the new mode.
            this.EnableControls();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the child controls are disposed by the base
            // Control.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer positions are only starting values: from Load on, EnableControls overwrites the
        /// Top of the camera ID, serial and network sections. It also replaces the children's
        /// designer ConnectionType of 1 and PtzCamera of false with the field values 2 and true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelCamID = new System.Windows.Forms.Panel();
            this.comboCameraID = new GalraRo.DorrezoComboBoxV03();
            this.lbCamId = new GalraRo.VstLabelV02(this.components);
            this.comboSpacing2 = new GalraRo.DorrezoComboBoxV03();
            this.comboSpacing1 = new GalraRo.DorrezoComboBoxV03();
            this.commAnalogSelector1 = new DialogInterface.CommAnalogSelector();
            this.commNetworkSelector1 = new DialogInterface.CommNetworkSelector();
            this.videoSourceSelector1 = new DialogInterface.VideoSourceSelector();
            this.panelCamID.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCamID
            // 
            this.panelCamID.Controls.Add(this.comboCameraID);
            this.panelCamID.Controls.Add(this.lbCamId);
            this.panelCamID.Location = new System.Drawing.Point(0, 81);
            this.panelCamID.Name = "panelCamID";
            this.panelCamID.Size = new System.Drawing.Size(352, 30);
            this.panelCamID.TabIndex = 3;
            // 
            // comboCameraID
            // 
            this.comboCameraID.AllString = "All";
            this.comboCameraID.AutoAdjustDropWidth = false;
            this.comboCameraID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboCameraID.CheckBoxMode = false;
            this.comboCameraID.CheckBoxModeRaiseEvent = false;
            this.comboCameraID.CheckBoxShowAll = false;
            this.comboCameraID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCameraID.ForeColor = System.Drawing.Color.White;
            this.comboCameraID.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboCameraID.Highlighted = false;
            this.comboCameraID.ImageList = null;
            this.comboCameraID.Location = new System.Drawing.Point(112, 0);
            this.comboCameraID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboCameraID.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboCameraID.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboCameraID.Name = "comboCameraID";
            this.comboCameraID.NoneString = "None";
            this.comboCameraID.SelectedIndex = -1;
            this.comboCameraID.Size = new System.Drawing.Size(75, 24);
            this.comboCameraID.TabIndex = 0;
            this.comboCameraID.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboCameraID.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboCameraID_SelectedIndexChanged);
            // 
            // lbCamId
            // 
            this.lbCamId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCamId.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCamId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCamId.ForeColor = System.Drawing.Color.White;
            this.lbCamId.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCamId.Highlighted = false;
            this.lbCamId.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCamId.HotTracked = false;
            this.lbCamId.Location = new System.Drawing.Point(0, 3);
            this.lbCamId.Margin = new System.Windows.Forms.Padding(4);
            this.lbCamId.Name = "lbCamId";
            this.lbCamId.Size = new System.Drawing.Size(104, 22);
            this.lbCamId.TabIndex = 10;
            this.lbCamId.Tag = "LB_CAM_ID";
            this.lbCamId.Text = "Cam ID:";
            // 
            // comboSpacing2
            // 
            this.comboSpacing2.AllString = "All";
            this.comboSpacing2.AutoAdjustDropWidth = false;
            this.comboSpacing2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboSpacing2.CheckBoxMode = false;
            this.comboSpacing2.CheckBoxModeRaiseEvent = false;
            this.comboSpacing2.CheckBoxShowAll = false;
            this.comboSpacing2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing2.ForeColor = System.Drawing.Color.White;
            this.comboSpacing2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboSpacing2.Highlighted = false;
            this.comboSpacing2.ImageList = null;
            this.comboSpacing2.Location = new System.Drawing.Point(395, 30);
            this.comboSpacing2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing2.Name = "comboSpacing2";
            this.comboSpacing2.NoneString = "None";
            this.comboSpacing2.SelectedIndex = -1;
            this.comboSpacing2.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing2.TabIndex = 25;
            this.comboSpacing2.TabStop = false;
            this.comboSpacing2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboSpacing1
            // 
            this.comboSpacing1.AllString = "All";
            this.comboSpacing1.AutoAdjustDropWidth = false;
            this.comboSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboSpacing1.CheckBoxMode = false;
            this.comboSpacing1.CheckBoxModeRaiseEvent = false;
            this.comboSpacing1.CheckBoxShowAll = false;
            this.comboSpacing1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing1.ForeColor = System.Drawing.Color.White;
            this.comboSpacing1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboSpacing1.Highlighted = false;
            this.comboSpacing1.ImageList = null;
            this.comboSpacing1.Location = new System.Drawing.Point(395, 0);
            this.comboSpacing1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing1.Name = "comboSpacing1";
            this.comboSpacing1.NoneString = "None";
            this.comboSpacing1.SelectedIndex = -1;
            this.comboSpacing1.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing1.TabIndex = 24;
            this.comboSpacing1.TabStop = false;
            this.comboSpacing1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // commAnalogSelector1
            // 
            this.commAnalogSelector1.BaudRate = 4;
            this.commAnalogSelector1.DataBits = 3;
            this.commAnalogSelector1.EmbeddedMode = true;
            this.commAnalogSelector1.FlowControl = 2;
            this.commAnalogSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.commAnalogSelector1.Location = new System.Drawing.Point(0, 254);
            this.commAnalogSelector1.Name = "commAnalogSelector1";
            this.commAnalogSelector1.Parity = 2;
            this.commAnalogSelector1.Port = 0;
            this.commAnalogSelector1.Size = new System.Drawing.Size(378, 32);
            this.commAnalogSelector1.StopBits = 0;
            this.commAnalogSelector1.TabIndex = 5;
            this.commAnalogSelector1.CommSettingsChanged += new System.EventHandler(this.commAnalogSelector1_CommSettingsChanged);
            // 
            // commNetworkSelector1
            // 
            this.commNetworkSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.commNetworkSelector1.Location = new System.Drawing.Point(0, 117);
            this.commNetworkSelector1.Name = "commNetworkSelector1";
            this.commNetworkSelector1.NetworkAddress = "192.168.1.25";
            this.commNetworkSelector1.NetworkDataPort = 4000;
            this.commNetworkSelector1.NetworkPassword = "root";
            this.commNetworkSelector1.NetworkPort = 80;
            this.commNetworkSelector1.NetworkUsername = "root";
            this.commNetworkSelector1.PtzCamera = false;
            this.commNetworkSelector1.RtspSubUrl = "127.0.0.1";
            this.commNetworkSelector1.RtspUrl = "127.0.0.1";
            this.commNetworkSelector1.RtspUseSubStream = false;
            this.commNetworkSelector1.Size = new System.Drawing.Size(366, 131);
            this.commNetworkSelector1.TabIndex = 4;
            this.commNetworkSelector1.UseVideoServer = true;
            this.commNetworkSelector1.ButtonConnectCamera += new System.EventHandler(this.commNetworkSelector1_ButtonConnectCamera);
            // 
            // videoSourceSelector1
            // 
            this.videoSourceSelector1.ConnectionType = 1;
            this.videoSourceSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.videoSourceSelector1.Location = new System.Drawing.Point(0, 0);
            this.videoSourceSelector1.Name = "videoSourceSelector1";
            this.videoSourceSelector1.Size = new System.Drawing.Size(366, 76);
            this.videoSourceSelector1.TabIndex = 0;
            this.videoSourceSelector1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.videoSourceSelector1_VideoSourceChanged);
            this.videoSourceSelector1.ButtonAdjust += new System.EventHandler(this.videoSourceSelector1_ButtonAdjust);
            // 
            // CommSettingsSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.comboSpacing2);
            this.Controls.Add(this.comboSpacing1);
            this.Controls.Add(this.commAnalogSelector1);
            this.Controls.Add(this.commNetworkSelector1);
            this.Controls.Add(this.panelCamID);
            this.Controls.Add(this.videoSourceSelector1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "CommSettingsSelector";
            this.Size = new System.Drawing.Size(663, 451);
            this.Load += new System.EventHandler(this.CommSettingsSelector_Load);
            this.VisibleChanged += new System.EventHandler(this.CommSettingsSelector_VisibleChanged);
            this.panelCamID.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
