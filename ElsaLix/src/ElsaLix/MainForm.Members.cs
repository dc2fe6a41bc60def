using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElsaLix
{
  /// <summary>
  /// The MainForm members its code calls and the decompiled file does not hold: construction from
  /// the command line, loading, the refreshes and fills of the main dialog, its handlers, the
  /// interface thread and the release of the native objects.
  /// </summary>
  public partial class MainForm
  {
    public unsafe MainForm(bool bHasArguments, string sServerName, string sAddress, string sPort, string sUserName, string sPassword, string sDefaultCam)
    {
      m_pMutex = new System.Threading.Mutex();
      m_oFormPositionManager = new CFormPositionManager();
      m_pAppMessageFilter = new CAppMessageFilter();

      m_pInstalledPath = (sbyte*)Module1.cvj(260u);
      StringToCharPtr(m_pInstalledPath, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));

      // The command line: a server name, where to reach it and whom to log on as, and the camera
      // to show first.
      m_bCmdLineServer = bHasArguments;
      m_pCmdLineServerName = (sbyte*)Module1.cvj(256u);
      Module1.CopyAnsiString(m_pCmdLineServerName, 256u, sServerName);
      m_pCmdLineConnectionInfo = (stConnectionInfo*)Module1.cvj((uint)sizeof(stConnectionInfo));
      m_pCmdLineConnectionInfo->nNetworkType = sAddress.Length > 0 ? 1 : 0;
      Module1.CopyAnsiString(m_pCmdLineConnectionInfo->szAddress, 256u, sAddress);
      int nPort;
      m_pCmdLineConnectionInfo->nPort = int.TryParse(sPort, out nPort) ? nPort : 0;
      Module1.CopyAnsiString(m_pCmdLineConnectionInfo->szUsername, 256u, sUserName);
      Module1.CopyAnsiString(m_pCmdLineConnectionInfo->szPassword, 256u, sPassword);
      int nDefaultCam;
      m_nCmdLineDefaultCam = int.TryParse(sDefaultCam, out nDefaultCam) && nDefaultCam >= 0 && nDefaultCam < 32 ? nDefaultCam : 0;

      m_pCameraStatus = (stCameraStatus*)Module1.cvj(32u * 4u);
      m_pMultiServerInstance = Module1.CreateMultiServerInstance();
      m_pConfigClientSystem = Module1.ayb((CConfigClientSystem*)Module1.@new(12u));
      m_pNotifyCallback = Module1.CreateNotifyCallback((CNotifyCallback*)Module1.@new(4u));
      Module1.SetGcHandleTarget((GcHandleSlot*)(*(int*)m_pNotifyCallback), this);
      Module1.SetClientNotifyCallback(m_pNotifyCallback);
      m_pJoystickCallback = Module1.InitJoystickCallback((CJoystickCallback*)Module1.@new(8u));
      Module1.SetGcHandleTarget((GcHandleSlot*)(*(int*)m_pJoystickCallback), this);

      m_nCurrentViewMode = 0;
      m_nCurrentCamIdx = m_nCmdLineDefaultCam;
      m_bAutoWizardLaunchAllowed = true;

      InterfaceThreadEventDelegate = new OnInterfaceThreadEvent(InterfaceThreadEvent);
      AutoLogoffDelegate = new OnAutoLogoff(AutoLogoff);
      SecretStringTypedDelegate = new OnSecretStringTyped(SecretStringTyped);
      HideSecretStuffDelegate = new OnHideSecretStuff(HideSecretStuff);
      EscKeyTypedDelegate = new OnEscKeyTyped(EscKeyTyped);
      MouseWheelScrolledDelegate = new OnMouseWheelScrolled(MouseWheelScrolled);

      InitializeComponent();
      BtnDebugClose.Visible = false;
      panelHider.Visible = false;
    }

    private unsafe void MainForm_Load(object sender, EventArgs e)
    {
      Module1.SetServerPathAnsi(m_pMultiServerInstance, m_pInstalledPath);
      fixed (char* pPath = new string(m_pInstalledPath))
        Module1.SetServerPath(m_pMultiServerInstance, pPath);
      Module1.SetInstalledPath(m_pConfigClientSystem, m_pInstalledPath);
      Module1.LoadConfig(m_pConfigClientSystem);
      m_nInterfaceMode = Module1.GetInterfaceMode(m_pConfigClientSystem);
      Module1.SetHideMotionBoxes(m_pMultiServerInstance, Module1.GetHideMotionBoxes(m_pConfigClientSystem));
      TopMost = Module1.GetAlwaysOnTop(m_pConfigClientSystem);

      LoadOemSkin();
      FillServerList();
      FillConfigButtons();
      UIMainDlg.ShowSecretSection(m_bSecretStuffVisible);
      UIMainDlg.SetCmdLineMode(m_bCmdLineServer);
      if (m_bCmdLineServer)
      {
        UIMainDlg.SetCmdLineServerName(new string(m_pCmdLineServerName));
        UIMainDlg.Username = new string(m_pCmdLineConnectionInfo->szUsername);
      }

      int nSplitMode = 0, nSelectedCam = m_nCurrentCamIdx;
      m_oFormPositionManager.RestoreWindowPositionning(this, null, (CConfigSystemBase*)m_pConfigClientSystem, ref nSplitMode, ref nSelectedCam, false);

      m_pAppMessageFilter.Initialize(this);
      Module1.StartJoystickCallback(m_pJoystickCallback, (HWND__*)Handle.ToPointer());
      m_bThreadStop = false;
      m_pInterfaceThread = new System.Threading.Thread(InterfaceThread);
      m_pInterfaceThread.IsBackground = true;
      m_pInterfaceThread.Start();

      Enabled = true;
      timer1.Enabled = true;
      m_bLoaded = true;
      ResizeInternal();
      RefreshStatus();

      // Started with options: log on at once.
      if (m_bCmdLineServer)
        UIMainDlg_ButtonConnectServer(null, new VstPublicDelegates.SimpleEventArgs(0L, 0L));
    }

    private unsafe void FillServerList()
    {
      UIMainDlg.ClearServerList();
      stCCfgFileServer oServer;
      int nCount = Module1.GetServerCount(m_pConfigClientSystem);
      for (int i = 0; i < nCount; i++)
      {
        if (Module1.GetServer(m_pConfigClientSystem, i, &oServer))
          UIMainDlg.AddServer(new string(oServer.szName), oServer.bHidden != 0);
      }
      stCCfgFileGroup oGroup;
      int nGroupCount = Module1.GetGroupCount(m_pConfigClientSystem);
      for (int i = 0; i < nGroupCount; i++)
      {
        if (Module1.GetGroup(m_pConfigClientSystem, i, &oGroup))
          UIMainDlg.AddGroup(new string(oGroup.szName));
      }
      FillRememberMe(UIMainDlg.GetSelectedServer());
    }

    /// <summary>
    /// The interface thread: every 200 ms it asks the UI thread for one refresh, in turn status,
    /// camera status, manual mode, zoom, pan and tilt, and the pending ones flagged by notifications;
    /// stopped by closing, it asks for the close again.
    /// </summary>
    private unsafe void InterfaceThread()
    {
      int nTurn = 0;
      while (!m_bThreadStop)
      {
        System.Threading.Thread.Sleep(200);
        if (m_bThreadStop || !IsHandleCreated)
          continue;
        // The servers' bandwidth transmission follows the secret section again (server event 10).
        if (m_bMustRefreshBandwidthTransmission)
        {
          m_bMustRefreshBandwidthTransmission = false;
          Module1.SetAllServersEnabled(m_pMultiServerInstance, m_bSecretStuffVisible);
        }
        int nEvent;
        if (m_bMustRefreshInterface) { m_bMustRefreshInterface = false; nEvent = 115; }
        else if (m_bMustRefreshAlarmPins) { m_bMustRefreshAlarmPins = false; nEvent = 116; }
        else if (m_bMustRefreshBandwidthInfo) { m_bMustRefreshBandwidthInfo = false; nEvent = 117; }
        else if (m_bMustRefreshMetersInfo) { m_bMustRefreshMetersInfo = false; nEvent = 119; }
        else
        {
          nEvent = 110 + nTurn;
          nTurn = (nTurn + 1) % 5;
          if (nEvent >= 112)
          {
            float nPan, nTilt, nZoom;
            Module1.RequestPanTiltZoom(m_pMultiServerInstance, m_nCurrentCamIdx, &nPan, &nTilt, &nZoom, true);
            m_nPanPosRound = (int)Math.Round(nPan);
            m_nTiltPosRound = (int)Math.Round(nTilt);
            m_nZoomPosRound = (int)Math.Round(nZoom);
            m_bManualMode = Module1.CheckCameraState(m_pMultiServerInstance, m_nCurrentCamIdx);
          }
        }
        m_nInterfaceThreadEventNo = nEvent;
        try
        {
          Invoke(InterfaceThreadEventDelegate);
        }
        catch (ObjectDisposedException)
        {
          return;
        }
        catch (InvalidOperationException)
        {
          return;
        }
      }
      // Stopped by the first pass of closing: the second pass can join this thread now.
      if (m_bClosing)
      {
        try
        {
          BeginInvoke(new MethodInvoker(Close));
        }
        catch (InvalidOperationException)
        {
        }
      }
    }

    private unsafe void Cleanup()
    {
      m_bThreadStop = true;
      Module1.SetClientNotifyCallback(null);
      if (m_pMultiServerInstance != null)
      {
        Module1.DisposeMultiServerInstance(m_pMultiServerInstance, 1u);
        m_pMultiServerInstance = null;
      }
      if (m_pConfigClientSystem != null)
      {
        Module1.VCLSDelete(m_pConfigClientSystem->nID);
        Module1.delete(m_pConfigClientSystem);
        m_pConfigClientSystem = null;
      }
    }

    public unsafe void RefreshStatus()
    {
      char* pStatus = stackalloc char[256];
      *pStatus = '\0';
      Module1.GetStatusString(m_pMultiServerInstance, m_nCurrentCamIdx, pStatus, 256);
      UIMainDlg.Status = new string(pStatus);
    }

    public unsafe void RefreshInterface()
    {
      // Logged on: the server's link is up and it took the log-on (not only the stored connection).
      bool bLoggedOn = Module1.IsServerOnline(m_pMultiServerInstance, 0) && Module1.IsAnyServerOnline(m_pMultiServerInstance);
      UIMainDlg.SetConnectionState(bLoggedOn);
      // Each camera's viewer runs while the user is logged on (the others stop) and its live mode is
      // set; then its live window joins its renderer (once), which takes windows only while the
      // camera runs and shows live video.
      int nCount = Module1.GetCameraCount(m_pMultiServerInstance);
      for (int i = 0; i < 32; i++)
        Module1.SetCameraEnable(m_pMultiServerInstance, i, bLoggedOn && i < nCount);
      EnableLiveVideo(1);
      for (int i = 0; i < nCount; i++)
      {
        HWND__* hWnd = (HWND__*)UIMainDlg.GetSmallVideoWnd(i).ToPointer();
        Module1.DetachVideoWindow(m_pMultiServerInstance, i, hWnd);
        Module1.AttachVideoWindow(m_pMultiServerInstance, i, hWnd);
      }
      FillCameraNames();
      FillPresetListBox();
      FillAlarmNames();
      FillPermissions();
      FillPermissionsSelectedCamera(m_nCurrentCamIdx);
      RefreshAlarmPins();
      RefreshMetersInfo();
      RefreshDisplayWindowVisibility();
      HideHourglass();
    }

    public unsafe void RefreshAlarmPins()
    {
      uint nOutputLow, nOutputHi, nInputLow, nInputHi;
      if (Module1.GetCameraIoState(m_pMultiServerInstance, m_nCurrentCamIdx, &nOutputLow, &nOutputHi, &nInputLow, &nInputHi))
        UIMainDlg.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
    }

    public unsafe void RefreshMetersInfo()
    {
      byte* pMeters = stackalloc byte[1024]; // the SDK's stMetersInfo is 804 bytes
      bool bConnected;
      if (Module1.GetCameraMeters(m_pMultiServerInstance, m_nCurrentCamIdx, (stMetersInfo*)pMeters, &bConnected))
      {
        // Its sources (nSourcesCount at 0) and their levels from 0 to 1 (nSourcesVolumes at 4),
        // in the meters' order: memory, CPU, network, disk.
        int[] aPercent = new int[4];
        for (int i = 0; i < 4 && i < *(int*)pMeters; i++)
          aPercent[i] = (int)Math.Round(((float*)(pMeters + 4))[i] * 100f);
        UIMainDlg.SetMeters(bConnected, aPercent[0], aPercent[1], aPercent[2], aPercent[3]);
      }
    }

    /// <summary>
    /// The current camera's bandwidth, read from its server (server event 15, while the secret
    /// section is visible); the main dialog has no place that shows it.
    /// </summary>
    public unsafe void RefreshBandwidthInfo()
    {
      byte* pInfo = stackalloc byte[1168]; // the SDK's stBandwidthInfo
      Module1.GetCameraBandwidthInfo(m_pMultiServerInstance, m_nCurrentCamIdx, (stBandwidthInfo*)pInfo);
    }

    public unsafe void FillCameraNames()
    {
      sbyte* pServerName = stackalloc sbyte[256];
      sbyte* pAddress = stackalloc sbyte[256];
      sbyte* pUsername = stackalloc sbyte[256];
      sbyte* pPassword = stackalloc sbyte[256];
      sbyte* pCameraName = stackalloc sbyte[256];
      int nCount = Module1.GetCameraCount(m_pMultiServerInstance);
      UIMainDlg.SetCameraCount(nCount);
      for (int i = 0; i < nCount; i++)
      {
        int nServerNo = 0, nCamNo = 0, nNetworkType = 0, nPort = 0;
        *pServerName = 0;
        Module1.GetCameraConnectionInfo(m_pMultiServerInstance, i, pServerName, 256, &nServerNo, &nCamNo, &nNetworkType, pAddress, 256, &nPort, pUsername, 256, pPassword, 256);
        // The camera's name as its server gives it; its number while the server gives none.
        UIMainDlg.SetCameraName(i, new string(pServerName) + " - " + (Module1.GetCameraName(m_pMultiServerInstance, i, pCameraName, 256) ? new string(pCameraName) : (nCamNo + 1).ToString()));
        UIMainDlg.SetCameraType(i, Module1.GetCameraType(m_pMultiServerInstance, i));
      }
    }

    public unsafe void FillPresetListBox()
    {
      sbyte* pName = stackalloc sbyte[256];
      UIMainDlg.ClearPresetList();
      for (int nPresetNo = 0; nPresetNo < 256; nPresetNo++)
      {
        *pName = 0;
        if (!Module1.GetPresetName(m_pMultiServerInstance, m_nCurrentCamIdx, nPresetNo, pName, 256))
          break;
        UIMainDlg.AddPreset(new string(pName));
      }
    }

    public unsafe void FillAlarmNames()
    {
      sbyte* pName = stackalloc sbyte[256];
      for (short i = 0; i < 8; i++)
      {
        *pName = 0;
        Module1.GetCameraInputName(m_pMultiServerInstance, m_nCurrentCamIdx, i, pName, 256);
        UIMainDlg.SetAlarmInputName(i, new string(pName));
      }
      for (short i = 0; i < 16; i++)
      {
        int nType = 0;
        *pName = 0;
        Module1.GetCameraOutputName(m_pMultiServerInstance, m_nCurrentCamIdx, i, &nType, pName, 256);
        UIMainDlg.SetAlarmOutputName(i, new string(pName));
        UIMainDlg.SetAlarmOutputType(i, nType != 0);
      }
    }

    /// <summary>The configuration buttons follow the user's rights (cdw per dialog).</summary>
    public unsafe void FillPermissions()
    {
      CUserPermissionManager oPermissions = new CUserPermissionManager();
      Module1.CopyUserPermissions(m_pMultiServerInstance, m_nCurrentCamIdx, &oPermissions);
      UIMainDlg.EnableButtonGeneral(Module1.cdw(&oPermissions, 1));
      UIMainDlg.EnableButtonZone(Module1.cdw(&oPermissions, 2));
      UIMainDlg.EnableButtonPreset(Module1.cdw(&oPermissions, 3));
      UIMainDlg.EnableButtonTour(Module1.cdw(&oPermissions, 4));
      UIMainDlg.EnableButtonAlarm(Module1.cdw(&oPermissions, 5));
      UIMainDlg.EnableButtonProfile(Module1.cdw(&oPermissions, 6));
      UIMainDlg.EnableButtonBridge(Module1.cdw(&oPermissions, 7));
      UIMainDlg.EnableButtonSystem(Module1.cdw(&oPermissions, 9));
      UIMainDlg.EnableButtonCamera(Module1.cdw(&oPermissions, 11));
    }

    public unsafe void FillPermissionsSelectedCamera(int nCamIdx)
    {
      CUserPermissionManager oPermissions = new CUserPermissionManager();
      Module1.CopyUserPermissions(m_pMultiServerInstance, nCamIdx, &oPermissions);
      bool bPtz = Module1.cct(&oPermissions, nCamIdx);
      UIMainDlg.EnablePtzControls(nCamIdx, bPtz, bPtz);
      UIMainDlg.EnableMousePtz(nCamIdx, bPtz);
      UIMainDlg.EnableButtonManual(bPtz);
    }

    /// <summary>
    /// Server nServerNo chosen in the list: its remembered user name and password are shown with
    /// Remember me ticked, or the auto-logon ones when it is the auto-logon server.
    /// </summary>
    public unsafe void FillRememberMe(int nServerNo)
    {
      m_nRememberMeServer = nServerNo;
      stCCfgFileServer oServer;
      bool bRemembered = Module1.GetServer(m_pConfigClientSystem, nServerNo, &oServer) && oServer.bRememberMe != 0;
      UIMainDlg.SetCheckRemember(bRemembered);
      if (bRemembered)
      {
        UIMainDlg.Username = new string(oServer.szUsername);
        UIMainDlg.Password = new string(oServer.szPassword);
        return;
      }
      bool bAutoLogon = false;
      int nAutoLogonServer = -1;
      sbyte* pName = stackalloc sbyte[256];
      sbyte* pPassword = stackalloc sbyte[256];
      *pName = 0;
      *pPassword = 0;
      Module1.ReadAutoLogon(m_pConfigClientSystem, &bAutoLogon, &nAutoLogonServer, pName, pPassword);
      if (bAutoLogon && nAutoLogonServer == nServerNo)
      {
        UIMainDlg.Username = new string(pName);
        UIMainDlg.Password = new string(pPassword);
      }
      else
        UIMainDlg.Password = "";
    }

    private int m_nRememberMeServer;

    public void SetFullScreen(bool bFullScreen)
    {
      if (bFullScreen == m_bFullScreen)
        return;
      m_bFullScreen = bFullScreen;
      UIMainDlg.SetFullScreen(bFullScreen);
      if (bFullScreen)
        m_oFormPositionManager.EnterFullScreen(this);
      else
        m_oFormPositionManager.LeaveFullScreen(this);
      ResizeInternal();
    }

    /// <summary>
    /// Opens configuration dialog nDialogNo (0 the wizard .. 11 a camera) in the configurator,
    /// on the current camera's server, and reloads the servers afterwards.
    /// </summary>
    public unsafe void OpenExternDialog(int nDialogNo)
    {
      if (m_bInConfigDialog)
        return;
      sbyte* pServerName = stackalloc sbyte[256];
      sbyte* pAddress = stackalloc sbyte[256];
      sbyte* pUsername = stackalloc sbyte[256];
      sbyte* pPassword = stackalloc sbyte[256];
      int nServerNo = 0, nCamNo = 0, nNetworkType = 0, nPort = 0;
      if (!Module1.GetCameraConnectionInfo(m_pMultiServerInstance, m_nCurrentCamIdx, pServerName, 256, &nServerNo, &nCamNo, &nNetworkType, pAddress, 256, &nPort, pUsername, 256, pPassword, 256))
        return;

      m_bInConfigDialog = true;
      m_pAppMessageFilter.SetInConfigDialog(true);
      EnableLiveVideo(2);
      m_pConfiguratorLauncher = new CConfiguratorLauncher();
      m_pConfiguratorLauncher.SetInstalledPath(new string(m_pInstalledPath));
      // The configurator's loader options: dialog, camera, network type, address, port, user, password.
      m_pConfiguratorLauncher.SetArguments(string.Format("-id:{0} -cn:{1} -nt:{2} \"-ad:{3}\" -po:{4} \"-un:{5}\" \"-pa:{6}\"", nDialogNo, nCamNo, nNetworkType, new string(pAddress), nPort, new string(pUsername), new string(pPassword)));
      if (m_pConfiguratorLauncher.InitLibrary())
        m_pConfiguratorLauncher.ShowDialog(this);
      m_pConfiguratorLauncher.Dispose();
      m_pConfiguratorLauncher = null;
      m_pAppMessageFilter.SetInConfigDialog(false);
      m_bInConfigDialog = false;
      EnableLiveVideo(1);
      m_bMustRefreshInterface = true;
    }

    /// <summary>
    /// One settings button per configuration dialog, its index the dialog's number (the wizard
    /// 0 .. the camera 11), named as the configuration library names them; then the client setup.
    /// Schedule, System, Recording and Camera go to the secret section (3); section 2's panel never shows.
    /// </summary>
    private unsafe void FillConfigButtons()
    {
      sbyte* pName = stackalloc sbyte[256];
      UIMainDlg.RemoveAllCfgButtons();
      for (int i = 0; i < ValroZo.VDLG.VDLGGetDialogCount(); i++)
      {
        *pName = 0;
        ValroZo.VDLG.VDLGGetDialogInfo(i, pName, 256);
        UIMainDlg.AddCfgButton("BTN_DIALOG" + i.ToString(), new string(pName), i < 8 ? 1 : 3);
      }
      UIMainDlg.AddCfgButtonClientSetup();
    }

    private unsafe void UIMainDlg_ButtonSetup(object sender, EventArgs e)
    {
      LocalSetupForm oForm = new LocalSetupForm(m_bEmbeddedMode);
      oForm.SetInstalledPath(m_pInstalledPath);
      oForm.SetLocalMode(m_bLocalMode);
      oForm.SetOriginalConfig(m_pConfigClientSystem);
      oForm.ShowDialog(this);
      if (oForm.bSelectedAccept())
      {
        CConfigClientSystem* pModified;
        oForm.GetModifiedConfig(&pModified);
        Module1.CopyConfigTo(pModified, m_pConfigClientSystem);
        Module1.SaveConfig(m_pConfigClientSystem);
        TopMost = Module1.GetAlwaysOnTop(m_pConfigClientSystem);
        Module1.SetHideMotionBoxes(m_pMultiServerInstance, Module1.GetHideMotionBoxes(m_pConfigClientSystem));
        FillServerList();
      }
      oForm.Dispose();
    }

    private unsafe void UIMainDlg_ButtonPlayback(object sender, EventArgs e)
    {
      if (m_pPlaybackForm != null)
        return;
      CMultiPlaybackViewer* pViewer = Module1.CreateMultiPlaybackViewer();
      m_pPlaybackForm = new PlaybackForm(m_bEmbeddedMode, m_pInstalledPath, pViewer);
      // The cameras of the servers logged on to, the current one in the first slot.
      sbyte* pName = stackalloc sbyte[1024];
      int nServerNo = 0, nCamNo = 0, nNetworkType = 0, nPort = 0;
      for (int i = 0; i < Module1.GetCameraCount(m_pMultiServerInstance); i++)
        if (Module1.GetCameraConnectionInfo(m_pMultiServerInstance, i, pName, 256, &nServerNo, &nCamNo, &nNetworkType, pName + 256, 256, &nPort, pName + 512, 256, pName + 768, 256))
          m_pPlaybackForm.AddCamera(pName, nServerNo, nCamNo, false, nNetworkType, pName + 256, nPort, pName + 512, pName + 768);
      m_pPlaybackForm.SetInitialCamera((m_nCurrentCamIdx >= 0) ? m_nCurrentCamIdx : 0);
      EnableLiveVideo(0);
      m_pPlaybackForm.ShowDialog(this);
      m_pPlaybackForm.Dispose();
      m_pPlaybackForm = null;
      Module1.DisposeMultiPlaybackViewer(pViewer);
      EnableLiveVideo(1);
    }

    /// <summary>
    /// Logs on: the command-line server, or server nParam1 of the configuration with the user name
    /// and password typed in the dialog, or, numbered after the servers, group m_nAutoLogonGroup:
    /// the servers its cameras are on, with the same user name and password.
    /// </summary>
    private unsafe void UIMainDlg_ButtonConnectServer(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      ShowHourglass(5000U);
      Module1.ClearServerState(m_pMultiServerInstance);
      Module1.ClearServerElements(m_pMultiServerInstance);
      m_nAutoLogonGroup = m_bCmdLineServer ? -1 : (int)e.nParam1 - Module1.GetServerCount(m_pConfigClientSystem);
      if (m_bCmdLineServer)
      {
        stConnectionInfo* p = m_pCmdLineConnectionInfo;
        Module1.AddServerElement(m_pMultiServerInstance, m_pCmdLineServerName, p->nNetworkType, p->szAddress, p->nPort, p->szUsername, p->szPassword);
      }
      else
      {
        stCCfgFileServer oServer = new stCCfgFileServer();
        if (m_nAutoLogonGroup < 0 && !Module1.GetServer(m_pConfigClientSystem, (int)e.nParam1, &oServer))
        {
          HideHourglass();
          return;
        }
        sbyte* pUsername = stackalloc sbyte[256];
        sbyte* pPassword = stackalloc sbyte[256];
        StringToCharPtr(pUsername, UIMainDlg.Username ?? "");
        StringToCharPtr(pPassword, UIMainDlg.Password ?? "");
        Module1.SetCurrentUser(m_pConfigClientSystem, pUsername);
        // The group's cameras in its order, each on the element of its server (added once).
        System.Collections.Generic.List<int> oGroupServers = new System.Collections.Generic.List<int>();
        stCCfgFileGroupCamera oCamera;
        for (int i = 0; m_nAutoLogonGroup >= 0 && i < Module1.GetGroupCameraCount(m_pConfigClientSystem, m_nAutoLogonGroup); i++)
        {
          if (!Module1.GetGroupCameraAt(m_pConfigClientSystem, m_nAutoLogonGroup, i, &oCamera) || !Module1.GetServer(m_pConfigClientSystem, oCamera.nServerNo, &oServer))
            continue;
          if (!oGroupServers.Contains(oCamera.nServerNo))
          {
            oGroupServers.Add(oCamera.nServerNo);
            Module1.AddServerElement(m_pMultiServerInstance, oServer.szName, oServer.nNetworkType, oServer.szAddress, oServer.nPort, pUsername, pPassword);
          }
          Module1.AddCameraIndex(m_pMultiServerInstance, oGroupServers.IndexOf(oCamera.nServerNo), oCamera.nCamNo);
        }
        if (m_nAutoLogonGroup < 0 && oServer.bRememberMe != 0)
        {
          Module1.strcpy_s(oServer.szUsername, 256u, pUsername);
          Module1.strcpy_s(oServer.szPassword, 256u, pPassword);
          Module1.SetServer(m_pConfigClientSystem, (int)e.nParam1, &oServer);
          Module1.SaveConfig(m_pConfigClientSystem);
        }
        if (m_nAutoLogonGroup < 0)
          Module1.AddServerElement(m_pMultiServerInstance, oServer.szName, oServer.nNetworkType, oServer.szAddress, oServer.nPort, pUsername, pPassword);
      }
      // Every camera of the server, in its own order; -dc: only chooses the one shown first.
      for (int nCamNo = 0; nCamNo < 32 && m_nAutoLogonGroup < 0; nCamNo++)
        Module1.AddCameraIndex(m_pMultiServerInstance, 0, nCamNo);
      Module1.RestartServers(m_pMultiServerInstance);
      // A group's log-on is the servers' autologin: online once it is applied (IsAnyServerOnline).
      if (m_nAutoLogonGroup >= 0)
        Module1.ApplyAutologinMode(m_pMultiServerInstance);
      m_bMustRefreshInterface = true;
    }

    /// <summary>
    /// Remember me on the chosen server: kept in the configuration; unchecked, the stored password
    /// goes.
    /// </summary>
    private unsafe void UIMainDlg_CheckBoxRememberMe(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      stCCfgFileServer oServer;
      if (!Module1.GetServer(m_pConfigClientSystem, m_nRememberMeServer, &oServer))
        return;
      oServer.bRememberMe = (byte)(e.nParam1 != 0L ? 1 : 0);
      if (oServer.bRememberMe == 0)
        *oServer.szPassword = 0;
      Module1.SetServer(m_pConfigClientSystem, m_nRememberMeServer, &oServer);
      Module1.SaveConfig(m_pConfigClientSystem);
    }

    // Mouse PTZ: 7 begins a drag at a point, 8 follows it, 9 ends it (MousePtzMoveDone).
    private unsafe void UIMainDlg_MousePtzMoveBegin(object sender, VstPublicDelegates.PositionEventArgs e)
    {
      RefreshDisplayWindowClipping(m_nCurrentCamIdx, true);
      TrackWindowPoint(7, e);
    }

    private unsafe void UIMainDlg_MousePtzMove(object sender, VstPublicDelegates.PositionEventArgs e)
    {
      TrackWindowPoint(8, e);
    }

    private unsafe void TrackWindowPoint(int nTrackType, VstPublicDelegates.PositionEventArgs e)
    {
      int nSrcWidth, nSrcHeight, nX, nY, nVideoWidth, nVideoHeight;
      Module1.GetImageSize(m_pMultiServerInstance, m_nCurrentCamIdx, &nSrcWidth, &nSrcHeight);
      Module1.WindowToVideoPointNoClamp(nSrcWidth, nSrcHeight, e.nX1, e.nY1, e.nWidth, e.nHeight, &nX, &nY, &nVideoWidth, &nVideoHeight, 0);
      Module1.StartCameraTracking(m_pMultiServerInstance, m_nCurrentCamIdx, nTrackType, nX, nY, nX, nY, nVideoWidth, nVideoHeight);
    }

    /// <summary>A rectangle drawn on the video: the camera zooms onto it (track type 1).</summary>
    private unsafe void UIMainDlg_WindowRectDrawn(object sender, VstPublicDelegates.PositionEventArgs e)
    {
      int nSrcWidth, nSrcHeight, nX1, nY1, nX2, nY2, nVideoWidth, nVideoHeight;
      Module1.GetImageSize(m_pMultiServerInstance, m_nCurrentCamIdx, &nSrcWidth, &nSrcHeight);
      Module1.WindowToVideoRect(nSrcWidth, nSrcHeight, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight, &nX1, &nY1, &nX2, &nY2, &nVideoWidth, &nVideoHeight, 0);
      Module1.StartCameraTracking(m_pMultiServerInstance, m_nCurrentCamIdx, 1, nX1, nY1, nX2, nY2, nVideoWidth, nVideoHeight);
      RefreshDisplayWindowClipping(m_nCurrentCamIdx, false);
    }

    /// <summary>A right click centres the camera on the point (track type 2).</summary>
    private unsafe void UIMainDlg_WindowRightClick(object sender, VstPublicDelegates.PositionEventArgs e)
    {
      TrackWindowPoint(2, e);
    }
  }
}
