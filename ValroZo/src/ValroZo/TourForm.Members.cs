/*
 * Moves one camera's presets and tours between the configuration in m_pConfigTemp and the tourDlg1
 * page, with m_nPatternNo selecting the current tour. Native copies of the presets and of the
 * current tour's steps are kept in m_pPresetList and m_pTourPresetList. FillGUI loads the page and
 * both lists. While the page edits steps, tourDlg1_PresetAdded keeps the step list the same length
 * as the page, and RefreshFromGUI writes the current tour back. The pattern editor handler saves
 * first, snapshots every tour into managed arrays, rebuilds the tours from the editor's result and
 * then calls FillGUI again.
 */
namespace ValroZo
{
    using System;
    using System.Windows.Forms;
    using VstPublicDelegates;

    /// <summary>
    /// The TourForm members its other file calls. A pattern is one of the camera's tours
    /// (stCfgFileTour, 260 bytes: name, then the intermediate-steps flag at 256); its steps are
    /// stCfgFileTourPreset records of 32 bytes, the preset number at 0.
    /// </summary>
    public partial class TourForm
    {
        /// <summary>
        /// A 256-byte name followed by the int intermediate-steps flag at 256.
        /// </summary>
        private const int TOUR_SIZE = 260;
        /// <summary>
        /// Size of one step record; only its first int, the preset number, is ever set from the
        /// page.
        /// </summary>
        private const int TOUR_PRESET_SIZE = 32;

        /// <summary>
        /// The camera's presets, its tours as patterns, and the steps of the current tour.
        /// </summary>
        private unsafe void FillGUI()
        {
            // 288 bytes covers the 260-byte tour record and the 32-byte step record that are also
            // read into this buffer, after the presets.
            byte* pRecord = stackalloc byte[0x120];
            Module1.bny(this.m_pPresetList);
            this.tourDlg1.ClearPresetList();
            int nPresetCount = Module1.ServerSystemGetPresetCount(this.m_pConfigTemp, this.m_nCamNo);
            for (int nIndex = 0; nIndex < nPresetCount; nIndex++)
            {
                if (Module1.ServerSystemGetPreset(this.m_pConfigTemp, this.m_nCamNo, nIndex, (stCfgFilePreset*)pRecord))
                {
                    // Each preset read is passed to bnw for m_pPresetList, and its name (the text
                    // at the start of the record) is added to the page; a failed read skips both.
                    Module1.bnw(this.m_pPresetList, pRecord);
                    this.tourDlg1.AddPreset(new string((sbyte*)pRecord));
                }
            }
            this.tourDlg1.ClearPatternList();
            int nTourCount = Module1.ServerSystemGetTourCount(this.m_pConfigTemp, this.m_nCamNo);
            for (int nIndex = 0; nIndex < nTourCount; nIndex++)
            {
                if (Module1.ServerSystemGetTour(this.m_pConfigTemp, this.m_nCamNo, nIndex, (stCfgFileTour*)pRecord))
                {
                    this.tourDlg1.AddPattern(new string((sbyte*)pRecord));
                }
            }
            // A camera with no tours still shows one pattern, Tour 1 for index 0; it reaches the
            // configuration only when RefreshFromGUI calls EnsureTour.
            if (nTourCount == 0)
            {
                this.tourDlg1.AddPattern(DefaultTourName(0));
            }
            this.tourDlg1.SetPattern(this.m_nPatternNo);
            Module1.bny(this.m_pTourPresetList);
            this.tourDlg1.ClearTourPresetList();
            bool bIntermediateSteps = false;
            // The flag stays false when the current tour does not exist yet.
            if (Module1.ServerSystemGetTour(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, (stCfgFileTour*)pRecord))
            {
                bIntermediateSteps = *(int*)(pRecord + 256) != 0;
            }
            this.tourDlg1.SetIntermediateStepsCheck(bIntermediateSteps);
            // Steps go to bnw and to the page in the same order, so page row i matches entry i of
            // m_pTourPresetList; RefreshFromGUI relies on this.
            int nStepCount = Module1.ServerSystemGetTourPresetCount(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo);
            for (int nIndex = 0; nIndex < nStepCount; nIndex++)
            {
                if (Module1.ServerSystemGetTourPreset(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, nIndex, (stCfgFileTourPreset*)pRecord))
                {
                    Module1.bnw(this.m_pTourPresetList, pRecord);
                    this.tourDlg1.AddTourPreset(*(int*)pRecord);
                }
            }
            sbyte* pName = stackalloc sbyte[256];
            // The camera name is shown only when bav returns true; the fixed-camera state and PTZ
            // access come from the connection and the permission manager.
            if (Module1.bav(this.m_pLiveViewer, pName, 256))
            {
                this.tourDlg1.SetCameraName(new string(pName));
            }
            this.tourDlg1.SetAsFixedCamera(Module1.bbw(this.m_pSystemConnection, this.m_nCamNo) != 1);
            this.tourDlg1.EnablePtzAccess(Module1.CanControlPtz(this.m_pUserPermissionManager, this.m_nCamNo));
        }

        /// <summary>
        /// Numbers from one: index 0 gives Tour 1 and index 2 gives Tour 3.
        /// </summary>
        private static string DefaultTourName(int nTourNo)
        {
            return "Tour " + (nTourNo + 1).ToString();
        }

        /// <summary>
        /// Makes sure the camera has tours up to nTourNo, named by number.
        /// </summary>
        private unsafe void EnsureTour(int nTourNo)
        {
            byte* pTour = stackalloc byte[TOUR_SIZE];
            // The loop starts at the current count, so nothing is added when the tour already
            // exists; with 2 tours and nTourNo 4 it adds Tour 3, Tour 4 and Tour 5, in that order.
            for (int nCount = Module1.ServerSystemGetTourCount(this.m_pConfigTemp, this.m_nCamNo); nCount <= nTourNo; nCount++)
            {
                // Cleared on each pass so the new tour's flag is zero and its name is zero-ended.
                Module1.RecordClear(pTour, TOUR_SIZE);
                Module1.CopyAnsiString((sbyte*)pTour, 256u, DefaultTourName(nCount));
                Module1.ServerSystemAddTour(this.m_pConfigTemp, this.m_nCamNo, (stCfgFileTour*)pTour);
            }
        }

        /// <summary>
        /// The current tour's steps and flag go back to the configuration, while the dialog and
        /// the native list hold the same number of steps.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            int nCount = Module1.GetCount(this.m_pTourPresetList);
            // Differing counts mean the page and m_pTourPresetList are out of step; nothing is
            // written and the configuration keeps its previous tour.
            if (this.tourDlg1.GetTourPresetCount() != nCount)
            {
                return;
            }
            // The current tour must exist before its flag and steps can be written.
            EnsureTour(this.m_nPatternNo);
            byte* pRecord = stackalloc byte[TOUR_SIZE];
            // The stored record is read and only its flag is changed, so the name is kept.
            if (Module1.ServerSystemGetTour(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, (stCfgFileTour*)pRecord))
            {
                *(int*)(pRecord + 256) = this.tourDlg1.GetIntermediateStepsCheck() ? 1 : 0;
                Module1.ServerSystemReplaceTour(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, (stCfgFileTour*)pRecord);
            }
            // The steps are rebuilt. Each entry of m_pTourPresetList keeps its stored bytes except
            // the first int, which takes the preset number from the page row with the same index.
            Module1.ServerSystemClearTourPresets(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo);
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                if (Module1.bnz(this.m_pTourPresetList, nIndex, pRecord))
                {
                    *(int*)pRecord = this.tourDlg1.GetTourPresetNumber(nIndex);
                    Module1.ServerSystemAddTourPreset(this.m_pConfigTemp, this.m_nCamNo, this.m_nPatternNo, (stCfgFileTourPreset*)pRecord);
                }
            }
        }

        private unsafe void tourDlg1_PresetAdded(object sender, StringEventArgs e)
        {
            // A zeroed 32-byte step is added for each preset the page adds, keeping the list as
            // long as the page's rows; its preset number is filled in by RefreshFromGUI.
            byte* pRecord = stackalloc byte[TOUR_PRESET_SIZE];
            Module1.RecordClear(pRecord, TOUR_PRESET_SIZE);
            Module1.bnw(this.m_pTourPresetList, pRecord);
        }

        /// <summary>
        /// Runs the tour on the camera with the steps as the dialog shows them.
        /// </summary>
        private unsafe void tourDlg1_TourTest(object sender, EventArgs e)
        {
            // The test uses the page's steps rather than the configuration, so unsaved edits are
            // tried as well; the numbers go into m_pPresetNumberList in row order.
            Module1.bny(this.m_pPresetNumberList);
            int nCount = this.tourDlg1.GetTourPresetCount();
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                int nPresetNo = this.tourDlg1.GetTourPresetNumber(nIndex);
                Module1.bnw(this.m_pPresetNumberList, &nPresetNo);
            }
            // The word at offset 8 of the list header is taken as the address of the stored
            // numbers and passed to bdm together with the count and the flag.
            int* pPresetNoArray = (int*)*(int*)((nint)this.m_pPresetNumberList + 8);
            Module1.bdm(this.m_pSystemConnection, this.m_nCamNo, this.tourDlg1.GetIntermediateStepsCheck(), nCount, pPresetNoArray);
            // bdm is followed by state 1 on the test button; tourDlg1_ButtonPattern sets it back
            // to 0.
            this.tourDlg1.SetTestTourButtonState(1);
        }

        /// <summary>
        /// The tours are renamed, added, removed or reordered in the pattern editor; each keeps its
        /// steps.
        /// </summary>
        private unsafe void tourDlg1_ButtonPattern(object sender, EventArgs e)
        {
            // Any running test is stopped and the page's edits saved first, so the snapshot below
            // includes the current tour's changes.
            this.TourStopInternal();
            this.tourDlg1.SetTestTourButtonState(0);
            this.RefreshFromGUI();
            int nTourCount = Module1.ServerSystemGetTourCount(this.m_pConfigTemp, this.m_nCamNo);
            // Every tour and its steps are copied into managed arrays, because
            // ServerSystemClearTours below removes them from the configuration.
            byte[][] oTours = new byte[nTourCount][];
            byte[][][] oSteps = new byte[nTourCount][][];
            string[] sNames = new string[nTourCount];
            byte* pRecord = stackalloc byte[TOUR_SIZE];
            for (int nTour = 0; nTour < nTourCount; nTour++)
            {
                Module1.ServerSystemGetTour(this.m_pConfigTemp, this.m_nCamNo, nTour, (stCfgFileTour*)pRecord);
                oTours[nTour] = Module1.RecordToArray(pRecord, TOUR_SIZE);
                sNames[nTour] = new string((sbyte*)pRecord);
                int nStepCount = Module1.ServerSystemGetTourPresetCount(this.m_pConfigTemp, this.m_nCamNo, nTour);
                oSteps[nTour] = new byte[nStepCount][];
                for (int nStep = 0; nStep < nStepCount; nStep++)
                {
                    Module1.ServerSystemGetTourPreset(this.m_pConfigTemp, this.m_nCamNo, nTour, nStep, (stCfgFileTourPreset*)pRecord);
                    oSteps[nTour][nStep] = Module1.RecordToArray(pRecord, TOUR_PRESET_SIZE);
                }
            }
            PatternForm oForm = new PatternForm(sNames, new string(this.m_pInstalledPath), this.m_bEmbeddedMode);
            this.m_pSubForm = oForm;
            DialogResult nResult = oForm.ShowDialog(this);
            this.m_pSubForm = null;
            if (nResult == DialogResult.OK)
            {
                Module1.ServerSystemClearTours(this.m_pConfigTemp, this.m_nCamNo);
                for (int nTour = 0; nTour < oForm.m_sNames.Length; nTour++)
                {
                    // For each name in the new list, m_nOrigins gives the old index it came from,
                    // or a negative value for a new tour; a new tour starts from a cleared record
                    // with the flag off and no steps.
                    int nOrigin = oForm.m_nOrigins[nTour];
                    Module1.RecordClear(pRecord, TOUR_SIZE);
                    if (nOrigin >= 0)
                    {
                        Module1.RecordFromArray(oTours[nOrigin], pRecord);
                    }
                    // The editor's name overwrites the first 256 bytes, so a renamed tour keeps
                    // its flag.
                    Module1.CopyAnsiString((sbyte*)pRecord, 256u, oForm.m_sNames[nTour]);
                    Module1.ServerSystemAddTour(this.m_pConfigTemp, this.m_nCamNo, (stCfgFileTour*)pRecord);
                    // Steps are added under the new index nTour, so a moved tour takes its steps
                    // with it; for example, when old tour 2 becomes tour 0, its steps are added
                    // under 0.
                    for (int nStep = 0; nOrigin >= 0 && nStep < oSteps[nOrigin].Length; nStep++)
                    {
                        Module1.RecordFromArray(oSteps[nOrigin][nStep], pRecord);
                        Module1.ServerSystemAddTourPreset(this.m_pConfigTemp, this.m_nCamNo, nTour, (stCfgFileTourPreset*)pRecord);
                    }
                }
                // The current index is clamped into the new list: with 3 tours left and
                // m_nPatternNo 5 it becomes 2, and with no tours left it becomes 0.
                this.m_nPatternNo = Math.Max(0, Math.Min(this.m_nPatternNo, oForm.m_sNames.Length - 1));
            }
            oForm.Dispose();
            // The page is rebuilt from the configuration whether or not the editor returned OK.
            this.FillGUI();
        }
    }
}
