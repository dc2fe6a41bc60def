/*
 * Gives the native helper calls the class and method names the forms use. Each method forwards in
 * one line to a Module1 function, with its arguments in the same order. Several classes expose the
 * same Module1 function under different names. Module1.ati, for example, appears as LoadCaption,
 * ReadIniString, ReadCaption, ReadPrivateProfileStringEx, GetPrivateProfileString and
 * LoadIniString, so a change to a Module1 signature must be carried into every forwarder. Pointers
 * pass through untouched, and apart from ClearUserPermissions these wrappers hold no state and add
 * no logic.
 */
using System.Windows.Forms;

/// <summary>
/// The names the forms call the native helpers by, each reaching the Module1 function it names.
/// </summary>
internal static unsafe class sVstDialogSystem
{
    /// <summary>
    /// Forwarded unchanged to Module1.strcpy_s, the same as ZipLib.strcpy_s.
    /// </summary>
    internal static int strcpy_s(sbyte* pDest, uint nSize, sbyte* pSource) => Module1.strcpy_s(pDest, nSize, pSource);
    /// <summary>
    /// The connection arguments go to Module1.bbr in the same order. Connect, Disconnect and
    /// GetServerInfo forward in the same way to bbs, bbt and bcc on the same wrapper pointer.
    /// </summary>
    internal static void SetConnectionParameters(CVstSystemConnectionWrapper* b, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, bool bLogConnectEvent, bool bReceiveNotifications) => Module1.bbr(b, nNetworkType, pAddress, nPort, pUsername, pPassword, bLogConnectEvent, bReceiveNotifications);
    internal static int Connect(CVstSystemConnectionWrapper* b) => Module1.bbs(b);
    internal static void Disconnect(CVstSystemConnectionWrapper* b) => Module1.bbt(b);
    internal static int GetServerInfo(CVstSystemConnectionWrapper* b, stServerInfo* pServerInfo) => Module1.bcc(b, pServerInfo);
    /// <summary>
    /// RequestConfigAccess and ForceConfigAccess take the same wizard flag and reach bco and bcp;
    /// ReleaseConfigAccess reaches bcq.
    /// </summary>
    internal static int RequestConfigAccess(CVstSystemConnectionWrapper* b, bool bWizardMode) => Module1.bco(b, bWizardMode);
    internal static int ForceConfigAccess(CVstSystemConnectionWrapper* b, bool bWizardMode) => Module1.bcp(b, bWizardMode);
    internal static int ReleaseConfigAccess(CVstSystemConnectionWrapper* b) => Module1.bcq(b);
    internal static int ReceiveConfig(CVstSystemConnectionWrapper* b) => Module1.bcr(b);
    internal static int DeleteFileA(sbyte* pFileName) => Module1.DeleteFileA(pFileName);
    /// <summary>
    /// This is the only wrapper with logic of its own. It sets the global permission to 0, then for
    /// each camera number 0 to 31 sets the camera permission to 0 and disables the camera. That is
    /// the same 32-camera range that bpj searches.
    /// </summary>
    internal static void ClearUserPermissions(CUserPermissionManager* b) { Module1.SetGlobalPermission(b, 0); for (int nCamNo = 0; nCamNo < 32; nCamNo++) { Module1.SetCameraPermission(b, nCamNo, 0); Module1.SetCameraEnabled(b, nCamNo, false); } }
    /// <summary>
    /// ClearConfig and ZipLib.ConfigServerSystemInitialize both reach ServerSystemClear.
    /// </summary>
    internal static void ClearConfig(CConfigServerSystem* b) => Module1.ServerSystemClear(b);
    internal static uint GetTimeZoneInformation(_TIME_ZONE_INFORMATION* p) => Module1.GetTimeZoneInformation(p);
    /// <summary>
    /// Module1.ati reads sKey from sSection of the file sFile in sDir into sReturn, or returns
    /// sDefault when it is missing. Here sReturn comes first; CaptionReader puts it last.
    /// </summary>
    internal static void LoadCaption(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
}

/// <summary>
/// Calls for the live viewer, the display list, permissions and frame drawing. LiveViewerConnect,
/// LiveViewerStart and LiveViewerStop reach the same Module1 functions as their copies in Native
/// and DorrezoLive.
/// </summary>
internal static unsafe class NativeMethods
{
    internal static void LiveViewerSetWizardMode(CVstLiveViewer* b, bool bWizardMode) => Module1.baq(b, bWizardMode);
    internal static void LiveViewerConnect(CVstLiveViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword) => Module1.bao(b, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
    internal static int LiveViewerStart(CVstLiveViewer* b) => Module1.bar(b);
    internal static void LiveViewerStop(CVstLiveViewer* b) => Module1.bat(b);
    internal static bool LiveViewerIsUnidirPtz(CVstLiveViewer* b) => Module1.baw(b);
    internal static void LiveViewerJoystickMove(CVstLiveViewer* b, int nPan, int nTilt, int nZoom) => Module1.bbb(b, nPan, nTilt, nZoom);
    internal static void LiveViewerJoystickStop(CVstLiveViewer* b) => Module1.bbc(b);
    /// <summary>
    /// The track type, the two points and the image size reach Module1.bbh unchanged; nothing is
    /// scaled here.
    /// </summary>
    internal static void LiveViewerMousePtz(CVstLiveViewer* b, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight) => Module1.bbh(b, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
    internal static int SystemConnectionGetCameraType(CVstSystemConnectionWrapper* b, int nCamNo) => Module1.bbw(b, nCamNo);
    /// <summary>
    /// The display list functions need a list built by DisplayWindowListConstruct. Add, Remove and
    /// RemoveAll each take the list's semaphore, and Add creates a display inside hWnd sized to its
    /// client area.
    /// </summary>
    internal static void DisplayWindowListAdd(CDisplayWindowList* b, HWND__* hWnd, bool bEnableTextOverlay) => Module1.DisplayWindowListAdd(b, hWnd, bEnableTextOverlay);
    internal static void DisplayWindowListRemove(CDisplayWindowList* b, HWND__* hWnd) => Module1.DisplayWindowListRemove(b, hWnd);
    internal static void DisplayWindowListRemoveAll(CDisplayWindowList* b) => Module1.DisplayWindowListRemoveAll(b);
    internal static void DisplayWindowListPaintAllBlack(CDisplayWindowList* b) => Module1.ClearDisplayWindows(b);
    /// <summary>
    /// The objects are copied into the list's own buffer, so the caller's array may be reused once
    /// the call returns.
    /// </summary>
    internal static void VstObjectListSet(CVstObjectList* b, stObjectElement* pObjectArray, int nObjectCount) => Module1.VstObjectListSet(b, pObjectArray, nObjectCount);
    /// <summary>
    /// These names differ from Module1's: IsCameraAvailable reaches IsCameraEnabled,
    /// CanConfigureCamera reaches CanControlPtz and GetValidCamera reaches FindPtzCamera.
    /// </summary>
    internal static bool UserPermissionIsCameraAvailable(CUserPermissionManager* b, int nCamNo) => Module1.IsCameraEnabled(b, nCamNo);
    internal static bool UserPermissionCanConfigureCamera(CUserPermissionManager* b, int nCamNo) => Module1.CanControlPtz(b, nCamNo);
    internal static int UserPermissionGetValidCamera(CUserPermissionManager* b, int nCamNo) => Module1.FindPtzCamera(b, nCamNo);
    internal static bool JoystickInit(CVstJoystickWrapper* b, HWND__* hWnd) => Module1.bai(b, hWnd);
    internal static uint GetTickCount() => Module1.GetTickCount();
    internal static int rand() => Module1.rand();
    internal static void ReadIniString(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
    /// <summary>
    /// The frame pointer, its size, two points and a type pass unchanged to the imported function
    /// of the same name. The double variant below works the same way.
    /// </summary>
    internal static void DrawThinObjectInRGB24(byte* pFrame, int nWidth, int nHeight, int nX1, int nY1, int nX2, int nY2, int nType) => Module1.DrawThinObjectInRGB24(pFrame, nWidth, nHeight, nX1, nY1, nX2, nY2, nType);
    internal static void DrawDoubleThinObjectInRGB24(byte* pFrame, int nWidth, int nHeight, int nX1, int nY1, int nX2, int nY2, int nType) => Module1.DrawDoubleThinObjectInRGB24(pFrame, nWidth, nHeight, nX1, nY1, nX2, nY2, nType);
}

/// <summary>
/// Memory, linked list, preset and profile calls. OperatorNew, OperatorDelete and the pool
/// functions repeat in ZipLib and BRITETECMem, and all of them reach the same Module1 functions.
/// </summary>
internal static unsafe class Native
{
    internal static void* OperatorNew(uint nSize) => Module1.@new(nSize);
    internal static void OperatorDelete(void* p) => Module1.delete(p);
    /// <summary>
    /// GetMemoryPool always returns the one shared block from cgw, whatever size is asked.
    /// PoolAlloc returns zeroed memory, and PoolFree ignores a null block.
    /// </summary>
    internal static void* GetMemoryPool(uint nPoolSize, bool bThreadSafe) => Module1.cgw(nPoolSize, bThreadSafe);
    internal static void* PoolAlloc(void* pPool, int nSize) => Module1.cgx(pPool, nSize);
    internal static void PoolFree(void* pPool, void* p) => Module1.cgy(pPool, p);
    /// <summary>
    /// LinkedListConstruct zeroes the header and must run before LinkedListInit sets the node size.
    /// GetAt, SetAt, RemoveAt and Swap ignore an index outside 0..count-1, and GetAt and SetAt then
    /// return false.
    /// </summary>
    internal static CLinkedList* LinkedListConstruct(void* pList) => Module1.bns((CLinkedList*)pList);
    internal static void LinkedListInit(CLinkedList* pList, int nNodeSize) => Module1.SetNodeSize(pList, nNodeSize);
    /// <summary>
    /// Reset only sets the count to 0; the buffer and capacity are kept for later additions.
    /// </summary>
    internal static void LinkedListReset(CLinkedList* pList) => Module1.bny(pList);
    internal static int LinkedListGetCount(CLinkedList* pList) => Module1.GetCount(pList);
    internal static bool LinkedListGetAt(CLinkedList* pList, int nIndex, void* pNode) => Module1.bnz(pList, nIndex, pNode);
    internal static bool LinkedListSetAt(CLinkedList* pList, int nIndex, void* pNode) => Module1.boa(pList, nIndex, pNode);
    internal static void LinkedListRemoveAt(CLinkedList* pList, int nIndex) => Module1.bob(pList, nIndex);
    internal static void LinkedListSwap(CLinkedList* pList, int nIndex1, int nIndex2) => Module1.boc(pList, nIndex1, nIndex2);
    internal static void CopyString(sbyte* pStr, uint nSize, string sString) => Module1.CopyAnsiString(pStr, nSize, sString);
    internal static void ReadCaption(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
    internal static bool ConfigClearPresets(CConfigServerSystem* b, int nCamNo) => Module1.ServerSystemClearPresets(b, nCamNo);
    internal static bool ConfigAddPreset(CConfigServerSystem* b, int nCamNo, stCfgFilePreset* pPreset) => Module1.ServerSystemAddPreset(b, nCamNo, pPreset);
    /// <summary>
    /// ConfigResetProfiles and ZipLib.ConfigServerSystemCopy dereference the pointer here, because
    /// those Module1 functions take the object by ref.
    /// </summary>
    internal static bool ConfigResetProfiles(CConfigServerSystem* b, int nCamNo) => Module1.CfgServerResetProfiles(ref *b, nCamNo);
    internal static void LiveViewerConnect(CVstLiveViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword) => Module1.bao(b, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
    internal static int LiveViewerStart(CVstLiveViewer* b) => Module1.bar(b);
    internal static void LiveViewerStop(CVstLiveViewer* b) => Module1.bat(b);
    internal static void LiveViewerGotoPreset(CVstLiveViewer* b, int nPresetNo) => Module1.bbf(b, nPresetNo);
    internal static void LiveViewerPtzStart(CVstLiveViewer* b, byte nDirection) => Module1.bbd(b, nDirection);
    internal static void LiveViewerPtzStop(CVstLiveViewer* b) => Module1.bbe(b);
    internal static void LiveViewerPtzAbsolute(CVstLiveViewer* b, float nPanPos, float nTiltPos, float nZoomPos, bool bPan, bool bTilt, bool bZoom) => Module1.bbg(b, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
    internal static int SystemConnectionGetCameraType(CVstSystemConnectionWrapper* b, int nCamNo) => Module1.bbw(b, nCamNo);
    internal static int SystemConnectionTestPreset(CVstSystemConnectionWrapper* b, int nCamNo, int nPresetNo, float nPanPos, float nTiltPos, float nZoomPos) => Module1.bdl(b, nCamNo, nPresetNo, nPanPos, nTiltPos, nZoomPos);
    /// <summary>
    /// Preset permissions use IsCameraEnabled, CanControlPtz and FindPtzCamera. Profile permissions
    /// use HasCameraAccess and bpj, which returns the asked camera when it has access, otherwise
    /// the lowest camera from 0 to 31 that has, otherwise 0.
    /// </summary>
    internal static bool PermissionIsCameraAvailable(CUserPermissionManager* b, int nCamNo) => Module1.IsCameraEnabled(b, nCamNo);
    internal static bool PermissionCanConfigurePresets(CUserPermissionManager* b, int nCamNo) => Module1.CanControlPtz(b, nCamNo);
    internal static int PermissionGetValidPresetCamera(CUserPermissionManager* b, int nCamNo) => Module1.FindPtzCamera(b, nCamNo);
    internal static bool PermissionCanConfigureProfiles(CUserPermissionManager* b, int nCamNo) => Module1.HasCameraAccess(b, nCamNo);
    internal static int PermissionGetValidProfileCamera(CUserPermissionManager* b, int nCamNo) => Module1.bpj(b, nCamNo);
}

/// <summary>
/// Config server construction and copying, plus video adjustment. ConfigServerSystemConstruct
/// records in bConfigured whether the SDK returned a handle, and it must run before Initialize or
/// Copy.
/// </summary>
internal static unsafe class ZipLib
{
    internal static void* OperatorNew(uint nSize) => Module1.@new(nSize);
    internal static void OperatorDelete(void* p) => Module1.delete(p);
    internal static void* GetMemoryPool(uint nPoolSize, bool bThreadSafe) => Module1.cgw(nPoolSize, bThreadSafe);
    internal static void* PoolAlloc(void* pPool, int nSize) => Module1.cgx(pPool, nSize);
    internal static void PoolFree(void* pPool, void* p) => Module1.cgy(pPool, p);
    internal static int strcpy_s(sbyte* pDest, uint nSize, sbyte* pSource) => Module1.strcpy_s(pDest, nSize, pSource);
    internal static CConfigServerSystem* ConfigServerSystemConstruct(CConfigServerSystem* b) => Module1.ConfigServerSystemConstruct(b);
    internal static void ConfigServerSystemInitialize(CConfigServerSystem* b) => Module1.ServerSystemClear(b);
    internal static bool ConfigServerSystemCopy(CConfigServerSystem* b, CConfigServerSystem* pDest, bool bSkipContext) => Module1.CfgServerCopyConfigTo(ref *b, ref *pDest, bSkipContext);
    /// <summary>
    /// The source number and each flag-and-value pair pass to Module1.bdg in the same order.
    /// </summary>
    internal static int AdjustVideoValues(CVstSystemConnectionWrapper* b, int nSourceNo, bool bChangeBrightness, int nBrightness, bool bChangeContrast, int nContrast, bool bChangeSaturation, int nSaturation) => Module1.bdg(b, nSourceNo, bChangeBrightness, nBrightness, bChangeContrast, nContrast, bChangeSaturation, nSaturation);
}

/// <summary>
/// Short names for the same five memory functions that Native and ZipLib expose.
/// </summary>
internal static unsafe class BRITETECMem
{
    internal static void* @new(uint nSize) => Module1.@new(nSize);
    internal static void delete(void* p) => Module1.delete(p);
    internal static void* GetHeap(uint nPoolSize, bool bThreadSafe) => Module1.cgw(nPoolSize, bThreadSafe);
    internal static void* Alloc(void* pPool, int nSize) => Module1.cgx(pPool, nSize);
    internal static void Free(void* pPool, void* p) => Module1.cgy(pPool, p);
}

/// <summary>
/// SetCamera reaches the same bao as LiveViewerConnect, so it takes the network settings as well as
/// the camera number.
/// </summary>
internal static unsafe class DorrezoLive
{
    internal static void DorrezoLive_SetCamera(CVstLiveViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword) => Module1.bao(b, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
    internal static int DorrezoLive_Start(CVstLiveViewer* b) => Module1.bar(b);
    internal static void DorrezoLive_Stop(CVstLiveViewer* b) => Module1.bat(b);
}

internal static unsafe class DorrezoInterface
{
    internal static int DorrezoGetCameraType(CVstSystemConnectionWrapper* b, int nCamNo) => Module1.bbw(b, nCamNo);
    /// <summary>
    /// The result is written into the caller's stSupportedRecordRes.
    /// </summary>
    internal static int DorrezoGetSupportedRecordRes(CVstSystemConnectionWrapper* b, int nCamNo, stSupportedRecordRes* p) => Module1.bcl(b, nCamNo, p);
}

internal static class DorrezoTools
{
    internal static void ReadPrivateProfileStringEx(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
}

internal static unsafe class VCString
{
    /// <summary>
    /// Counts up to the first zero byte by building a managed string from the pointer and taking
    /// its length.
    /// </summary>
    internal static int strlen(sbyte* p) => new string(p).Length;
}

internal static unsafe class UserPermissionInterface
{
    /// <summary>
    /// IsCameraPermitted and IsCameraActive reach two different Module1 checks, HasCameraAccess and
    /// IsCameraEnabled. GetNextPermittedCameraNo uses the same bpj search as the profile
    /// permissions.
    /// </summary>
    internal static bool IsCameraPermitted(CUserPermissionManager* b, int nCamNo) => Module1.HasCameraAccess(b, nCamNo);
    internal static bool IsCameraActive(CUserPermissionManager* b, int nCamNo) => Module1.IsCameraEnabled(b, nCamNo);
    internal static int GetNextPermittedCameraNo(CUserPermissionManager* b, int nCamNo) => Module1.bpj(b, nCamNo);
}

namespace ValroZo
{
    internal static class CaptionReader
    {
        /// <summary>
        /// The same call to ati, with the result moved to the last argument.
        /// </summary>
        internal static void GetPrivateProfileString(string sSection, string sKey, string sDefault, string sDir, string sFile, ref string sReturn) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
    }
}

namespace CommonInterface
{
    internal static class Helper
    {
        /// <summary>
        /// One more name for ati, with the result first.
        /// </summary>
        internal static void LoadIniString(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => Module1.ati(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
    }
}
