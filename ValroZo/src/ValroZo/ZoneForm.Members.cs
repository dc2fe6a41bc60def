/*
 * Moves zone data between the server configuration at m_pConfigTemp and the zone editor, which is
 * m_pZones plus the zoneDlg1 lists, and shows live video with the zones drawn over it. FillGUI
 * reads the current camera's data for the current zone type into the editor. RefreshFromGUI writes
 * the editor back; LeaveCamera, the motion-level handler and the pattern editor call it before
 * they change anything. The zones mutex guards m_pZones against the video thread, and m_hSemaphore
 * guards the shared frame that OnReceiveFrame writes and VideoThread copies.
 */
using System;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
    /// <summary>
    /// The ZoneForm members its other file calls. Zone types: 0 masking, 1 detection (priority),
    /// 2 transition, 3 all of them shown together, 4 dimension objects, 5 motion. Records:
    /// stCfgFileZonePattern (268 bytes: name, background priorities for person, vehicle and other
    /// at 256, 260, 264), stCfgFileMotionZonePattern (264: name, sensibility and motion level at
    /// 256 and 260), stCfgFileZone (288: name, zone, person, vehicle and other priorities at 256 to
    /// 268, call-preset flag at 272, preset at 276, duration at 280, crossing direction at 284),
    /// stCfgFileZonePoint (8: x and y in the 640x480 video window), stCfgFileDimensionObject (20: the
    /// rectangle x1, y1, x2, y2 and the object type).
    /// </summary>
    public partial class ZoneForm
    {
        /// <summary>
        /// The pattern buffer size is the larger of the two pattern records, so a single buffer can
        /// be passed as both record types.
        /// </summary>
        private const int ZONE_PATTERN_SIZE = 268;
        private const int MOTION_PATTERN_SIZE = 264;
        private const int ZONE_SIZE = 288;
        private const int DIMENSION_OBJECT_SIZE = 20;

        private unsafe int GetCamType()
        {
            return Module1.bbw(m_pSystemConnection, m_nCamNo);
        }

        private unsafe int GetLicenseType()
        {
            // The name this call writes is not used; the buffer only has to exist for it.
            sbyte* pName = stackalloc sbyte[256];
            int nCameraType = 0, nLicenseType = 0;
            Module1.ServerSystemGetCameraDetails(m_pConfigTemp, m_nCamNo, pName, 256, &nCameraType, &nLicenseType, 0);
            return nLicenseType;
        }

        /// <summary>
        /// The dialog numbers the types as BriveVan.ZoneTypes (3 dimension, 4 motion, 5 all); this
        /// form and the configuration functions as above (3 all, 4 dimension, 5 motion).
        /// </summary>
        private static int FormZoneType(int nDialogType)
        {
            // The two maps are each other's inverse: dialog 3 becomes form 4, and form 4 goes back
            // to dialog 3. Types 0, 1 and 2 pass through both unchanged.
            return nDialogType == 3 ? 4 : nDialogType == 4 ? 5 : nDialogType == 5 ? 3 : nDialogType;
        }

        private static int DialogZoneType(int nFormType)
        {
            return nFormType == 4 ? 3 : nFormType == 5 ? 4 : nFormType == 3 ? 5 : nFormType;
        }

        private static string DefaultPatternName(int nPatternNo)
        {
            // Numbers shown to the user start at 1, so pattern index 0 is named "Pattern 1".
            return "Pattern " + (nPatternNo + 1).ToString();
        }

        /// <summary>
        /// The pattern names of a zone type that has patterns (0, 1, 2 and 5).
        /// </summary>
        private unsafe string[] GetPatternNames(int nZoneType)
        {
            byte* pRecord = stackalloc byte[ZONE_PATTERN_SIZE];
            int nCount = Module1.CfgServerGetPatternCount(ref *m_pConfigTemp, nZoneType, m_nCamNo);
            string[] sNames = new string[nCount];
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                // The buffer is cleared before every read, so a pattern that the read does not
                // fill carries no name over from the previous one.
                Module1.RecordClear(pRecord, ZONE_PATTERN_SIZE);
                Module1.CfgServerGetPattern(ref *m_pConfigTemp, nZoneType, m_nCamNo, nIndex, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
                // The name is the zero-terminated ANSI string at the start of the record.
                sNames[nIndex] = new string((sbyte*)pRecord);
            }
            return sNames;
        }

        /// <summary>
        /// Makes sure the type has patterns up to nPatternNo, named by number.
        /// </summary>
        private unsafe void EnsurePattern(int nZoneType, int nPatternNo)
        {
            byte* pRecord = stackalloc byte[ZONE_PATTERN_SIZE];
            // Patterns are added from the current count up to and including nPatternNo. With 1
            // pattern and nPatternNo 2, "Pattern 2" and "Pattern 3" are added; if the index
            // already exists, nothing is added.
            for (int nCount = Module1.CfgServerGetPatternCount(ref *m_pConfigTemp, nZoneType, m_nCamNo); nCount <= nPatternNo; nCount++)
            {
                Module1.RecordClear(pRecord, ZONE_PATTERN_SIZE);
                Module1.CopyAnsiString((sbyte*)pRecord, 256u, DefaultPatternName(nCount));
                // New motion patterns start with sensibility 3 and motion level 3. Patterns of the
                // other types get only the name, and every other field stays zero.
                if (nZoneType == 5)
                {
                    *(int*)(pRecord + 256) = 3;
                    *(int*)(pRecord + 260) = 3;
                }
                Module1.CfgServerAddPattern(ref *m_pConfigTemp, nZoneType, m_nCamNo, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
            }
        }

        /// <summary>
        /// The closed zones of one pattern go into the zone editor; with bFillList the dialog's
        /// zone list gets their names and priorities too.
        /// </summary>
        private unsafe void LoadZones(int nZoneType, int nPatternNo, bool bFillList)
        {
            int nCamType = GetCamType();
            int nLicenseType = GetLicenseType();
            byte* pZone = stackalloc byte[ZONE_SIZE];
            // Zone reads use both the camera type and the license type, while point reads use only
            // the camera type.
            int nCount = Module1.CfgServerGetZoneCount(ref *m_pConfigTemp, nZoneType, m_nCamNo, nCamType, nLicenseType, nPatternNo, 0);
            for (int nZone = 0; nZone < nCount; nZone++)
            {
                Module1.RecordClear(pZone, ZONE_SIZE);
                // A zone that the configuration cannot return is skipped, so the editor and the
                // list hold only the zones that could be read.
                if (!Module1.CfgServerGetZone(ref *m_pConfigTemp, nZoneType, m_nCamNo, nPatternNo, nCamType, nLicenseType, nZone, ref *(stCfgFileZone*)pZone, 0))
                {
                    continue;
                }
                // The count returned here bounds the point reads below, and each read fills one x,
                // y pair.
                int nPoints = Module1.ayv(m_pConfigTemp, nZoneType, m_nCamNo, nPatternNo, nCamType, nZone);
                int[] nX = new int[nPoints], nY = new int[nPoints];
                int* pPoint = stackalloc int[2];
                for (int nPoint = 0; nPoint < nPoints; nPoint++)
                {
                    Module1.ayw(m_pConfigTemp, nZoneType, m_nCamNo, nPatternNo, nCamType, nZone, nPoint, (stCfgFileZonePoint*)pPoint);
                    nX[nPoint] = pPoint[0];
                    nY[nPoint] = pPoint[1];
                }
                // Every loaded zone enters the editor closed, with the crossing direction from
                // offset 284 as its last value.
                Module1.ZonesAdd(m_pZones, nX, nY, true, *(int*)(pZone + 284));
                if (bFillList)
                {
                    int* pValues = (int*)(pZone + 256);
                    // The seven ints from offset 256 are the zone, person, vehicle and other
                    // priorities, then the call-preset flag, the preset and the duration.
                    zoneDlg1.AddZone(new string((sbyte*)pZone), pValues[0], pValues[1], pValues[2], pValues[3], pValues[4] != 0, pValues[5], pValues[6]);
                }
            }
        }

        private unsafe void FillGUI()
        {
            // The zones mutex is held for the whole fill, so the video thread never draws a
            // half-built zone list. If the wait fails, nothing is changed.
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) != 0)
            {
                return;
            }
            if (m_pZones == null)
            {
                // The zone list is made on first use and kept until the form closes.
                m_pZones = Module1.ZonesCreate();
            }
            int nCamType = GetCamType();
            // Only camera type 1 gets the PTZ controls.
            bool bPtz = nCamType == 1;
            zoneDlg1.EnablePtzControls(bPtz, bPtz, bPtz);
            zoneDlg1.ClearPresetList();
            byte* pRecord = stackalloc byte[0x120];
            // Preset names feed each zone's preset choice, and a preset that cannot be read is
            // left out.
            int nPresetCount = Module1.ServerSystemGetPresetCount(m_pConfigTemp, m_nCamNo);
            for (int nIndex = 0; nIndex < nPresetCount; nIndex++)
            {
                if (Module1.ServerSystemGetPreset(m_pConfigTemp, m_nCamNo, nIndex, (stCfgFilePreset*)pRecord))
                {
                    zoneDlg1.AddPreset(new string((sbyte*)pRecord));
                }
            }
            Module1.cbj(m_pZones);
            zoneDlg1.ClearZoneList();
            if (m_nZoneType == 3)
            {
                // In the all view, types 0, 1, 2 and 5 each fill their own pattern list, keyed by
                // dialog type, and start on pattern 0. A type without patterns still shows
                // "Pattern 1".
                foreach (int nType in new int[] { 0, 1, 2, 5 })
                {
                    zoneDlg1.ClearPatternList(DialogZoneType(nType));
                    string[] sNames = GetPatternNames(nType);
                    foreach (string sName in sNames)
                    {
                        zoneDlg1.AddPattern(sName, DialogZoneType(nType));
                    }
                    if (sNames.Length == 0)
                    {
                        zoneDlg1.AddPattern(DefaultPatternName(0), DialogZoneType(nType));
                    }
                    zoneDlg1.SetPattern(0, DialogZoneType(nType));
                }
                // Zones are then loaded for the selected patterns, which were all just set to 0.
                AllZonesLoadSelectedPatterns();
            }
            else if (m_nZoneType == 4)
            {
                int nDimensionType = GetDimensionType(nCamType, GetLicenseType(), 0);
                int nMode = 0;
                Module1.ayy(m_pConfigTemp, m_nCamNo, nDimensionType, &nMode);
                // The mode read from the configuration is kept in m_nDimensionZoneMode as well as
                // shown in the dialog.
                zoneDlg1.SetDimensionZonesMode(nMode != 0);
                m_nDimensionZoneMode = nMode;
                zoneDlg1.SetCheckDetectObstructions(Module1.aza(m_pConfigTemp, m_nCamNo));
                int nCount = Module1.aze(m_pConfigTemp, m_nCamNo, nDimensionType);
                int* pObject = stackalloc int[5];
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    if (Module1.azf(m_pConfigTemp, m_nCamNo, nDimensionType, nIndex, (stCfgFileDimensionObject*)pObject))
                    {
                        // Each stored rectangle becomes a closed four-corner zone, with the object
                        // type as the zone's last value. For example, x1 50, y1 40, x2 200, y2 120
                        // give the corners (50,40), (200,40), (200,120), (50,120).
                        Module1.ZonesAdd(m_pZones, new int[] { pObject[0], pObject[2], pObject[2], pObject[0] }, new int[] { pObject[1], pObject[1], pObject[3], pObject[3] }, true, pObject[4]);
                        zoneDlg1.AddZone();
                    }
                }
            }
            else
            {
                zoneDlg1.ClearPatternList();
                string[] sNames = GetPatternNames(m_nZoneType);
                foreach (string sName in sNames)
                {
                    zoneDlg1.AddPattern(sName);
                }
                if (sNames.Length == 0)
                {
                    zoneDlg1.AddPattern(DefaultPatternName(0));
                }
                // m_nPatternNo selects the pattern whose settings and zones are shown.
                zoneDlg1.SetPattern(m_nPatternNo);
                Module1.RecordClear(pRecord, ZONE_PATTERN_SIZE);
                // Pattern settings are shown only if this read succeeds; otherwise the dialog
                // keeps what it had.
                bool bPattern = Module1.CfgServerGetPattern(ref *m_pConfigTemp, m_nZoneType, m_nCamNo, m_nPatternNo, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
                if (m_nZoneType == 5)
                {
                    if (bPattern)
                    {
                        zoneDlg1.SetMotionDetectionLevels(*(int*)(pRecord + 256), *(int*)(pRecord + 260));
                    }
                }
                else
                {
                    // Background priorities exist only for detection zones, which are type 1.
                    if (m_nZoneType == 1 && bPattern)
                    {
                        zoneDlg1.SetBkgPriorityPerson(*(int*)(pRecord + 256));
                        zoneDlg1.SetBkgPriorityVehicule(*(int*)(pRecord + 260));
                        zoneDlg1.SetBkgPriorityOther(*(int*)(pRecord + 264));
                    }
                    // Motion patterns have settings but no zones, so this branch loads zones only
                    // for types 0, 1 and 2.
                    LoadZones(m_nZoneType, m_nPatternNo, true);
                }
            }
            SwitchEditingMode();
            Module1.ReleaseMutex(*(int*)m_pZonesMutex);
        }

        /// <summary>
        /// The "all" view shows the zones of each type's selected pattern, read only.
        /// </summary>
        private unsafe void AllZonesLoadSelectedPatterns()
        {
            // Before the first FillGUI there is no zone list to load into.
            if (m_pZones == null)
            {
                return;
            }
            Module1.cbj(m_pZones);
            // Motion type 5 is listed in the all view, but its zones are not drawn.
            foreach (int nType in new int[] { 0, 1, 2 })
            {
                // A negative selection from the dialog is read as pattern 0.
                LoadZones(nType, Math.Max(0, zoneDlg1.GetPattern(nType)), false);
            }
        }

        private unsafe void RefreshFromGUI()
        {
            // Without a zone list there is nothing to write. The mutex keeps the video thread out
            // while the list is read.
            if (m_pZones == null || Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) != 0)
            {
                return;
            }
            int nCamType = GetCamType();
            int nLicenseType = GetLicenseType();
            byte* pRecord = stackalloc byte[ZONE_SIZE];
            int nZones = *(int*)((byte*)m_pZones + 0x3c);
            if (m_nZoneType == 4)
            {
                int nDimensionType = GetDimensionType(nCamType, nLicenseType, 0);
                // Dimension settings are written back in full: the mode, the obstruction check,
                // and then one object per zone.
                Module1.ayz(m_pConfigTemp, m_nCamNo, nDimensionType, zoneDlg1.GetDimensionZonesMode() ? 1 : 0);
                Module1.azb(m_pConfigTemp, m_nCamNo, zoneDlg1.GetCheckDetectObstructions());
                Module1.azc(m_pConfigTemp, m_nCamNo, nDimensionType);
                for (int nZone = 0; nZone < nZones; nZone++)
                {
                    int[] nX, nY;
                    bool bClosed;
                    int nObjectType;
                    if (Module1.ZonesGet(m_pZones, nZone, out nX, out nY, out bClosed, out nObjectType) && nX.Length >= 2)
                    {
                        int* pObject = (int*)pRecord;
                        // On a four-point zone, the corners at index 0 and 2 are opposite, and min
                        // and max put them in order. For example, corners (200,120) and (50,40)
                        // are stored as x1 50, y1 40, x2 200, y2 120.
                        pObject[0] = Math.Min(nX[0], nX[2 % nX.Length]);
                        pObject[1] = Math.Min(nY[0], nY[2 % nY.Length]);
                        pObject[2] = Math.Max(nX[0], nX[2 % nX.Length]);
                        pObject[3] = Math.Max(nY[0], nY[2 % nY.Length]);
                        pObject[4] = nObjectType;
                        Module1.azd(m_pConfigTemp, m_nCamNo, nDimensionType, (stCfgFileDimensionObject*)pRecord);
                    }
                }
            }
            else if (m_nZoneType == 5)
            {
                // The pattern is created first if needed, so the read below finds it. The record
                // keeps every field except the two levels.
                EnsurePattern(5, m_nPatternNo);
                if (Module1.azj(m_pConfigTemp, m_nCamNo, m_nPatternNo, (stCfgFileMotionZonePattern*)pRecord))
                {
                    int nSensibility = 0, nMotionLevel = 0;
                    zoneDlg1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
                    *(int*)(pRecord + 256) = nSensibility;
                    *(int*)(pRecord + 260) = nMotionLevel;
                    Module1.azk(m_pConfigTemp, m_nCamNo, m_nPatternNo, (stCfgFileMotionZonePattern*)pRecord);
                }
            }
            else if (m_nZoneType != 3)
            {
                // In the all view, type 3, nothing is written. For the other types, the current
                // pattern is created if it is missing, before its zones are replaced.
                EnsurePattern(m_nZoneType, m_nPatternNo);
                if (m_nZoneType == 1 && Module1.CfgServerGetPattern(ref *m_pConfigTemp, 1, m_nCamNo, m_nPatternNo, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord))
                {
                    *(int*)(pRecord + 256) = zoneDlg1.GetBkgPriorityPerson();
                    *(int*)(pRecord + 260) = zoneDlg1.GetBkgPriorityVehicule();
                    *(int*)(pRecord + 264) = zoneDlg1.GetBkgPriorityOther();
                    // Only the three background priorities of the stored detection pattern change;
                    // its name stays the same.
                    Module1.CfgServerReplacePriorityPattern(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileZonePattern*)pRecord);
                }
                // All zones of this pattern are removed and rebuilt from the editor, so a zone
                // deleted in the editor also disappears from the configuration.
                Module1.CfgServerClearZones(ref *m_pConfigTemp, m_nZoneType, m_nCamNo, nCamType, nLicenseType, m_nPatternNo, 0);
                // nSaved counts the zones actually added and is the index their points go to. If
                // editor zone 0 is still open and zone 1 is closed, zone 1 is saved as zone 0 and
                // its points go there.
                int nSaved = 0;
                for (int nZone = 0; nZone < nZones; nZone++)
                {
                    int[] nX, nY;
                    bool bClosed;
                    int nArrow;
                    // Only closed zones are kept; one still being drawn is dropped.
                    if (!Module1.ZonesGet(m_pZones, nZone, out nX, out nY, out bClosed, out nArrow) || !bClosed)
                    {
                        continue;
                    }
                    Module1.RecordClear(pRecord, ZONE_SIZE);
                    // The name starts as "Pattern n" by editor index and is then passed to
                    // GetZoneName by reference.
                    string sName = DefaultPatternName(nZone);
                    zoneDlg1.GetZoneName(nZone, ref sName);
                    Module1.CopyAnsiString((sbyte*)pRecord, 256u, sName);
                    int* pValues = (int*)(pRecord + 256);
                    pValues[0] = zoneDlg1.GetPriorityZone(nZone);
                    pValues[1] = zoneDlg1.GetPriorityPerson(nZone);
                    pValues[2] = zoneDlg1.GetPriorityVehicule(nZone);
                    pValues[3] = zoneDlg1.GetPriorityOther(nZone);
                    pValues[4] = zoneDlg1.GetCallPreset(nZone) ? 1 : 0;
                    pValues[5] = zoneDlg1.GetPresetNo(nZone);
                    pValues[6] = zoneDlg1.GetDuring(nZone);
                    // The last value the editor holds for the zone is stored as the crossing
                    // direction at offset 284.
                    pValues[7] = nArrow;
                    if (!Module1.CfgServerAddZone(ref *m_pConfigTemp, m_nZoneType, m_nCamNo, m_nPatternNo, nCamType, nLicenseType, ref *(stCfgFileZone*)pRecord, 0))
                    {
                        // A zone the configuration refuses gets no points and does not advance
                        // nSaved.
                        continue;
                    }
                    int* pPoint = stackalloc int[2];
                    for (int nPoint = 0; nPoint < nX.Length; nPoint++)
                    {
                        pPoint[0] = nX[nPoint];
                        pPoint[1] = nY[nPoint];
                        Module1.CfgServerAddPoint(ref *m_pConfigTemp, m_nZoneType, m_nCamNo, m_nPatternNo, nCamType, nSaved, ref *(stCfgFileZonePoint*)pPoint);
                    }
                    nSaved++;
                }
            }
            Module1.ReleaseMutex(*(int*)m_pZonesMutex);
        }

        private unsafe void LeaveCamera(bool bKeepData)
        {
            // m_bOpened goes false first, so the video thread stops drawing before the display is
            // torn down.
            m_bOpened = false;
            Module1.bat(m_pLiveViewer);
            // With bKeepData, the editor's changes are written back to the configuration. Closing
            // passes false, so those changes are dropped.
            if (bKeepData)
            {
                RefreshFromGUI();
            }
            DisplayWindowPaintAllBlack();
            if (m_pVideoDisplaySystem != null)
            {
                Module1.bae(m_pVideoDisplaySystem);
            }
        }

        /// <summary>
        /// Keeps a copy of the last frame for the video thread, which draws the zones over it.
        /// </summary>
        protected override unsafe void OnReceiveFrame(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, CVstObjectList* pVstObjectList, bool bYv12)
        {
            // Frames with an error or no buffer are dropped. The semaphore keeps the shared frame,
            // its size and its dimensions consistent with VideoThread's copy.
            if (nFrameErrorNo != 0 || pBuffer == null || Module1.WaitForSingleObject(m_hSemaphore, 4294967295u) != 0)
            {
                return;
            }
            // YV12 takes 1.5 bytes per pixel and the other format 3, so 640x480 gives 460800 or
            // 921600 bytes.
            int nSize = bYv12 ? nWidth * nHeight * 3 / 2 : nWidth * nHeight * 3;
            // The shared buffer is replaced only when the frame size changes;
            // m_nCurrentFrameBufSize holds the size it was made for.
            if (m_nCurrentFrameBufSize != nSize)
            {
                if (m_pCurrentFrame != null)
                {
                    Module1.cgy(Module1.cgw(20000000u, false), m_pCurrentFrame);
                }
                m_pCurrentFrame = (byte*)Module1.cgx(Module1.cgw(20000000u, false), nSize);
                m_nCurrentFrameBufSize = nSize;
            }
            Buffer.MemoryCopy(pBuffer, m_pCurrentFrame, nSize, nSize);
            m_nCurrentWidth = nWidth;
            m_nCurrentHeight = nHeight;
            Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
        }

        /// <summary>
        /// Ten times a second, the last frame with the zones drawn over it goes to the video window.
        /// </summary>
        private unsafe void VideoThread(object oForm)
        {
            // The thread works on its own copy, pFrame, so it draws the zones without holding the
            // semaphore and without changing the shared frame.
            byte* pFrame = null;
            int nFrameSize = 0;
            while (!m_bThreadStop)
            {
                int nWidth = 0, nHeight = 0, nSize = 0;
                if (Module1.WaitForSingleObject(m_hSemaphore, 4294967295u) == 0)
                {
                    // Width and height stay 0 when no frame has arrived yet, which skips the
                    // drawing below.
                    nSize = m_nCurrentFrameBufSize;
                    if (m_pCurrentFrame != null && nSize > 0)
                    {
                        if (nFrameSize != nSize)
                        {
                            if (pFrame != null)
                            {
                                Module1.cgy(Module1.cgw(20000000u, false), pFrame);
                            }
                            pFrame = (byte*)Module1.cgx(Module1.cgw(20000000u, false), nSize);
                            nFrameSize = nSize;
                        }
                        Buffer.MemoryCopy(m_pCurrentFrame, pFrame, nSize, nSize);
                        nWidth = m_nCurrentWidth;
                        nHeight = m_nCurrentHeight;
                    }
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                // Drawing needs the zones mutex. A frame is displayed only while a camera is open
                // and a display system exists.
                if (m_bOpened && nWidth > 0 && m_pVideoDisplaySystem != null && Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
                {
                    // Only the buffer size is shared, so the format is told apart by size alone:
                    // at 640x480, 460800 bytes means YV12.
                    bool bYv12 = nSize == nWidth * nHeight * 3 / 2;
                    if (m_pZones != null)
                    {
                        Module1.ZonesDraw(m_pZones, pFrame, nWidth, nHeight, bYv12);
                    }
                    Module1.ReleaseMutex(*(int*)m_pZonesMutex);
                    if (bYv12)
                    {
                        // The frame goes to the 640x480 video window, and YV12 and three-byte
                        // frames use different display calls.
                        Module1.azz(m_pVideoDisplaySystem, pFrame, nWidth, nHeight, 0, 0, 640, 480, (uint)nWidth, (uint)nHeight, 100u);
                    }
                    else
                    {
                        Module1.bac(m_pVideoDisplaySystem, pFrame, nWidth, nHeight, 0, 0, 640, 480, (uint)nWidth, (uint)nHeight, 100u);
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            // The private copy belongs to this thread and is released when the thread ends.
            if (pFrame != null)
            {
                Module1.cgy(Module1.cgw(20000000u, false), pFrame);
            }
        }

        private unsafe void ZoneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();
            // The first request is posted again so the live image stops after this handler.
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            // On the second pass, the video thread is stopped and joined before the display
            // system, the zones and the frame it uses are freed.
            m_bThreadStop = true;
            if (m_pVideoThread != null)
            {
                m_pVideoThread.Join();
                m_pVideoThread = null;
            }
            StopUpdating();
            LeaveCamera(false);
            DisplayWindowRemoveAll();
            if (m_pVideoDisplaySystem != null)
            {
                if (m_pVideoDisplaySystem->__fieldvar2__ != 0)
                {
                    Module1.VVDSDelete(m_pVideoDisplaySystem->__fieldvar1__);
                }
                Module1.delete(m_pVideoDisplaySystem);
                m_pVideoDisplaySystem = null;
            }
            // The zones are destroyed under the mutex, the same way every other user takes them.
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                if (m_pZones != null)
                {
                    Module1.ZonesDestroy(m_pZones);
                    m_pZones = null;
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
            if (m_pCurrentFrame != null)
            {
                Module1.cgy(Module1.cgw(20000000u, false), m_pCurrentFrame);
                m_pCurrentFrame = null;
                m_nCurrentFrameBufSize = 0;
            }
            Cleanup();
        }

        private void zoneDlg1_MotionLevelsChanged(object sender, SimpleEventArgs e)
        {
            // Motion levels are written back at once, and only on the motion page.
            if (m_nZoneType == 5)
            {
                RefreshFromGUI();
            }
        }

        private unsafe void zoneDlg1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            Module1.bbh(m_pLiveViewer, 5, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
        }

        private unsafe void zoneDlg1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            // The right click is sent as a one-pixel rectangle at the clicked point, in the same
            // form as a drawn selection.
            Module1.bbh(m_pLiveViewer, 3, e.nX1, e.nY1, e.nX1 + 1, e.nY1 + 1, e.nWidth, e.nHeight);
        }

        /// <summary>
        /// The patterns of the current type are renamed, added, removed or reordered in the pattern
        /// editor; each keeps its settings and zones.
        /// </summary>
        private unsafe void zoneDlg1_ButtonPattern(object sender, EventArgs e)
        {
            // The all and dimension views have no pattern editor. Editor changes are written back
            // first, so the snapshot below includes them.
            if (m_nZoneType == 3 || m_nZoneType == 4)
            {
                return;
            }
            RefreshFromGUI();
            int nType = m_nZoneType;
            int nCamType = GetCamType();
            int nLicenseType = GetLicenseType();
            byte* pRecord = stackalloc byte[ZONE_SIZE];
            int* pPoint = stackalloc int[2];
            string[] sNames = GetPatternNames(nType);
            int nCount = sNames.Length;
            // Every pattern, zone record and point list of this type is copied into managed
            // arrays, because on OK the type's patterns and zones are cleared and rebuilt from
            // these copies.
            byte[][] oPatterns = new byte[nCount][];
            byte[][][] oZones = new byte[nCount][][];
            int[][][] oPoints = new int[nCount][][];
            for (int nPattern = 0; nPattern < nCount; nPattern++)
            {
                Module1.CfgServerGetPattern(ref *m_pConfigTemp, nType, m_nCamNo, nPattern, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
                oPatterns[nPattern] = Module1.RecordToArray(pRecord, ZONE_PATTERN_SIZE);
                int nZones = Module1.CfgServerGetZoneCount(ref *m_pConfigTemp, nType, m_nCamNo, nCamType, nLicenseType, nPattern, 0);
                oZones[nPattern] = new byte[nZones][];
                oPoints[nPattern] = new int[nZones][];
                for (int nZone = 0; nZone < nZones; nZone++)
                {
                    Module1.CfgServerGetZone(ref *m_pConfigTemp, nType, m_nCamNo, nPattern, nCamType, nLicenseType, nZone, ref *(stCfgFileZone*)pRecord, 0);
                    oZones[nPattern][nZone] = Module1.RecordToArray(pRecord, ZONE_SIZE);
                    int nPoints = Module1.ayv(m_pConfigTemp, nType, m_nCamNo, nPattern, nCamType, nZone);
                    // Points are stored flat as x, y pairs, so a zone with 3 points takes 6 ints.
                    oPoints[nPattern][nZone] = new int[nPoints * 2];
                    for (int nPoint = 0; nPoint < nPoints; nPoint++)
                    {
                        Module1.ayw(m_pConfigTemp, nType, m_nCamNo, nPattern, nCamType, nZone, nPoint, (stCfgFileZonePoint*)pPoint);
                        oPoints[nPattern][nZone][nPoint * 2] = pPoint[0];
                        oPoints[nPattern][nZone][nPoint * 2 + 1] = pPoint[1];
                    }
                }
            }
            PatternForm oForm = new PatternForm(sNames, new string(m_pInstalledPath), m_bEmbeddedMode);
            m_pSubForm = oForm;
            DialogResult nResult = oForm.ShowDialog(this);
            m_pSubForm = null;
            // On Cancel the configuration stays as RefreshFromGUI wrote it.
            if (nResult == DialogResult.OK)
            {
                for (int nPattern = 0; nPattern < nCount; nPattern++)
                {
                    // Zones are cleared for each old pattern index before the patterns themselves
                    // are cleared.
                    Module1.CfgServerClearZones(ref *m_pConfigTemp, nType, m_nCamNo, nCamType, nLicenseType, nPattern, 0);
                }
                Module1.CfgServerClearPatterns(ref *m_pConfigTemp, nType, m_nCamNo);
                for (int nPattern = 0; nPattern < oForm.m_sNames.Length; nPattern++)
                {
                    // m_nOrigins maps each new position to its old pattern index, or to a negative
                    // value for a pattern added in the editor. An added pattern starts empty,
                    // apart from the motion defaults 3 and 3.
                    int nOrigin = oForm.m_nOrigins[nPattern];
                    Module1.RecordClear(pRecord, ZONE_PATTERN_SIZE);
                    if (nOrigin >= 0)
                    {
                        Module1.RecordFromArray(oPatterns[nOrigin], pRecord);
                    }
                    else if (nType == 5)
                    {
                        *(int*)(pRecord + 256) = 3;
                        *(int*)(pRecord + 260) = 3;
                    }
                    // The editor's name always overwrites the copied one.
                    Module1.CopyAnsiString((sbyte*)pRecord, 256u, oForm.m_sNames[nPattern]);
                    Module1.CfgServerAddPattern(ref *m_pConfigTemp, nType, m_nCamNo, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
                    // Copied zones go under the new index nPattern, and their points under each
                    // zone's index within it. A new pattern gets no zones.
                    for (int nZone = 0; nOrigin >= 0 && nZone < oZones[nOrigin].Length; nZone++)
                    {
                        Module1.RecordFromArray(oZones[nOrigin][nZone], pRecord);
                        Module1.CfgServerAddZone(ref *m_pConfigTemp, nType, m_nCamNo, nPattern, nCamType, nLicenseType, ref *(stCfgFileZone*)pRecord, 0);
                        int[] nXY = oPoints[nOrigin][nZone];
                        for (int nPoint = 0; nPoint < nXY.Length / 2; nPoint++)
                        {
                            pPoint[0] = nXY[nPoint * 2];
                            pPoint[1] = nXY[nPoint * 2 + 1];
                            Module1.CfgServerAddPoint(ref *m_pConfigTemp, nType, m_nCamNo, nPattern, nCamType, nZone, ref *(stCfgFileZonePoint*)pPoint);
                        }
                    }
                }
                // The selected pattern is kept in range: with 4 selected and 3 patterns left, it
                // becomes 2; with no patterns left, it becomes 0.
                m_nPatternNo = Math.Max(0, Math.Min(m_nPatternNo, oForm.m_sNames.Length - 1));
            }
            // The editor is disposed whichever button closed it, and FillGUI then reloads the
            // lists.
            oForm.Dispose();
            FillGUI();
        }
    }
}
