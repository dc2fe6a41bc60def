/*
 * Moves a camera's profiles between the configuration at m_pConfigTemp and the profileDlg1 page.
 * FillGUI fills the page's choice lists from the camera's presets, tours and patterns and shows
 * the settings of profile m_nPatternNo. RefreshFromGUI writes the page back into that profile,
 * first adding numbered profiles until it exists. GUIToRecord maps page values to record ints, and
 * FillGUI reads them back in the same order. LoadOemSkin must run before FillGUI, because it
 * captures the page's untouched values as the settings shown for a profile that is not stored yet;
 * the pattern button rebuilds the whole profile list through PatternForm.
 */
namespace ValroZo
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The designer's tracking choice; FillGUI sets the profile's own.
    /// </summary>
    internal static class PtzTrackMode
    {
        internal const int TRACK_SPEED_ONLY = 0;
    }

    /// <summary>
    /// The ProfileForm members its other file calls. A pattern is one of the camera's profiles
    /// (stCfgFileProfile, 364 bytes): its name, then ints from 256: the chosen home preset, tour,
    /// mask, detection, transition, motion, video adjust and alarm patterns (0 for none, else the
    /// pattern's number plus one), the six delays, tracking mode, PTZ bridge, zoom behaviour, the
    /// four sensitivities, the four filter levels, the new analysis flag and its resolution.
    /// </summary>
    public partial class ProfileForm
    {
        /// <summary>
        /// A 256-byte name followed by the 27 ints GUIToRecord writes: 256 + 27 × 4 = 364.
        /// </summary>
        private const int PROFILE_SIZE = 364;
        /// <summary>
        /// Set by LoadOemSkin; FillGUI copies it into the record when the current profile cannot be
        /// read.
        /// </summary>
        private byte[] m_oDefaultProfile;

        private unsafe void LoadOemSkin()
        {
            string sCaption = null;
            // Every caption is read from Profile.ini in the Captions folder under the install
            // path, by section and key, with English text passed alongside.
            string sDir = new string(this.m_pInstalledPath) + @"\Captions";
            Native.ReadCaption(ref sCaption, "LABELS", "LB_WINDOW_TITLE", "Profile Configuration", sDir, "Profile.ini");
            base.Text = sCaption;
            Native.ReadCaption(ref this.m_sLabelNoHome, "LABELS", "LB_NO_HOME", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoTour, "LABELS", "LB_NO_TOUR", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoMask, "LABELS", "LB_NO_MASK", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoAlarm, "LABELS", "LB_NO_ALARM", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoDetection, "LABELS", "LB_NO_DETECTION", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoTransition, "LABELS", "LB_NO_TRANSITION", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoMotion, "LABELS", "LB_NO_MOTION", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelNoVideoAdjust, "LABELS", "LB_NO_VIDEO_ADJUST", "None", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelSelectProfile, "LABELS", "LB_SELECT_PROFILE", "Select Profile", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelCurrentProfile, "LABELS", "LB_CURRENT_PROFILE", "Current Profile", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sLabelCurrentProfileSpecialDay, "LABELS", "LB_CURRENT_PROFILE_SPECIAL_DAY", "Current Profile (Special Day)", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sMsgResetProfiles1, "MESSAGES", "MSG_RESET_PROFILES_1", "Reset Profiles", sDir, "Profile.ini");
            Native.ReadCaption(ref this.m_sMsgResetProfiles2, "MESSAGES", "MSG_RESET_PROFILES_2", "All the profiles of this camera will be replaced by the default ones. Do you want to continue?", sDir, "Profile.ini");
            this.profileDlg1.LoadOemSkin(new string(this.m_pInstalledPath));
            // The page's values as it starts are those of a profile not stored yet.
            byte* pRecord = stackalloc byte[PROFILE_SIZE];
            // GUIToRecord writes only from byte 256 on, so the snapshot's name bytes do not come
            // from the page; FillGUI takes only the ints from it.
            this.GUIToRecord(pRecord);
            this.m_oDefaultProfile = Module1.RecordToArray(pRecord, PROFILE_SIZE);
        }

        private static string DefaultProfileName(int nProfileNo)
        {
            // Numbers are shown from one: profile 0 is named "Profile 1".
            return "Profile " + (nProfileNo + 1).ToString();
        }

        /// <summary>
        /// The names of one kind of the camera's patterns, after the "None" entry.
        /// </summary>
        private unsafe string[] GetPatternNames(int nKind)
        {
            // One 1024-byte buffer serves every record kind and goes through RecordClear before
            // each read; every kind's name is taken as the null-terminated string at the start of
            // its record.
            byte* pRecord = stackalloc byte[1024];
            int nCount;
            // Kinds 0 to 3 are presets, tours, video adjust patterns and alarms; from 4 on, nKind
            // - 4 picks the pattern type, so FillGUI's kinds 4, 5, 6 and 9 ask for types 0, 1, 2
            // and 5.
            switch (nKind)
            {
                case 0: nCount = Module1.ServerSystemGetPresetCount(this.m_pConfigTemp, this.m_nCamNo); break;
                case 1: nCount = Module1.ServerSystemGetTourCount(this.m_pConfigTemp, this.m_nCamNo); break;
                case 2: nCount = Module1.CfgServerGetVideoAdjustPatternCount(ref *this.m_pConfigTemp, this.m_nCamNo); break;
                case 3: nCount = Module1.CfgServerGetAlarmCount(ref *this.m_pConfigTemp, this.m_nCamNo); break;
                default: nCount = Module1.CfgServerGetPatternCount(ref *this.m_pConfigTemp, nKind - 4, this.m_nCamNo); break;
            }
            // A negative count gives an empty list rather than an exception.
            string[] sNames = new string[Math.Max(0, nCount)];
            for (int nIndex = 0; nIndex < sNames.Length; nIndex++)
            {
                Module1.RecordClear(pRecord, 1024);
                switch (nKind)
                {
                    case 0: Module1.ServerSystemGetPreset(this.m_pConfigTemp, this.m_nCamNo, nIndex, (stCfgFilePreset*)pRecord); break;
                    case 1: Module1.ServerSystemGetTour(this.m_pConfigTemp, this.m_nCamNo, nIndex, (stCfgFileTour*)pRecord); break;
                    case 2: Module1.CfgServerGetVideoAdjustPattern(ref *this.m_pConfigTemp, this.m_nCamNo, nIndex, ref *(stCfgFileVideoAdjustPattern*)pRecord); break;
                    case 3: Module1.CfgServerGetAlarm(ref *this.m_pConfigTemp, this.m_nCamNo, nIndex, ref *(stCfgFileAlarm*)pRecord); break;
                    // The same buffer is passed both as a zone pattern and as a motion zone
                    // pattern record.
                    default: Module1.CfgServerGetPattern(ref *this.m_pConfigTemp, nKind - 4, this.m_nCamNo, nIndex, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord); break;
                }
                sNames[nIndex] = new string((sbyte*)pRecord);
            }
            return sNames;
        }

        private unsafe void FillGUI()
        {
            this.profileDlg1.ClearHomePresetList();
            // Each list starts with its "None" label, so list position 0 means none and the name
            // at GetPatternNames index i sits at i + 1, matching the record's 0 or number-plus-one
            // values.
            this.profileDlg1.AddHomePreset(this.m_sLabelNoHome);
            foreach (string sName in GetPatternNames(0)) this.profileDlg1.AddHomePreset(sName);
            this.profileDlg1.ClearTourList();
            this.profileDlg1.AddTour(this.m_sLabelNoTour);
            foreach (string sName in GetPatternNames(1)) this.profileDlg1.AddTour(sName);
            this.profileDlg1.ClearVideoAdjustList();
            this.profileDlg1.AddVideoAdjust(this.m_sLabelNoVideoAdjust);
            foreach (string sName in GetPatternNames(2)) this.profileDlg1.AddVideoAdjust(sName);
            this.profileDlg1.ClearAlarmList();
            this.profileDlg1.AddAlarm(this.m_sLabelNoAlarm);
            foreach (string sName in GetPatternNames(3)) this.profileDlg1.AddAlarm(sName);
            this.profileDlg1.ClearMaskList();
            this.profileDlg1.AddMask(this.m_sLabelNoMask);
            foreach (string sName in GetPatternNames(4)) this.profileDlg1.AddMask(sName);
            this.profileDlg1.ClearDetectionList();
            this.profileDlg1.AddDetection(this.m_sLabelNoDetection);
            foreach (string sName in GetPatternNames(5)) this.profileDlg1.AddDetection(sName);
            this.profileDlg1.ClearTransitionList();
            this.profileDlg1.AddTransition(this.m_sLabelNoTransition);
            foreach (string sName in GetPatternNames(6)) this.profileDlg1.AddTransition(sName);
            this.profileDlg1.ClearMotionList();
            this.profileDlg1.AddMotion(this.m_sLabelNoMotion);
            foreach (string sName in GetPatternNames(9)) this.profileDlg1.AddMotion(sName);
            // Home, tour, tracking and zoom controls are enabled only when the camera type is 1,
            // and disabled otherwise.
            bool bPtz = Native.SystemConnectionGetCameraType(this.m_pSystemConnection, this.m_nCamNo) == 1;
            this.profileDlg1.EnableHomePosition(bPtz);
            this.profileDlg1.EnableTourPattern(bPtz);
            this.profileDlg1.EnableTrackingMode(bPtz);
            this.profileDlg1.EnableZoomBehavior(bPtz);
            this.profileDlg1.ClearPatternList();
            int nProfileCount = Module1.CfgServerGetProfileCount(ref *this.m_pConfigTemp, this.m_nCamNo);
            byte* pRecord = stackalloc byte[PROFILE_SIZE];
            for (int nIndex = 0; nIndex < nProfileCount; nIndex++)
            {
                // Only profiles that can be read are listed.
                if (Module1.CfgServerGetProfile(ref *this.m_pConfigTemp, this.m_nCamNo, nIndex, ref *(stCfgFileProfile*)pRecord))
                {
                    this.profileDlg1.AddPattern(new string((sbyte*)pRecord));
                }
            }
            // With no profile stored, the list still shows one entry, "Profile 1", the same name
            // RefreshFromGUI gives profile 0 when it creates it.
            if (nProfileCount == 0)
            {
                this.profileDlg1.AddPattern(DefaultProfileName(0));
            }
            this.profileDlg1.SetPattern(this.m_nPatternNo);
            // A profile not stored yet shows the page's starting values; RefreshFromGUI stores them.
            if (!Module1.CfgServerGetProfile(ref *this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, ref *(stCfgFileProfile*)pRecord))
            {
                Module1.RecordFromArray(this.m_oDefaultProfile, pRecord);
            }
            // The ints start after the 256-byte name; indexes 0 to 26 here are the same slots
            // GUIToRecord writes, so a change to one method must be matched in the other.
            int* pValues = (int*)(pRecord + 256);
            this.profileDlg1.SetHomePreset(pValues[0]);
            this.profileDlg1.SetTour(pValues[1]);
            this.profileDlg1.SetMask(pValues[2]);
            this.profileDlg1.SetDetection(pValues[3]);
            this.profileDlg1.SetTransition(pValues[4]);
            this.profileDlg1.SetMotion(pValues[5]);
            this.profileDlg1.SetVideoAdjust(pValues[6]);
            this.profileDlg1.SetAlarm(pValues[7]);
            this.profileDlg1.ReturnHomeTime = pValues[8];
            this.profileDlg1.TrackingLimit = pValues[9];
            this.profileDlg1.UnzoomTime = pValues[10];
            this.profileDlg1.ManualPtzTime = pValues[11];
            this.profileDlg1.ExternalPtzTime = pValues[12];
            this.profileDlg1.RestartTourTime = pValues[13];
            this.profileDlg1.TrackingMode = pValues[14];
            this.profileDlg1.PtzBridge = pValues[15];
            this.profileDlg1.SetZoomBehavior(pValues[16]);
            this.profileDlg1.SensitivitySignalLoss = pValues[17];
            this.profileDlg1.SensitivityPerson = pValues[18];
            this.profileDlg1.SensitivityVehicule = pValues[19];
            this.profileDlg1.SensitivityOther = pValues[20];
            this.profileDlg1.LowPassFilterLevel = pValues[21];
            this.profileDlg1.HighMotionMaskLevel = pValues[22];
            this.profileDlg1.LuminosityFilterLevel = pValues[23];
            this.profileDlg1.AutoContrastLevel = pValues[24];
            this.profileDlg1.UseNewVideoAnalysis = pValues[25] != 0;
            this.profileDlg1.NewAnalysisResolution = pValues[26];
        }

        private unsafe void RefreshFromGUI()
        {
            byte* pRecord = stackalloc byte[PROFILE_SIZE];
            // Profiles are appended until one exists at m_nPatternNo. With 1 stored and
            // m_nPatternNo 3, "Profile 2", "Profile 3" and "Profile 4" are added, each from a
            // record passed through RecordClear.
            for (int nCount = Module1.CfgServerGetProfileCount(ref *this.m_pConfigTemp, this.m_nCamNo); nCount <= this.m_nPatternNo; nCount++)
            {
                Module1.RecordClear(pRecord, PROFILE_SIZE);
                Module1.CopyAnsiString((sbyte*)pRecord, 256u, DefaultProfileName(nCount));
                Module1.CfgServerAddProfile(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileProfile*)pRecord);
            }
            // If the profile still cannot be read, nothing is written.
            if (!Module1.CfgServerGetProfile(ref *this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, ref *(stCfgFileProfile*)pRecord))
            {
                return;
            }
            // Reading the stored record first keeps its name; GUIToRecord then overwrites only the
            // ints after byte 256.
            this.GUIToRecord(pRecord);
            Module1.CfgServerReplaceProfile(ref *this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, ref *(stCfgFileProfile*)pRecord);
        }

        private unsafe void GUIToRecord(byte* pRecord)
        {
            // Writes 27 ints, bytes 256 to 363, which is all of a PROFILE_SIZE record after the
            // name; the name bytes are left as they are.
            int* pValues = (int*)(pRecord + 256);
            pValues[0] = this.profileDlg1.GetHomePreset();
            pValues[1] = this.profileDlg1.GetTour();
            pValues[2] = this.profileDlg1.GetMask();
            pValues[3] = this.profileDlg1.GetDetection();
            pValues[4] = this.profileDlg1.GetTransition();
            pValues[5] = this.profileDlg1.GetMotion();
            pValues[6] = this.profileDlg1.GetVideoAdjust();
            pValues[7] = this.profileDlg1.GetAlarm();
            pValues[8] = this.profileDlg1.ReturnHomeTime;
            pValues[9] = this.profileDlg1.TrackingLimit;
            pValues[10] = this.profileDlg1.UnzoomTime;
            pValues[11] = this.profileDlg1.ManualPtzTime;
            pValues[12] = this.profileDlg1.ExternalPtzTime;
            pValues[13] = this.profileDlg1.RestartTourTime;
            pValues[14] = this.profileDlg1.TrackingMode;
            pValues[15] = this.profileDlg1.PtzBridge;
            pValues[16] = this.profileDlg1.GetZoomBehavior();
            pValues[17] = this.profileDlg1.SensitivitySignalLoss;
            pValues[18] = this.profileDlg1.SensitivityPerson;
            pValues[19] = this.profileDlg1.SensitivityVehicule;
            pValues[20] = this.profileDlg1.SensitivityOther;
            pValues[21] = this.profileDlg1.LowPassFilterLevel;
            pValues[22] = this.profileDlg1.HighMotionMaskLevel;
            pValues[23] = this.profileDlg1.LuminosityFilterLevel;
            pValues[24] = this.profileDlg1.AutoContrastLevel;
            // The flag is stored as 1 or 0; FillGUI treats any nonzero value as set.
            pValues[25] = this.profileDlg1.UseNewVideoAnalysis ? 1 : 0;
            pValues[26] = this.profileDlg1.NewAnalysisResolution;
        }

        /// <summary>
        /// The profiles are renamed, added, removed or reordered in the pattern editor; each keeps
        /// its settings.
        /// </summary>
        private unsafe void profileDlg1_ButtonPattern(object sender, EventArgs e)
        {
            // Storing the page first keeps its unsaved edits in the snapshot. It also makes sure
            // profile m_nPatternNo exists, which the copy for new entries below indexes.
            this.RefreshFromGUI();
            byte* pRecord = stackalloc byte[PROFILE_SIZE];
            int nProfileCount = Module1.CfgServerGetProfileCount(ref *this.m_pConfigTemp, this.m_nCamNo);
            // Whole records are copied so that each profile keeps its settings whatever its new
            // position or name.
            byte[][] oProfiles = new byte[nProfileCount][];
            string[] sNames = new string[nProfileCount];
            for (int nIndex = 0; nIndex < nProfileCount; nIndex++)
            {
                Module1.CfgServerGetProfile(ref *this.m_pConfigTemp, this.m_nCamNo, nIndex, ref *(stCfgFileProfile*)pRecord);
                oProfiles[nIndex] = Module1.RecordToArray(pRecord, PROFILE_SIZE);
                sNames[nIndex] = new string((sbyte*)pRecord);
            }
            PatternForm oForm = new PatternForm(sNames, new string(this.m_pInstalledPath), this.m_bEmbeddedMode);
            // m_pSubForm holds the editor only while it is shown modally.
            this.m_pSubForm = oForm;
            DialogResult nResult = oForm.ShowDialog(this);
            this.m_pSubForm = null;
            if (nResult == DialogResult.OK)
            {
                // On OK the camera's profiles are rebuilt in the editor's order; on Cancel they
                // stay as they were, though the page's edits were already stored above.
                Module1.CfgServerClearProfiles(ref *this.m_pConfigTemp, this.m_nCamNo);
                for (int nIndex = 0; nIndex < oForm.m_sNames.Length; nIndex++)
                {
                    int nOrigin = oForm.m_nOrigins[nIndex];
                    Module1.RecordClear(pRecord, PROFILE_SIZE);
                    // An existing profile brings its own snapshot; a new one (-1) starts from a
                    // copy of the profile that was shown, using m_nPatternNo from before the edit.
                    if (nOrigin >= 0)
                    {
                        Module1.RecordFromArray(oProfiles[nOrigin], pRecord);
                    }
                    else
                    {
                        Module1.RecordFromArray(oProfiles[this.m_nPatternNo], pRecord);
                    }
                    // The editor's name then overwrites the copied one.
                    Module1.CopyAnsiString((sbyte*)pRecord, 256u, oForm.m_sNames[nIndex]);
                    Module1.CfgServerAddProfile(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileProfile*)pRecord);
                }
                // The selection is kept within the new list: with 5 profiles, m_nPatternNo 4 and
                // only 2 left, it becomes 1; with none left it becomes 0.
                this.m_nPatternNo = Math.Max(0, Math.Min(this.m_nPatternNo, oForm.m_sNames.Length - 1));
            }
            oForm.Dispose();
            // FillGUI runs after both OK and Cancel, so the page shows the current list and
            // profile m_nPatternNo.
            this.FillGUI();
        }
    }
}
