/*
 * Builds a camera profile settings panel whose combo boxes, slider and buttons the host fills,
 * reads and writes by index, while the panel itself keeps no profile data except the advanced
 * analysis values. The constructor puts a single "None" entry in the pattern, home preset and
 * operation-mode lists. The six delay combos get entries only from LoadOemSkin, so that method has
 * to run before delay indexes mean anything. Button clicks and selection changes are passed on as
 * the control's own events, and the host answers them through the Clear/Add/Set/Get methods. The
 * Enable* methods turn rows on or off and recolor each group box. The Advanced button opens a
 * modal SensitivityForm, and its values are copied back into the fields only when the user accepts
 * it.
 */
using System;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    public partial class ProfileDlg : UserControl
    {
        /// <summary>
        /// Points to the open sensitivity form only while ShowObjectSensitivityDialog is blocked in
        /// ShowDialog, so CloseSubForms can reach it from outside. It is null at all other times.
        /// </summary>
        private Form m_oSubForm = null;

        // Colors
        private Color m_oEnabledColor = Color.White;
        /// <summary>
        /// Group-box text color used when a group's controls are all off. It has the same value the
        /// designer gives the labels as DisabledForeColor.
        /// </summary>
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        // Sensibility Settings
        private bool m_bObjectSensitivityEnabled    = true;
        /// <summary>
        /// These permission flags change only through the Enable* methods at the end. They are
        /// ANDed with the tracking state each time the advanced dialog opens and never touch a
        /// control here directly.
        /// </summary>
        private bool m_bVideoFilterEnabled          = true;
        private bool m_bHighMotionMaskEnabled       = true;
        private bool m_bLuminosityFilterEnabled     = true;
        private bool m_bAutoContrastFilterEnabled   = true;

        /// <summary>
        /// Starting values for the advanced levels until the host sets the properties or the user
        /// accepts the sensitivity form. They go into the form unchanged and come back only on
        /// acceptance.
        /// </summary>
        private int m_nSensitivityPerson    = 3;
        private int m_nSensitivityVehicule  = 3;
        private int m_nSensitivityOther     = 3;
        private int m_nLowPassFilterLevel   = 3;
        private int m_nHighMotionMaskLevel  = 3;
        private int m_nLuminosityFilterLevel= 3;
        private int m_nAutoContrastLevel    = 2;
        private int m_nSensitivitySignalLoss= 4;

        /// <summary>
        /// These round-trip through the sensitivity form like the levels do, but no enable flag or
        /// tracking state gates them.
        /// </summary>
        private bool m_bUseNewVideoAnalysis     = false;
        private int m_nNewAnalysisResolution    = 0;

        /// <summary>
        /// Kept so ProfileDlg_Load can apply the mode again after it moves the motion row, even
        /// when SetMotionDetectionMode was called before the control loaded.
        /// </summary>
        private bool m_bMotionDetectionMode = false;

        // OEM
        private string m_sOemTrackingMode1 = "Disabled Tracking/Detection";
        /// <summary>
        /// Fallback captions. LoadOemSkin overwrites them from the LABELS section and passes these
        /// same strings as the Read defaults.
        /// </summary>
        private string m_sOemTrackingMode2 = "Enabled Tracking/Detection";
        private string m_sOemPtzBridgeDisabled = "Disabled";
        private string m_sOemPtzBridgeEnabled = "Enabled";
        /// <summary>
        /// Unit suffix added after each number in the delay lists. For example, "15 " + "sec" gives
        /// the entry "15 sec".
        /// </summary>
        private string m_sOemSecond = "sec";
        private string m_sOemTrackingTimeNone = "None";
        /// <summary>
        /// Skin folder kept so the sensitivity form can load its captions from the same place. It
        /// stays empty until LoadOemSkin runs.
        /// </summary>
        private string m_sOemPath = "";
        CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Passed to MsgBox.ShowModal and to the SensitivityForm constructor. The host changes it
        /// through EmbeddedMode.
        /// </summary>
        bool m_bEmbeddedMode = true;

        public ProfileDlg()
        {
            // Must come first, because it creates every combo that the lines below clear and fill.
            InitializeComponent();

            // Profile Pattern
            comboPattern.Clear();
            // Index 0 is "None" until the host calls ClearPatternList and adds its own names.
            comboPattern.AddString("None");

            // Home Preset
            comboHomePreset.Clear();
            comboHomePreset.AddString("None");

            // Operation Mode
            comboTrackingMode.Clear();
            comboTrackingMode.AddString("Disabled");
            comboTrackingMode.AddString("Enabled");
            // Selects the second entry. ShowObjectSensitivityDialog treats any index above 0 as
            // tracking on.
            comboTrackingMode.SelectedIndex = 1;

            // Each operation-mode list starts with exactly one "None" entry at index 0, so a Get
            // call returns 0 or whatever index the host sets later.
            ClearTourList();
            AddTour("None");
            ClearAlarmList();
            AddAlarm("None");
            ClearMaskList();
            AddMask("None");
            ClearDetectionList();
            AddDetection("None");
            ClearTransitionList();
            AddTransition("None");
            ClearMotionList();
            AddMotion("None");
            ClearVideoAdjustList();
            AddVideoAdjust("None");

            // PTZ Bridge
            comboPtzBridge.Clear();
            comboPtzBridge.AddString("Disabled");
            comboPtzBridge.AddString("Enabled");
            // Same two-entry layout as the tracking mode: 0 is the disabled caption and 1 is the
            // enabled caption.
            comboPtzBridge.SelectedIndex = 1;

            // These three groups start dimmed and the host turns them on. EnableTourPattern(false)
            // leaves the group white because the other labels are still enabled when
            // EnableGroupOperationMode checks them.
            EnableHomePosition(false);
            EnableTourPattern(false);
            EnableZoomBehavior(false);
        }

        private void ProfileDlg_Load(object sender, EventArgs e)
        {
            // Fits the preview window inside the decoration frame's inner rectangle. For instance,
            // with the frame at (38, 23), an inner rectangle starting at (16, 44) puts the window
            // at (54, 67).
            Rectangle rcVideoSurface = videoWndDecoration1.GetVideoWndRectangle();
            videoWnd1.Left = videoWndDecoration1.Left + rcVideoSurface.Left;
            videoWnd1.Top = videoWndDecoration1.Top + rcVideoSurface.Top;
            videoWnd1.Width = rcVideoSurface.Width;
            videoWnd1.Height = rcVideoSurface.Height;
            // The motion row takes the tracking-mode row's place, because SetMotionDetectionMode
            // shows only one of the two at a time.
            lbMotionPattern.Location = lbTrackingMode.Location;
            comboMotion.Location = comboTrackingMode.Location;
            // Applied again after the move so that a mode set before Load gets the right
            // visibility.
            SetMotionDetectionMode(m_bMotionDetectionMode);
            UpdateButtonAdvancedAnalysis();
        }


        //-------------------------------------------------------------------------------//
        //                                                                               //
        //                                  Mode                                         //
        //                                                                               //
        //-------------------------------------------------------------------------------//
        #region Mode

        public bool EmbeddedMode
        {
            // Only stored here. Its effect comes from the values passed to MsgBox and
            // SensitivityForm.
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        #endregion // Mode

        //-------------------------------------------------------------------------------//
        //                                                                               //
        //                                  Events                                       //
        //                                                                               //
        //-------------------------------------------------------------------------------//
        #region Events


        #region ButtonAccept Event

        public event EventHandler ButtonAccept;
        /// <summary>
        /// Raises ButtonAccept only if there is a subscriber. Without the null check, a click with
        /// no handler would throw.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
            {
                ButtonAccept(this, e);
            }
        }

        /// <summary>
        /// Passes the button's ButtonEventArgs on as plain EventArgs. Nothing is validated here,
        /// and the host reads the settings through the getters.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }
        #endregion // ButtonAccept Event


        #region ButtonCancel Event

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
            {
                ButtonCancel(this, e);
            }
        }

        /// <summary>
        /// No setting is reverted on cancel. The host decides what happens by handling
        /// ButtonCancel.
        /// </summary>
        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }

        #endregion // ButtonCancel Event

        #region ButtonCamera Event

        /// <summary>
        /// Passes on the camera selector's ButtonCamera event with the selector's own arguments.
        /// </summary>
        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
            {
                ButtonCamera(this, e);
            }
        }

        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        #endregion // ButtonCamera Event

        #region ButtonPattern Event

        /// <summary>
        /// Raised from BtnPattern_ButtonClick with a fresh, empty EventArgs.
        /// </summary>
        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
            {
                ButtonPattern(this, e);
            }
        }

        #endregion // ButtonPattern Event

        #region ButtonResetPattern Event

        /// <summary>
        /// Raised from BtnPatternReset_ButtonClick. The control clears nothing by itself.
        /// </summary>
        public event EventHandler ButtonResetPattern;
        protected virtual void OnButtonResetPattern(EventArgs e)
        {
            if (ButtonResetPattern != null)
            {
                ButtonResetPattern(this, e);
            }
        }

        #endregion // ButtonResetPattern Event

        #region PatternChanged Event

        /// <summary>
        /// Raised whenever comboPattern's selection changes, carrying the combo's SimpleEventArgs.
        /// </summary>
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
            {
                PatternChanged(this, e);
            }
        }

        #endregion // PatternChanged Event

        #region HomePresetChanged Event

        /// <summary>
        /// Raised when comboHomePreset's selection changes, so the host can respond to the new
        /// preset.
        /// </summary>
        public event SimpleEventHandler HomePresetChanged;
        protected virtual void OnHomePresetChanged(SimpleEventArgs e)
        {
            if (HomePresetChanged != null)
            {
                HomePresetChanged(this, e);
            }
        }

        #endregion // HomePresetChanged Event

        #endregion // Events



        //-------------------------------------------------------------------------------//
        //                                                                               //
        //                                  Public functions                             //
        //                                                                               //
        //-------------------------------------------------------------------------------//
        #region Public functions

        public IntPtr GetVideoWnd()
        {
            // Native handle of the preview window inside the home position group, for a renderer
            // that draws into it.
            return (videoWnd1.GetHwnd());
        }

        public IntPtr GetHeaderVideoWnd()
        {
            // Handle of the preview that the camera selector header owns, which is separate from
            // videoWnd1.
            return configCameraSelector1.GetVideoWnd();
        }

        public bool ShowMessageBox(
            String Title,
            String Description,
            Int64 Icon
        )
        {
            // Icon is narrowed from Int64 to int by a cast. The result is whatever
            // MsgBox.ShowModal returns, with this control as owner.
            return (MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode));
        }

        public void LoadOemSkin(string oPath)
        {
            m_sOemPath = oPath;
            // Everything below runs only when the Captions\Profile.ini path under oPath is
            // accepted. Otherwise the captions keep their defaults and the six delay combos keep
            // no entries.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Profile.ini") == true)
            {
                // Replaces captions of controls whose Tag holds a key such as LB_RETURN_HOME.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // Each Read takes the section, the key and the fallback used when the key is
                // missing.
                m_sOemSecond			= m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
                m_sOemTrackingTimeNone	= m_oIniFile.Read("LABELS", "LB_TRACKING_TIME_NONE", "None");
                m_sOemTrackingMode1		= m_oIniFile.Read("LABELS", "LB_TRACKING_MODE1", "Disabled Tracking/Detection");
                m_sOemTrackingMode2		= m_oIniFile.Read("LABELS", "LB_TRACKING_MODE2", "Enabled Tracking/Detection");
                m_sOemPtzBridgeDisabled	= m_oIniFile.Read("LABELS", "LB_PTZ_BRIDGE_DISABLED", "Disabled");
                m_sOemPtzBridgeEnabled	= m_oIniFile.Read("LABELS", "LB_PTZ_BRIDGE_ENABLED", "Enabled");

                // Operation Mode
                comboTrackingMode.Clear();
                comboTrackingMode.AddString(m_sOemTrackingMode1);
                comboTrackingMode.AddString(m_sOemTrackingMode2);
                comboTrackingMode.SelectedIndex = 1;
                // PTZ Bridge
                comboPtzBridge.Clear();
                comboPtzBridge.AddString(m_sOemPtzBridgeDisabled);
                comboPtzBridge.AddString(m_sOemPtzBridgeEnabled);
                comboPtzBridge.SelectedIndex = 1;

                // Delays
                comboReturnHome.Clear();
                // Ten entries from 5 to 120 seconds. ReturnHomeTime works with indexes, so 2 means
                // "15 sec" and 9 means "120 sec".
                comboReturnHome.AddString("5 " + m_sOemSecond);
                comboReturnHome.AddString("10 "+ m_sOemSecond);   
                comboReturnHome.AddString("15 " + m_sOemSecond);	
                comboReturnHome.AddString("20 " + m_sOemSecond);
                comboReturnHome.AddString("25 " + m_sOemSecond);	
                comboReturnHome.AddString("30 " + m_sOemSecond);	
                comboReturnHome.AddString("45 " + m_sOemSecond);	
                comboReturnHome.AddString("60 " + m_sOemSecond);	
                comboReturnHome.AddString("90 " + m_sOemSecond);	
                comboReturnHome.AddString("120 "+ m_sOemSecond);
                // Default is index 2, which is the third entry, "15 sec".
                comboReturnHome.SelectedIndex = 2;

                // Fifteen entries from 1 to 120 seconds. The same list is used for the manual PTZ,
                // external PTZ and restart tour combos.
                comboUnzoom.Clear();
                comboUnzoom.AddString("1 "  + m_sOemSecond);	
                comboUnzoom.AddString("2 "  + m_sOemSecond);	
                comboUnzoom.AddString("3 "  + m_sOemSecond);
                comboUnzoom.AddString("4 "  + m_sOemSecond);
                comboUnzoom.AddString("5 "  + m_sOemSecond);	
                comboUnzoom.AddString("8 "  + m_sOemSecond);	
                comboUnzoom.AddString("10 " + m_sOemSecond);	
                comboUnzoom.AddString("12 " + m_sOemSecond);	
                comboUnzoom.AddString("15 " + m_sOemSecond);	
                comboUnzoom.AddString("20 " + m_sOemSecond);	
                comboUnzoom.AddString("30 " + m_sOemSecond);	
                comboUnzoom.AddString("45 " + m_sOemSecond);	
                comboUnzoom.AddString("60 " + m_sOemSecond);	
                comboUnzoom.AddString("90 " + m_sOemSecond);	
                comboUnzoom.AddString("120 "+ m_sOemSecond);
                // Index 4 is the fifth entry, "5 sec".
                comboUnzoom.SelectedIndex = 4;

                // Index 0 is the no-limit caption, so positions are shifted from the other lists:
                // index 1 is "10 sec" and index 9 is "120 sec".
                comboTrackingLimit.Clear();
                comboTrackingLimit.AddString(m_sOemTrackingTimeNone);
                comboTrackingLimit.AddString("10 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("15 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("20 "  + m_sOemSecond);
                comboTrackingLimit.AddString("25 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("30 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("45 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("60 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("90 "  + m_sOemSecond);	
                comboTrackingLimit.AddString("120 " + m_sOemSecond);
                // Defaults to the no-limit caption.
                comboTrackingLimit.SelectedIndex = 0;

                comboManualPtz.Clear();
                comboManualPtz.AddString("1 "   + m_sOemSecond);	
                comboManualPtz.AddString("2 "   + m_sOemSecond);	
                comboManualPtz.AddString("3 "   + m_sOemSecond);
                comboManualPtz.AddString("4 "   + m_sOemSecond);
                comboManualPtz.AddString("5 "   + m_sOemSecond);	
                comboManualPtz.AddString("8 "   + m_sOemSecond);	
                comboManualPtz.AddString("10 "  + m_sOemSecond);	
                comboManualPtz.AddString("12 "  + m_sOemSecond);	
                comboManualPtz.AddString("15 "  + m_sOemSecond);	
                comboManualPtz.AddString("20 "  + m_sOemSecond);	
                comboManualPtz.AddString("30 "  + m_sOemSecond);	
                comboManualPtz.AddString("45 "  + m_sOemSecond);	
                comboManualPtz.AddString("60 "  + m_sOemSecond);	
                comboManualPtz.AddString("90 "  + m_sOemSecond);	
                comboManualPtz.AddString("120 " + m_sOemSecond);
                // Index 4 is "5 sec", the same as the unzoom default.
                comboManualPtz.SelectedIndex = 4;

                comboExternalPtz.Clear();
                comboExternalPtz.AddString("1 "     + m_sOemSecond);	
                comboExternalPtz.AddString("2 "     + m_sOemSecond);	
                comboExternalPtz.AddString("3 "     + m_sOemSecond);
                comboExternalPtz.AddString("4 "     + m_sOemSecond);
                comboExternalPtz.AddString("5 "     + m_sOemSecond);	
                comboExternalPtz.AddString("8 "     + m_sOemSecond);	
                comboExternalPtz.AddString("10 "    + m_sOemSecond);	
                comboExternalPtz.AddString("12 "    + m_sOemSecond);	
                comboExternalPtz.AddString("15 "    + m_sOemSecond);	
                comboExternalPtz.AddString("20 "    + m_sOemSecond);	
                comboExternalPtz.AddString("30 "    + m_sOemSecond);	
                comboExternalPtz.AddString("45 "    + m_sOemSecond);	
                comboExternalPtz.AddString("60 "    + m_sOemSecond);	
                comboExternalPtz.AddString("90 "    + m_sOemSecond);	
                comboExternalPtz.AddString("120 "   + m_sOemSecond);
                comboExternalPtz.SelectedIndex = 4;

                // Filled like the others even though the designer hides this combo and its two
                // labels.
                comboRestartTour.Clear();
                comboRestartTour.AddString("1 "     + m_sOemSecond);	
                comboRestartTour.AddString("2 "     + m_sOemSecond);	
                comboRestartTour.AddString("3 "     + m_sOemSecond);
                comboRestartTour.AddString("4 "     + m_sOemSecond);
                comboRestartTour.AddString("5 "     + m_sOemSecond);	
                comboRestartTour.AddString("8 "     + m_sOemSecond);	
                comboRestartTour.AddString("10 "    + m_sOemSecond);	
                comboRestartTour.AddString("12 "    + m_sOemSecond);	
                comboRestartTour.AddString("15 "    + m_sOemSecond);	
                comboRestartTour.AddString("20 "    + m_sOemSecond);	
                comboRestartTour.AddString("30 "    + m_sOemSecond);	
                comboRestartTour.AddString("45 "    + m_sOemSecond);	
                comboRestartTour.AddString("60 "    + m_sOemSecond);	
                comboRestartTour.AddString("90 "    + m_sOemSecond);	
                comboRestartTour.AddString("120 "   + m_sOemSecond);
                comboRestartTour.SelectedIndex = 4;

                UpdateButtonAdvancedAnalysis();
            }
        }
        public void SelectCamera(int nIndex)
        {
            // Passed straight to the camera selector. No range check is made here.
            configCameraSelector1.SelectCamera(nIndex);
        }
        public int CameraCount
        {
            get
            {
                // Stored in the camera selector, whose designer default is 16.
                return configCameraSelector1.CameraCount;
            }
            set
            {
                configCameraSelector1.CameraCount = value;
            }
        }
        public void LockCamera(int nIndex, bool bLocked)
        {
            // Locks or unlocks a camera button in the selector by index.
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

       
        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The click's ButtonEventArgs is not passed on. Subscribers get an empty EventArgs.
            EventArgs oClick = new EventArgs();
            OnButtonPattern(oClick);
        }
        private void BtnPatternReset_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oClick = new EventArgs();
            OnButtonResetPattern(oClick);
        }
        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }
        /// <summary>
        /// Removes every entry, including the "None" from the constructor. The host has to add it
        /// again if index 0 should still mean none.
        /// </summary>
        public void ClearPatternList()
        {
            comboPattern.Clear();
        }
        public void AddPattern(String sName)
        {
            comboPattern.AddString(sName);
            
        }
        public void SetPattern(int nIndex)
        {
            // Sets the selection, which raises PatternChanged through
            // comboPattern_SelectedIndexChanged when the combo fires SelectedIndexChanged.
            comboPattern.SelectedIndex = nIndex;
        }
        public int GetPattern()
        {
            return (comboPattern.SelectedIndex);
        }
        private void ComboTrackingMode_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Runs on every tracking-mode selection change, whether the user or SetTrackingMode
            // made it.
            UpdateButtonAdvancedAnalysis();
        }
        private void comboHomePreset_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnHomePresetChanged(e);
        }
        /// <summary>
        /// Like ClearPatternList, this empties the list completely, including the constructor's
        /// "None".
        /// </summary>
        public void ClearHomePresetList()
        {
            comboHomePreset.Clear();
        }
        public void AddHomePreset(String sName)
        {
            comboHomePreset.AddString(sName);
        }
        public void SetHomePreset(int nIndex)
        {
            comboHomePreset.SelectedIndex = nIndex;
        }
        public int GetHomePreset()
        {
            return (comboHomePreset.SelectedIndex);
        }
        /// <summary>
        /// Works with the list index, not seconds. After LoadOemSkin, value 0 is "5 sec".
        /// </summary>
        public int ReturnHomeTime
        {
            set
            {
                comboReturnHome.SelectedIndex = value;
            }
            get
            {
                return (comboReturnHome.SelectedIndex);
            }

        }
        /// <summary>
        /// Index 0 means the no-limit caption. Other values follow the shifted list filled in
        /// LoadOemSkin.
        /// </summary>
        public int TrackingLimit
        {
            set
            {
                comboTrackingLimit.SelectedIndex = value;
            }
            get
            {
                return (comboTrackingLimit.SelectedIndex);
            }

        }
        /// <summary>
        /// Index into the 15-entry list. For example, 6 is "10 sec".
        /// </summary>
        public int UnzoomTime
        {
            set
            {
                comboUnzoom.SelectedIndex = value;
            }
            get
            {
                return (comboUnzoom.SelectedIndex);
            }

        }
        public int ManualPtzTime
        {
            set
            {
                comboManualPtz.SelectedIndex = value;
            }
            get
            {
                return (comboManualPtz.SelectedIndex);
            }

        }
        public int ExternalPtzTime
        {
            set
            {
                comboExternalPtz.SelectedIndex = value;
            }
            get
            {
                return (comboExternalPtz.SelectedIndex);
            }

        }
        public int RestartTourTime
        {
            set
            {
                comboRestartTour.SelectedIndex = value;
            }
            get
            {
                return (comboRestartTour.SelectedIndex);
            }

        }
        /// <summary>
        /// 0 is the disabled caption and 1 is the enabled caption. The advanced dialog enables its
        /// sections only when this is above 0 and the combo is enabled.
        /// </summary>
        public int TrackingMode
        {
            set
            {
                comboTrackingMode.SelectedIndex = value;
            }
            get
            {
                return (comboTrackingMode.SelectedIndex);
            }

        }
        /// <summary>
        /// 0 or 1 for the two entries that the constructor or LoadOemSkin puts in place.
        /// </summary>
        public int PtzBridge
        {
            set
            {
                comboPtzBridge.SelectedIndex = value;
            }
            get
            {
                return (comboPtzBridge.SelectedIndex);
            }

        }
        /// <summary>
        /// The tour, mask, detection, transition, motion, video adjust and alarm lists all follow
        /// the same pattern. Clear empties the list, Add appends, and Set and Get use the host's
        /// indexes without any check.
        /// </summary>
        public void ClearTourList()
        {
            comboTour.Clear();
        }
        public void AddTour(String sName)
        {
            comboTour.AddString(sName);
        }
        public void SetTour(int nIndex)
        {
            comboTour.SelectedIndex = nIndex;
        }
        public int GetTour()
        {
            return (comboTour.SelectedIndex);
        }
        public void ClearMaskList()
        {
            comboMask.Clear();
        }
        public void AddMask(String sName)
        {
            comboMask.AddString(sName);
        }
        public void SetMask(int nIndex)
        {
            comboMask.SelectedIndex = nIndex;
        }
        public int GetMask()
        {
            return (comboMask.SelectedIndex);
        }
        public void ClearDetectionList()
        {
            comboDetection.Clear();
        }
        public void AddDetection(String sName)
        {
            comboDetection.AddString(sName);
        }
        public void SetDetection(int nIndex)
        {
            comboDetection.SelectedIndex = nIndex;
        }
        public int GetDetection()
        {
            return (comboDetection.SelectedIndex);
        }
        public void ClearTransitionList()
        {
            comboTransition.Clear();
        }
        public void AddTransition(String sName)
        {
            comboTransition.AddString(sName);
        }
        public void SetTransition(int nIndex)
        {
            comboTransition.SelectedIndex = nIndex;
        }
        public int GetTransition()
        {
            return (comboTransition.SelectedIndex);
        }
        public void ClearMotionList()
        {
            comboMotion.Clear();
        }
        public void AddMotion(String sName)
        {
            comboMotion.AddString(sName);
        }
        public void SetMotion(int nIndex)
        {
            comboMotion.SelectedIndex = nIndex;
        }
        public int GetMotion()
        {
            return (comboMotion.SelectedIndex);
        }
        public void ClearVideoAdjustList()
        {
            comboVideoAdjust.Clear();
        }
        public void AddVideoAdjust(String sName)
        {
            comboVideoAdjust.AddString(sName);
        }
        public void SetVideoAdjust(int nIndex)
        {
            comboVideoAdjust.SelectedIndex = nIndex;
        }
        public int GetVideoAdjust()
        {
            return (comboVideoAdjust.SelectedIndex);
        }
        public void ClearAlarmList()
        {
            comboAlarm.Clear();
        }
        public void AddAlarm(String sName)
        {
            comboAlarm.AddString(sName);
        }
        public void SetAlarm(int nIndex)
        {
            comboAlarm.SelectedIndex = nIndex;
        }
        public int GetAlarm()
        {
            return (comboAlarm.SelectedIndex);
        }
        /// <summary>
        /// Each flag controls one delay row's combo and its labels. bDelay4, 5 and 6 also control
        /// the trailing "after last…" label of their row. bDelay7 and bDelay8 drive no control and
        /// count only toward the group color.
        /// </summary>
        public void EnableDelaySettings(bool bDelay1, 
                                        bool bDelay2, 
                                        bool bDelay3, 
                                        bool bDelay4, 
                                        bool bDelay5, 
                                        bool bDelay6,
                                        bool bDelay7, 
                                        bool bDelay8)
        {
            comboReturnHome.Enabled		= bDelay1;
            comboUnzoom.Enabled			= bDelay2;
            comboTrackingLimit.Enabled	= bDelay3;
            comboManualPtz.Enabled		= bDelay4;
            comboExternalPtz.Enabled	= bDelay5;
            comboRestartTour.Enabled	= bDelay6;
            lbReturnHome.Enabled		= bDelay1;
            lbUnzoomAfter.Enabled		= bDelay2;
            lbTrackingTime.Enabled		= bDelay3;
            lbRestartTracking1.Enabled	= bDelay4;
            lbLastManual.Enabled		= bDelay4;
            lbRestartTracking2.Enabled	= bDelay5;
            lbLastExternal.Enabled		= bDelay5;
            lbRestartTouring.Enabled	= bDelay6;
            lbLastTracking.Enabled		= bDelay6;

            // The group stays white if any flag is true. For example, only bDelay7 true turns on
            // no control but keeps the title white.
            if (bDelay1 || bDelay2 || bDelay3 || bDelay4 || bDelay5 || bDelay6 || bDelay7 || bDelay8)
            {
                groupDelaySettings.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupDelaySettings.ForeColor = m_oDisabledColor;
            }
        }
        public void EnableHomePosition(bool bEnable)
        {
            // Only the preset combo is switched. The preview window stays as it is.
            comboHomePreset.Enabled = bEnable;
            if (bEnable)
            {
                groupHomePosition.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupHomePosition.ForeColor = m_oDisabledColor;
            }
        }
        public void SetMotionDetectionMode(bool bMotionDetectionMode)
        {
            // Stored so ProfileDlg_Load can apply it again. Only visibility changes here, and the
            // Enabled states stay as they are.
            m_bMotionDetectionMode = bMotionDetectionMode;
            lbMotionPattern.Visible = bMotionDetectionMode;
            comboMotion.Visible = bMotionDetectionMode;
            lbTrackingMode.Visible = !bMotionDetectionMode;
            comboTrackingMode.Visible = !bMotionDetectionMode;
        }
        /// <summary>
        /// Each Enable*Pattern method switches a combo and its label, then recalculates the group
        /// from the labels' Enabled state.
        /// </summary>
        public void EnableTourPattern(bool bEnable)
        {
            comboTour.Enabled = bEnable;
            lbTourPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableAlarmPattern(bool bEnable)
        {
            comboAlarm.Enabled = bEnable;
            lbAlarmPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableMaskPattern(bool bEnable)
        {
            comboMask.Enabled = bEnable;
            lbMaskPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableDetectionPattern(bool bEnable)
        {
            comboDetection.Enabled = bEnable;
            lbDetectionPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableTransitionPattern(bool bEnable)
        {
            comboTransition.Enabled = bEnable;
            lbTransitionPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableMotionPattern(bool bEnable)
        {
            comboMotion.Enabled = bEnable;
            lbMotionPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableVideoAdjustPattern(bool bEnable)
        {
            comboVideoAdjust.Enabled = bEnable;
            lbVideoAdjustPattern.Enabled = bEnable;
            EnableGroupOperationMode();
        }
        public void EnableTrackingMode(bool bEnable)
        {
            // comboTrackingMode.Enabled also decides whether the advanced dialog enables its
            // sections, because ShowObjectSensitivityDialog reads it.
            comboTrackingMode.Enabled = bEnable;
            lbTrackingMode.Enabled = bEnable;
            UpdateButtonAdvancedAnalysis();
            EnableGroupOperationMode();
        }

        /// <summary>
        /// This method does not call EnableGroupOperationMode, so the PTZ bridge row has no effect
        /// on the group color or the Advanced button.
        /// </summary>
        public void EnablePtzBridge(bool bEnable)
        {
            comboPtzBridge.Enabled = bEnable;
            lbPtzBridge.Enabled = bEnable;
        }
        private void UpdateButtonAdvancedAnalysis()
        {
        }
        private void EnableGroupOperationMode()
        {
            // Checks Enabled, not Visible, so a hidden row still counts. In tracking mode, an
            // enabled but hidden motion row keeps the group white.
            bool bEnabled = ((lbTourPattern.Enabled) || (lbAlarmPattern.Enabled) || (lbMaskPattern.Enabled)
                                || (lbDetectionPattern.Enabled) || (lbTransitionPattern.Enabled) || (lbMotionPattern.Enabled)
                                || (lbVideoAdjustPattern.Enabled) || (lbTrackingMode.Enabled));
            if (bEnabled)
            {
                groupOperationMode.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupOperationMode.ForeColor = m_oDisabledColor;
            }
            // The Advanced button is off only when every counted label is off.
            BtnAdvancedAnalysis.Enabled = bEnabled;
        }
        public void EnableZoomBehavior(bool bEnable)
        {
            // Also toggles both end labels so the whole row looks disabled.
            SliderZoomBehavior.Enabled = bEnable;
            lbZoomSafe.Enabled = bEnable;
            lbZoomAggressive.Enabled = bEnable;
            if (bEnable)
            {
                groupZoomBehavior.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupZoomBehavior.ForeColor = m_oDisabledColor;
            }
        }
        public int GetZoomBehavior()
        {
            // Slider position from 0 to the designer's Maximum of 4, with a default of 2.
            return (SliderZoomBehavior.Value);
        }
        public void SetZoomBehavior(int nValue)
        {
            // The value goes to the slider without any check.
            SliderZoomBehavior.Value = nValue;
        }
        // Advanced analysis
        private void BtnAdvancedAnalysis_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The dialog's return value is ignored.
            ShowObjectSensitivityDialog();
        }

        /// <summary>
        /// These properties only pass values through, with no range check. The values go into the
        /// sensitivity form as given.
        /// </summary>
        public int SensitivitySignalLoss
        {
            get { return m_nSensitivitySignalLoss; }
            set { m_nSensitivitySignalLoss = value; }
        }
        public int SensitivityPerson
        {
            get { return m_nSensitivityPerson; }
            set { m_nSensitivityPerson = value; }
        }
        public int SensitivityVehicule
        {
            get { return m_nSensitivityVehicule; }
            set { m_nSensitivityVehicule = value; }
        }
        public int SensitivityOther
        {
            get { return m_nSensitivityOther; }
            set { m_nSensitivityOther = value; }
        }
        public int LowPassFilterLevel
        {
            get { return m_nLowPassFilterLevel; }
            set { m_nLowPassFilterLevel = value; }
        }
        public int HighMotionMaskLevel
        {
            get { return m_nHighMotionMaskLevel; }
            set { m_nHighMotionMaskLevel = value; }
        }
        public int LuminosityFilterLevel
        {
            get { return m_nLuminosityFilterLevel; }
            set { m_nLuminosityFilterLevel = value; }
        }
        public int AutoContrastLevel
        {
            get { return m_nAutoContrastLevel; }
            set { m_nAutoContrastLevel = value; }
        }

        public bool UseNewVideoAnalysis
        {
            get { return m_bUseNewVideoAnalysis; }
            set { m_bUseNewVideoAnalysis = value; }
        }

        public int NewAnalysisResolution
        {
            get { return m_nNewAnalysisResolution; }
            set { m_nNewAnalysisResolution = value; }
        }

        private bool ShowObjectSensitivityDialog()
        {
            // A new form is built on every click, so nothing carries over between openings except
            // the fields copied in below.
            SensitivityForm oSensitivityForm = new SensitivityForm(m_bEmbeddedMode);
            // Stored before the dialog opens so CloseSubForms can close it while ShowDialog
            // blocks.
            m_oSubForm = oSensitivityForm; 
            // Tracking counts as on only if the combo is enabled and set beyond index 0.
            // Visibility is not checked, so motion detection mode does not affect it.
            bool bTracking = (comboTrackingMode.Enabled && comboTrackingMode.SelectedIndex > 0);

            oSensitivityForm.SensitivityPerson = m_nSensitivityPerson;
            oSensitivityForm.SensitivityVehicule = m_nSensitivityVehicule;
            oSensitivityForm.SensitivityOther = m_nSensitivityOther;
            oSensitivityForm.LowPassFilterLevel = m_nLowPassFilterLevel;
            oSensitivityForm.HighMotionMaskLevel = m_nHighMotionMaskLevel;
            oSensitivityForm.LuminosityFilterLevel = m_nLuminosityFilterLevel;
            oSensitivityForm.AutoContrastLevel = m_nAutoContrastLevel;
            oSensitivityForm.SensitivitySignalLoss = m_nSensitivitySignalLoss;
            // Each section needs both its host flag and tracking. For example, after
            // EnableTrackingMode(false) all five sections are disabled, whatever the flags are.
            oSensitivityForm.EnableObjectSensitivity(m_bObjectSensitivityEnabled && bTracking);
            oSensitivityForm.EnableVideoFilter(m_bVideoFilterEnabled && bTracking);
            oSensitivityForm.EnableHighMotionMask(m_bHighMotionMaskEnabled && bTracking);
            oSensitivityForm.EnableLuminosityFilter(m_bLuminosityFilterEnabled && bTracking);
            oSensitivityForm.EnableAutoContrastFilter(m_bAutoContrastFilterEnabled && bTracking);
            // These two fields are not gated by tracking or by any enable flag.
            oSensitivityForm.UseNewVideoAnalysis = m_bUseNewVideoAnalysis;
            oSensitivityForm.NewAnalysisResolution = m_nNewAnalysisResolution;
            // If LoadOemSkin was never called, the form gets an empty path.
            oSensitivityForm.LoadOemSkin(m_sOemPath);
            // Blocks until the form closes, whether the user closes it or CloseSubForms does.
            oSensitivityForm.ShowDialog(this);
            // Cleared right after the form closes, so a later CloseSubForms call finds nothing to
            // close.
            m_oSubForm = null;

            // Values are copied back only on acceptance. Otherwise the fields keep their earlier
            // values, and the enable flags are never written back.
            if (oSensitivityForm.m_bAccepted == true)
            {
                m_nSensitivityPerson = oSensitivityForm.SensitivityPerson;
                m_nSensitivityVehicule = oSensitivityForm.SensitivityVehicule;
                m_nSensitivityOther = oSensitivityForm.SensitivityOther;
                m_nLowPassFilterLevel = oSensitivityForm.LowPassFilterLevel;
                m_nHighMotionMaskLevel = oSensitivityForm.HighMotionMaskLevel;
                m_nLuminosityFilterLevel = oSensitivityForm.LuminosityFilterLevel;
                m_nAutoContrastLevel = oSensitivityForm.AutoContrastLevel;
                m_nSensitivitySignalLoss = oSensitivityForm.SensitivitySignalLoss;
                m_bUseNewVideoAnalysis = oSensitivityForm.UseNewVideoAnalysis;
                m_nNewAnalysisResolution = oSensitivityForm.NewAnalysisResolution;
            }
            // Returns true whether or not the user accepted.
            return (true);
        }
        public void CloseSubForms()
        {
            // Does nothing unless the sensitivity form is open at the moment. Closing it makes
            // ShowDialog return, and the accept check then reads m_bAccepted.
            if(m_oSubForm != null)
            {
                m_oSubForm.Close();
            }
        }
        public void EnableObjectSensitivity(bool bEnable)
        {
            // Takes effect the next time the advanced dialog opens, because nothing on screen is
            // changed here.
            m_bObjectSensitivityEnabled = bEnable;
        }
        public void EnableVideoFilter(bool bEnable)
        {
            m_bVideoFilterEnabled = bEnable;
        }
        public void EnableHighMotionMask(bool bEnable)
        {
            m_bHighMotionMaskEnabled = bEnable;
        }
        public void EnableLuminosityFilter(bool bEnable)
        {
            m_bLuminosityFilterEnabled = bEnable;
        }
        public void EnableAutoContrastFilter(bool bEnable)
        {
            m_bAutoContrastFilterEnabled = bEnable;
        }
        #endregion // Public functions

        
    }
}
