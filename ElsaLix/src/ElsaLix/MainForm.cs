/*
 * Runs the main window of a multi-camera video client. It hosts the UIMainDlg control, turns the
 * control's button, PTZ and view events into native calls through Module1, and mirrors server
 * state back into the control. The native notification callback only sets flags. timer1 polls the
 * wizard and hourglass flags every 300 ms, and InterfaceThreadEvent runs one numbered refresh
 * while holding m_pMutex. The view mode and selected camera in m_nCurrentViewMode and
 * m_nCurrentCamIdx decide overlay visibility, frame-rate caps, live resolution and which camera
 * the PTZ, preset and alarm handlers act on. Closing takes two FormClosing passes, and the second
 * takes m_pMutex before removing the video windows.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElsaLix
{
  public partial class MainForm : Form
  {
    private CAppMessageFilter m_pAppMessageFilter;
    private CFormPositionManager m_oFormPositionManager;
    private Timer timer1;
    private ClientInterface.MainDlg2 UIMainDlg;
    private Panel panelHider;
    private Button BtnDebugClose;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Native server instance passed to every Module1 camera call. HideSecretStuff, ResizeInternal
    /// and the resize handlers check it for null; the PTZ, preset and alarm handlers use it as is.
    /// </summary>
    private unsafe CMultiServerInstance* m_pMultiServerInstance;
    private unsafe CConfigClientSystem* m_pConfigClientSystem;
    private unsafe CVstEventLogger2* m_pEventLogger;
    private CConfiguratorLauncher m_pConfiguratorLauncher;
    /// <summary>
    /// Status array passed with a count of 32 to GetCameraStatusDetails, matching the 32 camera
    /// slots looped over elsewhere.
    /// </summary>
    private unsafe stCameraStatus* m_pCameraStatus;
    private bool m_bCmdLineServer;
    private unsafe sbyte* m_pCmdLineServerName;
    private int m_nCmdLineDefaultCam;
    private unsafe stConnectionInfo* m_pCmdLineConnectionInfo;
    private unsafe sbyte* m_pInstalledPath;
    private SplashForm m_oSplashForm;
    private PlaybackForm m_pPlaybackForm;
    /// <summary>
    /// Read by WndProc on every cursor message to keep the wait cursor showing. timer1_Tick clears
    /// it when an auto-hide deadline passes.
    /// </summary>
    private bool m_bShowHourglass;
    /// <summary>
    /// Deadline in GetTickCount milliseconds. It only counts while m_bHourglassAutoHide is true.
    /// </summary>
    private uint m_nHourglassAutoHideTime;
    private bool m_bHourglassAutoHide;
    /// <summary>
    /// The code handles modes 0, 1 and 2. Any other value leaves overlay visibility unchanged in
    /// RefreshDisplayWindowVisibility and gives every camera live mode 0 in EnableLiveVideo.
    /// </summary>
    private int m_nCurrentViewMode;
    /// <summary>
    /// RefreshCameraStatus only reads the action text when this lies in 0..31.
    /// </summary>
    private int m_nCurrentCamIdx;
    private int m_nAutoLogonGroup;
    private int m_nInterfaceMode;
    /// <summary>
    /// Until this is set, MainForm_Resize only resizes panelHider and leaves the dialog and
    /// position manager alone.
    /// </summary>
    private bool m_bLoaded;
    private bool m_bLocalMode;
    /// <summary>
    /// True between ResizeBegin and ResizeEnd, or until Activated. While set, MainForm_Resize skips
    /// RefreshAllServers.
    /// </summary>
    private bool m_bResizing;
    private bool m_bSkipResize;
    private bool m_bFullScreen;
    /// <summary>
    /// While set, the wizard check, auto-logoff and mouse-wheel tracking are suppressed, and the
    /// current camera gets live mode 2 instead of 3.
    /// </summary>
    private bool m_bInConfigDialog;
    /// <summary>
    /// Set by the first FormClosing pass. After that, the notify and joystick callbacks and
    /// InterfaceThreadEvent do nothing.
    /// </summary>
    private bool m_bClosing;
    private bool m_bMustClearPassword;
    private bool m_bMustRefreshInterface;
    private bool m_bMustRefreshAlarmPins;
    private bool m_bMustRefreshBandwidthTransmission;
    private bool m_bMustRefreshBandwidthInfo;
    private bool m_bMustRefreshMetersInfo;
    private bool m_bMustShowWizard;
    private bool m_bMustCheckShowWizard;
    private bool m_bDebugCloseButtonClicked;
    /// <summary>
    /// Selects the refresh InterfaceThreadEvent runs. Only 110 to 119 do anything; any other value
    /// is ignored.
    /// </summary>
    private int m_nInterfaceThreadEventNo;
    private int m_nInterfaceThreadEventSubNo;
    /// <summary>
    /// Held by InterfaceThreadEvent and by the second closing pass, so a refresh never overlaps
    /// RemoveAllWindows.
    /// </summary>
    private System.Threading.Mutex m_pMutex;
    private unsafe CNotifyCallback* m_pNotifyCallback;
    public unsafe CJoystickCallback* m_pJoystickCallback;
    /// <summary>
    /// One-shot: timer1_Tick clears it on the first wizard check, so later notifications cannot
    /// open the wizard again.
    /// </summary>
    private bool m_bAutoWizardLaunchAllowed;
    public MainForm.OnInterfaceThreadEvent InterfaceThreadEventDelegate;
    public bool m_bManualMode;
    public int m_nZoomPosRound;
    public int m_nPanPosRound;
    public int m_nTiltPosRound;
    public bool m_bEmbeddedMode;
    public uint m_nTimerStartTimer;
    public uint m_nTimerStopTimer;
    public int m_nLastAutologinLocalPort;
    public MainForm.OnAutoLogoff AutoLogoffDelegate;
    /// <summary>
    /// Toggled by SecretStringTyped. Notify types 10 and 15 copy it into the bandwidth refresh
    /// flags, so those flags are false while the section is hidden.
    /// </summary>
    public bool m_bSecretStuffVisible;
    public MainForm.OnSecretStringTyped SecretStringTypedDelegate;
    public MainForm.OnHideSecretStuff HideSecretStuffDelegate;
    public MainForm.OnEscKeyTyped EscKeyTypedDelegate;
    public MainForm.OnMouseWheelScrolled MouseWheelScrolledDelegate;
    private bool m_bThreadStop;
    private System.Threading.Thread m_pInterfaceThread;

    /// <summary>
    /// Tears down in a fixed order: message filter, Cleanup, COM uninitialisation, and last the
    /// designer components. Dispose(true) calls it.
    /// </summary>
    private void DestroyForm()
    {
      System.ComponentModel.IContainer container;
      if (m_pAppMessageFilter != null)
        m_pAppMessageFilter.Dispose();
      Cleanup();
      Module1.CoUninitialize();
      container = components;
      if (container == null)
        return;
      container.Dispose();
    }



    /// <summary>
    /// Builds the controls and wires every UIMainDlg and form event to its handler. The form starts
    /// disabled.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      timer1 = new Timer(components);
      UIMainDlg = new ClientInterface.MainDlg2();
      panelHider = new Panel();
      BtnDebugClose = new Button();
      SuspendLayout();

      timer1.Interval = 300;
      timer1.Tick += new System.EventHandler(timer1_Tick);

      UIMainDlg.Action = "Home Preset Call";
      UIMainDlg.AlarmInputCount = 8;
      UIMainDlg.AlarmOutputCount = 16;
      UIMainDlg.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
      UIMainDlg.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      UIMainDlg.Location = new System.Drawing.Point(0, 0);
      UIMainDlg.Name = "UIMainDlg";
      UIMainDlg.Password = null;
      UIMainDlg.Size = new System.Drawing.Size(790, 601);
      UIMainDlg.Status = "Disabled";
      UIMainDlg.TabIndex = 0;
      UIMainDlg.Username = null;
      UIMainDlg.ButtonSetup += new System.EventHandler(UIMainDlg_ButtonSetup);
      UIMainDlg.MousePtzMoveBegin += new VstPublicDelegates.PositionEventHandler(UIMainDlg_MousePtzMoveBegin);
      UIMainDlg.WindowRectDrawBegin += new System.EventHandler(UIMainDlg_WindowRectDrawBegin);
      UIMainDlg.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_PtzAbsolutePositionning);
      UIMainDlg.PtzStart += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_PtzStart);
      UIMainDlg.ButtonDisconnectServer += new System.EventHandler(UIMainDlg_ButtonDisconnectServer);
      UIMainDlg.MousePtzMoveDone += new VstPublicDelegates.PositionEventHandler(UIMainDlg_MousePtzMoveDone);
      UIMainDlg.ComboServerChanged += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ComboServerChanged);
      UIMainDlg.Load += new System.EventHandler(UIMainDlg_Load);
      UIMainDlg.AlarmOutputClicked += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_AlarmOutputClicked);
      UIMainDlg.WindowRightClick += new VstPublicDelegates.PositionEventHandler(UIMainDlg_WindowRightClick);
      UIMainDlg.ButtonConfig += new ClientInterface.ButtonConfigEventHandler(UIMainDlg_ButtonConfig);
      UIMainDlg.ButtonFullscreen += new System.EventHandler(UIMainDlg_ButtonFullscreen);
      UIMainDlg.ButtonPlayback += new System.EventHandler(UIMainDlg_ButtonPlayback);
      UIMainDlg.ButtonCamera += new System.EventHandler(UIMainDlg_ButtonCamera);
      UIMainDlg.MousePtzMove += new VstPublicDelegates.PositionEventHandler(UIMainDlg_MousePtzMove);
      UIMainDlg.CheckBoxRememberMe += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_CheckBoxRememberMe);
      UIMainDlg.PtzStop += new System.EventHandler(UIMainDlg_PtzStop);
      UIMainDlg.ButtonConnectServer += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ButtonConnectServer);
      UIMainDlg.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ZoomSliderChanged);
      UIMainDlg.ViewChanged += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ViewChanged);
      UIMainDlg.ButtonCallPreset += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ButtonCallPreset);
      UIMainDlg.WindowRectDrawn += new VstPublicDelegates.PositionEventHandler(UIMainDlg_WindowRectDrawn);
      UIMainDlg.ButtonManual += new VstPublicDelegates.SimpleEventHandler(UIMainDlg_ButtonManual);

      panelHider.Location = new System.Drawing.Point(0, 0);
      panelHider.Name = "panelHider";
      panelHider.Size = new System.Drawing.Size(200, 100);
      panelHider.TabIndex = 1;

      BtnDebugClose.Location = new System.Drawing.Point(0, 1);
      BtnDebugClose.Name = "BtnDebugClose";
      BtnDebugClose.Size = new System.Drawing.Size(56, 23);
      BtnDebugClose.TabIndex = 2;
      BtnDebugClose.Text = "CLOSE";
      BtnDebugClose.UseVisualStyleBackColor = true;
      BtnDebugClose.Click += new System.EventHandler(BtnDebugClose_Click);

      AutoScaleDimensions = new SizeF(96f, 96f);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      BackColor = Color.FromArgb(99, 99, 99);
      ClientSize = new System.Drawing.Size(793, 596);
      Controls.Add(BtnDebugClose);
      Controls.Add(panelHider);
      Controls.Add(UIMainDlg);
      Enabled = false;
      this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      Icon = (Icon)resources.GetObject("$this.Icon");
      MinimumSize = new System.Drawing.Size(731, 400);
      Name = "MainForm";
      Text = "VideoWave OneTrack";
      base.Load += new System.EventHandler(MainForm_Load);
      ResizeBegin += new System.EventHandler(MainForm_ResizeBegin);
      Activated += new System.EventHandler(MainForm_Activated);
      FormClosed += new System.Windows.Forms.FormClosedEventHandler(MainForm_FormClosed);
      base.Move += new System.EventHandler(MainForm_Move);
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
      base.Resize += new System.EventHandler(MainForm_Resize);
      ResizeEnd += new System.EventHandler(MainForm_ResizeEnd);
      ResumeLayout(false);
    }



    /// <summary>
    /// Runs on the native callback path and only sets flags instead of touching controls.
    /// timer1_Tick consumes m_bMustCheckShowWizard.
    /// </summary>
    public void OnNotifyCallback(uint nNotifyType, uint nNotifySubType)
    {
      if (m_bClosing)
        return;

      switch (nNotifyType)
      {
        case 10u:
          // The wizard check is skipped while a configuration dialog is open.
          if (!m_bInConfigDialog)
            m_bMustCheckShowWizard = true;

          // Assigned rather than OR-ed, so with the secret section hidden this clears any pending
          // request.
          m_bMustRefreshBandwidthTransmission = m_bSecretStuffVisible;
          m_bMustRefreshInterface = true;
          break;

        case 11u:
          m_bMustRefreshInterface = true;
          break;
       
        case 13u:
          m_bMustRefreshAlarmPins = true;
          break;
       
        case 15u:
          m_bMustRefreshBandwidthInfo = m_bSecretStuffVisible;
          break;

        case 18u:
          m_bMustRefreshMetersInfo = true;
          break;
      }
    }


    /// <summary>
    /// Each event works on m_nCurrentCamIdx: 0 stops, 1 moves continuously with three parameters, 2
    /// calls preset nParam1, 3 switches camera.
    /// </summary>
    public unsafe void OnJoystickCallback(int nEvent, int nParam1, int nParam2, int nParam3)
    {
      if (m_bClosing)
        return;

      if (nEvent == 0)
        Module1.StopCameraMovement(m_pMultiServerInstance, m_nCurrentCamIdx);
      else if (nEvent == 1)
        Module1.MoveCameraContinuous(m_pMultiServerInstance, m_nCurrentCamIdx, nParam1, nParam2, nParam3);
      else if (nEvent == 2)
        Module1.GoToPreset(m_pMultiServerInstance, m_nCurrentCamIdx, nParam1);
      else if (nEvent == 3)
      {
        // Stops the current camera before switching, so it is not left moving after UIMainDlg
        // changes the selection.
        Module1.StopCameraMovement(m_pMultiServerInstance, m_nCurrentCamIdx);
        UIMainDlg.JoystickSwitchCam(nParam1);
      }
    }

    /// <summary>
    /// While a manual rectangle is drawn, overlays 0 and 1 of the camera are disabled.
    /// MousePtzMoveDone and the switch into view mode 2 turn them back on.
    /// </summary>
    public unsafe void RefreshDisplayWindowClipping(int nCamIdx, bool bInManualRect)
    {
      if (bInManualRect)
      {
        Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 0, false);
        Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 1, false);
      }
      else
      {
        Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 0, true);
        Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 1, true);
      }
    }

    /// <summary>
    /// Sets overlay visibility for all 32 slots from the view mode, then caps frame rates by camera
    /// count.
    /// </summary>
    public unsafe void RefreshDisplayWindowVisibility()
    {
      switch (m_nCurrentViewMode)
      {
        // Mode 0 hides everything and then shows only overlay 0 of the current camera.
        case 0:
          for (int index = 0; index < 32; ++index)
          {
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 0, false);
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 1, false);
          }
          Module1.SetOverlayVisible(m_pMultiServerInstance, m_nCurrentCamIdx, 0, true);
          break;
        case 1:
          for (int index = 0; index < 32; ++index)
          {
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 0, true);
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 1, false);
          }
          break;
        case 2:
          for (int index = 0; index < 32; ++index)
          {
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 0, true);
            Module1.SetOverlayVisible(m_pMultiServerInstance, index, 1, true);
          }
          break;
      }
      int nCameraCount = Module1.GetCameraCount(m_pMultiServerInstance);
      // Zero or negative counts use divisor 1, which gives 90 fps and avoids dividing by zero.
      int nDivisor = nCameraCount <= 0 ? 1 : nCameraCount;
      int nCurrentCamFps = 30;
      // With 3 cameras this gives 30 fps for every slot. In mode 1 it becomes 120/3 = 40, and the
      // current camera gets 40 too. With 20 cameras, 90/20 = 4, which is raised to 5.
      int nFps = 90 / nDivisor;
      if (m_nCurrentViewMode == 1)
      {
        nFps = 120 / nDivisor;
        // Taken before the clamp below, so in mode 1 the current camera can end below 5.
        nCurrentCamFps = nFps;
      }
      if (nFps < 5)
        nFps = 5;
      for (int index = 0; index < 32; ++index)
        Module1.SetCameraMaxFps(m_pMultiServerInstance, index, nFps);
      // Applied after the loop so the current camera's rate overrides the shared cap.
      Module1.SetCameraMaxFps(m_pMultiServerInstance, m_nCurrentCamIdx, nCurrentCamFps);
    }

    /// <summary>
    /// Sets the window title from the COMPANY/APPLICATION_TITLE key of Captions\OEM.ini under the
    /// install path, falling back to the default text, then loads the OEM skin for the globals and
    /// the dialog.
    /// </summary>
    public void LoadOemSkin()
    {
      unsafe
      {
        string message = null;
        string installedPath = new string(m_pInstalledPath);
        string captionsPath = installedPath + "\\Captions";
        string key = "APPLICATION_TITLE";
        string fileName = "OEM.ini";
        Module1.LoadCaption(ref message, "COMPANY", key, "VideoWave OneTrack", captionsPath, fileName);

        {
          float dpiX = CreateGraphics().DpiX;
          string messageDpi = null;

          // At 120 DPI, for example, the title becomes the caption, " - ", and the MSG_WRONG_DPI
          // text from Main.ini.
          if ((int)dpiX != 96)
          {
            Module1.LoadCaption(ref messageDpi, "MESSAGES", "MSG_WRONG_DPI", "WARNING: The screen DPI should be set to 96 for proper display", captionsPath, "Main.ini");
            message += " - " + messageDpi;
          }
        }

        Text = message;

        VstTools.COemGlobal.Load(installedPath);
        UIMainDlg.LoadOemSkin(installedPath);
      }
    }

    /// <summary>
    /// Shows the wait cursor on both the form and the dialog. A nonzero timeout arms an auto-hide
    /// that timer1_Tick checks.
    /// </summary>
    public unsafe void ShowHourglass(uint nTimeout)
    {
      m_bHourglassAutoHide = false;
      m_bShowHourglass = true;
      UseWaitCursor = true;
      Cursor = Cursors.WaitCursor;
      UIMainDlg.ShowHourglass();

      // nTimeout is unsigned, so this only returns for zero, which leaves auto-hide off.
      if (nTimeout <= 0U)
        return;
      // For example, the 5000 passed on disconnect makes the deadline the current tick count plus
      // 5000 ms.
      m_nHourglassAutoHideTime = Module1.GetTickCount() + nTimeout;
      m_bHourglassAutoHide = true;
    }

    public void HideHourglass()
    {
      m_bShowHourglass = false;
      UIMainDlg.HideHourglass();
      Cursor = Cursors.Default;
      UseWaitCursor = false;
    }

    public void OnMessageHideDialog(long nParam)
    {
      ToggleNotificationDialog(false, true);
    }

    public void OnMessageShowDialog(long nParam)
    {
      ToggleNotificationDialog(true, false);
    }

    /// <summary>
    /// Dispatches one numbered refresh while holding m_pMutex. m_bClosing is rechecked after the
    /// wait, so a close that started meanwhile skips the refresh.
    /// </summary>
    public void InterfaceThreadEvent()
    {
      m_pMutex.WaitOne();

      if (!m_bClosing)
      {
        switch (m_nInterfaceThreadEventNo)
        {
          case 110:
            RefreshStatus();
            break;
          
          case 111:
            RefreshCameraStatus();
            break;
          
          case 112:
            RefreshManualMode();
            break;
          
          case 113:
            RefreshZoomPos();
            break;
          
          case 114:
            RefreshPanTiltPos();
            break;
          
          case 115:
            RefreshInterface();
            break;
          
          case 116:
            RefreshAlarmPins();
            break;
          
          case 117:
            RefreshBandwidthInfo();
            break;
          
          case 118:
            // Event 118 reruns the connect handler with both parameters zero.
            VstPublicDelegates.SimpleEventArgs e = new VstPublicDelegates.SimpleEventArgs(0L, 0L);
            UIMainDlg_ButtonConnectServer(null, e);
            break;

          case 119:
            RefreshMetersInfo();
            break;
        }
      }

      m_pMutex.ReleaseMutex();
    }

    /// <summary>
    /// Fetches per-camera status into a pooled buffer of 32 records of 514 bytes each (16448
    /// bytes). It then shows the current camera's text as the action and sets icons and tooltips
    /// for every slot.
    /// </summary>
    public unsafe void RefreshCameraStatus()
    {
      stCameraStatusDetails* camStatBoxes = (stCameraStatusDetails*)Module1.PoolAlloc(Module1.GetMemoryPool(20000000u, false), 16448);
      Module1.GetCameraStatusDetails(m_pMultiServerInstance, 32, m_pCameraStatus, camStatBoxes);

      {
        int num = m_nCurrentCamIdx;

        if (num >= 0 && num < 32)
        {
          // Record num starts at num*514. For camera 2 that is byte 1028, and its text is read
          // from there.
          string action = new string((sbyte*)((long)num * 514L + (long)camStatBoxes));
          UIMainDlg.Action = action;
        }
      }

      for (int camIdx = 0; camIdx < 32; ++camIdx)
      {
        // Points at byte 513 of the record. For camera 2, byte 1540 drives the action icon, byte
        // 1541 the warning icon, and the tooltip is the text at the record start.
        stCameraStatusDetails* camStatBoxPointer = (stCameraStatusDetails*)((long)camStatBoxes + camIdx * 514 + 513);

        UIMainDlg.ShowActionIcon(camIdx, *((byte*)camStatBoxPointer - 1) != 0);
        UIMainDlg.ShowWarningIcon(camIdx, *((byte*)camStatBoxPointer) != 0);

        string toolTip = new string((sbyte*)((long)camStatBoxPointer - 513L));
        UIMainDlg.SetIconToolTip(camIdx, toolTip);
      }

      if ((IntPtr)camStatBoxes == IntPtr.Zero)
        return;
      Module1.PoolFree(Module1.GetMemoryPool(20000000u, false), (void*)camStatBoxes);
    }

    public void RefreshManualMode()
    {
      UIMainDlg.PushManualButton(m_bManualMode);
    }

    public void RefreshZoomPos()
    {
      UIMainDlg.SetZoomLevel(m_nZoomPosRound);
    }

    public void RefreshPanTiltPos()
    {
      UIMainDlg.SetAbsolutePanTilt(m_nPanPosRound, m_nTiltPosRound);
    }

    /// <summary>
    /// Resets all servers unless a configuration dialog is open.
    /// </summary>
    public unsafe void AutoLogoff()
    {
      if (m_bInConfigDialog)
        return;
      Module1.ResetAllServers(m_pMultiServerInstance);
    }

    /// <summary>
    /// When a playback form is open, the toggle is passed to it and the main window's state is
    /// untouched. Otherwise the section, camera names, status and server enabling are flipped
    /// together.
    /// </summary>
    public unsafe void SecretStringTyped()
    {
      if (m_pPlaybackForm != null)
      {
        m_pPlaybackForm.ToggleSecretSection();
      }
      else
      {
        byte bVisible = m_bSecretStuffVisible ? (byte)0 : (byte)1;
        m_bSecretStuffVisible = (int)bVisible != 0;
        UIMainDlg.ShowSecretSection((int)bVisible != 0);
        FillCameraNames();
        RefreshStatus();
        Module1.SetAllServersEnabled(m_pMultiServerInstance, m_bSecretStuffVisible);
      }
    }

    /// <summary>
    /// Forces the secret section off. The null check lets this run before the server instance
    /// exists.
    /// </summary>
    public unsafe void HideSecretStuff()
    {
      m_bSecretStuffVisible = false;
      if (m_pMultiServerInstance != null)
        Module1.SetAllServersEnabled(m_pMultiServerInstance, false);
      UIMainDlg.ShowSecretSection(false);
      FillCameraNames();
      RefreshStatus();
    }

    public void EscKeyTyped()
    {
      SetFullScreen(false);
    }

    /// <summary>
    /// Passes the wheel delta with tracking code 10 to the current camera, except while a
    /// configuration dialog is open.
    /// </summary>
    public unsafe void MouseWheelScrolled(int nDelta)
    {
      if (m_bInConfigDialog)
        return;
      Module1.StartCameraTracking(m_pMultiServerInstance, m_nCurrentCamIdx, 10, nDelta, 0, 0, 0, 0, 0);
    }

    public void CreateNotificationDialog()
    {
    }

    public void ToggleNotificationDialog(bool bForceShow, bool bForceHide)
    {
    }

    /// <summary>
    /// Fits the dialog to the client area and, once the native instance exists, refreshes all
    /// servers.
    /// </summary>
    public unsafe void ResizeInternal()
    {
      ((Control)UIMainDlg).Size = ClientSize;
      if (m_pMultiServerInstance == null)
        return;
      Module1.RefreshAllServers(m_pMultiServerInstance);
    }

    /// <summary>
    /// nEnable 0 turns every slot off (live mode 0). Any other value picks the mode from the view,
    /// and 2 also sets the soft-enable flag.
    /// </summary>
    public unsafe void EnableLiveVideo(int nEnable)
    {
      bool bSoftEnable = nEnable == 2;

      for (int camIdx = 0; camIdx < 32; ++camIdx)
      {
        int nLiveMode;

        if (nEnable == 0)
        {
          nLiveMode = 0;
        }
        else
        {
          switch (m_nCurrentViewMode)
          {
            case 0:
              // In mode 0 with camera 3 selected, camera 3 gets 3 (or 2 inside a config dialog)
              // and the rest get 0. Mode 2 gives the others 1 instead.
              nLiveMode = camIdx != m_nCurrentCamIdx ? 0 : (!m_bInConfigDialog ? 3 : 2);
              break;
            case 1:
              nLiveMode = 2;
              break;
            case 2:
              nLiveMode = camIdx != m_nCurrentCamIdx ? 1 : (!m_bInConfigDialog ? 3 : 2);
              break;
            default:
              nLiveMode = 0;
              break;
          }
        }
        Module1.SetCameraResolution(m_pMultiServerInstance, camIdx, nLiveMode, bSoftEnable);
      }
    }

    /// <summary>
    /// Copies the string as ANSI, including its terminator, into pStr. The caller's buffer must
    /// hold the converted length plus one byte. If the conversion yields no pointer, pStr becomes
    /// an empty string.
    /// </summary>
    public unsafe void StringToCharPtr(sbyte* pStr, string oString)
    {
      IntPtr hglobalAnsi = Marshal.StringToHGlobalAnsi(oString);
      sbyte* pSource = (sbyte*)hglobalAnsi.ToPointer();
      if (pSource != null)
      {
        sbyte* pDest = pStr;
        sbyte ch;
        do
        {
          ch = *pSource;
          *pDest = ch;
          ++pSource;
          ++pDest;
        }
        while ((int)ch != 0);
        // The unmanaged copy is freed only after the terminator is written.
        Marshal.FreeHGlobal(hglobalAnsi);
      }
      else
        *pStr = 0;
    }

    /// <summary>
    /// Leaves the background unpainted; the form shows only what its child controls draw.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    /// <summary>
    /// Message 32 is the Win32 set-cursor message. While the hourglass flag is set, it forces the
    /// wait cursor and returns without calling the base handler. 1143 and 1144 go to the
    /// notification dialog handlers.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      switch (m.Msg)
      {
        case 32:
          if (m_bShowHourglass)
          {
            Cursor.Current = Cursors.WaitCursor;
            return;
          }
          Cursor.Current = Cursors.Default;
          break;
        case 1143:
          OnMessageHideDialog(m.WParam.ToInt64());
          break;
        case 1144:
          OnMessageShowDialog(m.WParam.ToInt64());
          break;
      }

      base.WndProc(ref m);
    }

    private void UIMainDlg_Load(object sender, System.EventArgs e)
    {
    }

    private void UIMainDlg_ButtonConfig(object sender, ClientInterface.ButtonConfigEventArgs e)
    {
      OpenExternDialog((int)e.DialogNo);
    }

    /// <summary>
    /// Shows a hourglass that auto-hides after 5 seconds and stops autologin on the servers.
    /// </summary>
    private unsafe void UIMainDlg_ButtonDisconnectServer(object sender, System.EventArgs e)
    {
      ShowHourglass(5000U);
      Module1.StopAutologin(m_pMultiServerInstance);
    }

    private unsafe void UIMainDlg_ButtonCallPreset(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      Module1.GoToPreset(m_pMultiServerInstance, m_nCurrentCamIdx, (int)e.nParam1);
    }

    /// <summary>
    /// panelHider always follows the full form size. The rest waits for load, is skipped while
    /// m_bSkipResize is set, and the server refresh is deferred to ResizeEnd while a drag is in
    /// progress.
    /// </summary>
    private void MainForm_Resize(object sender, System.EventArgs e)
    {
      panelHider.Size = Size;

      if (m_bSkipResize || !m_bLoaded)
        return;
      ((Control)UIMainDlg).Size = ClientSize;
      m_oFormPositionManager.Update((Form)this);

      if (m_bResizing)
        return;
      ResizeInternal();
    }

    /// <summary>
    /// Cancels while the splash is still visible. In embedded mode a user close is cancelled unless
    /// it came from the debug button.
    /// </summary>
    private unsafe void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      SplashForm oSplashForm = m_oSplashForm;
      if (oSplashForm != null && oSplashForm.bStillVisible())
      {
        e.Cancel = true;
      }
      else if (m_bEmbeddedMode && e.CloseReason == CloseReason.UserClosing && !m_bDebugCloseButtonClicked)
      {
        e.Cancel = true;
      }
      else
      {
        // Closing happens in two passes. The first pass saves the window position, prepares the
        // removal of the video windows, sets m_bClosing and the thread stop flag, and cancels the
        // close. The form stays open until a later close request runs the second pass, which
        // removes the windows.
        if (!m_bClosing)
        {
          m_oFormPositionManager.SaveWindowPositionning((Form)this, 0, (CConfigSystemBase*)m_pConfigClientSystem, m_nCurrentViewMode, m_nCurrentCamIdx);
          Module1.PrepareRemoveAll(m_pMultiServerInstance);
          m_bClosing = true;
          m_bThreadStop = true;
          e.Cancel = true;
        }
        else
        {
          timer1.Enabled = false;

          // Waits up to one second for the mutex and, failing that, waits without limit before
          // removing the windows, then joins the interface thread.
          if (m_pMutex.WaitOne(1000) || m_pMutex.WaitOne())
          {
            Module1.RemoveAllWindows(m_pMultiServerInstance);
            Hide();
            Module1.RefreshServerState(m_pMultiServerInstance);
            m_pMutex.ReleaseMutex();
            m_pInterfaceThread.Join();
          }
        }
      }
    }

    /// <summary>
    /// Applies a new view mode and camera from the event and does nothing if both are unchanged.
    /// </summary>
    private unsafe void UIMainDlg_ViewChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      int oldViewMode = m_nCurrentViewMode;
      int newViewMode = (int)e.nParam1;
      int oldCamIdx = m_nCurrentCamIdx;
      int newCamIdx = (int)e.nParam2;

      if (newViewMode == oldViewMode && newCamIdx == oldCamIdx)
        return;
      bool bNeedToChangeVisibility = true;
      // Mode 1 shows overlay 0 of every slot and caps every slot alike, so switching cameras
      // inside it needs no visibility or live-video change.
      if (oldViewMode == 1 && newViewMode == 1)
        bNeedToChangeVisibility = false;

      m_nCurrentViewMode = newViewMode;
      m_nCurrentCamIdx = newCamIdx;

      bool bWasInMainZoom = oldViewMode == 2;
      bool bIsInMainZoom = newViewMode == 2;

      // Entering or leaving mode 2 moves the duplicate video window: it is detached from the old
      // camera and attached to the new one, with clipping restored.
      if (bWasInMainZoom || bIsInMainZoom)
      {
        System.IntPtr itmVideoWnd = UIMainDlg.GetDuplicateVideoWnd();

        if (bWasInMainZoom)
          Module1.DetachVideoWindow(m_pMultiServerInstance, oldCamIdx, (HWND__*)itmVideoWnd.ToPointer());

        if (bIsInMainZoom)
        {
          Module1.AttachVideoWindow(m_pMultiServerInstance, newCamIdx, (HWND__*)itmVideoWnd.ToPointer());
          RefreshDisplayWindowClipping(newCamIdx, false);
        }
      }

      Module1.RefreshAllServers(m_pMultiServerInstance);

      if (bNeedToChangeVisibility)
      {
        RefreshDisplayWindowVisibility();
        EnableLiveVideo(1);
      }

      // Lists, alarms, meters and permissions depend on the selected camera, so they are refilled
      // on every change.
      FillPresetListBox();
      FillAlarmNames();
      RefreshAlarmPins();
      RefreshMetersInfo();
      FillPermissions();
      FillPermissionsSelectedCamera(m_nCurrentCamIdx);
    }

    private void UIMainDlg_ComboServerChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      FillRememberMe((int)e.nParam1);
    }

    private unsafe void UIMainDlg_AlarmOutputClicked(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      // Only nParam2 == 1 switches the pin on; any other value switches it off.
      int nChgState = e.nParam2 == 1L ? 1 : 0;
      Module1.SetAlarmPinState(m_pMultiServerInstance, m_nCurrentCamIdx, (int)e.nParam1, 0, nChgState != 0);
    }

    private unsafe void UIMainDlg_PtzStart(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      Module1.MoveCameraDirection(m_pMultiServerInstance, m_nCurrentCamIdx, (byte)e.nParam1);
    }

    private unsafe void UIMainDlg_PtzStop(object sender, System.EventArgs e)
    {
      Module1.StopCameraDirection(m_pMultiServerInstance, m_nCurrentCamIdx);
    }

    private unsafe void UIMainDlg_PtzAbsolutePositionning(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      // Sets pan and tilt from the event with zoom zero. The flag triple true,true,false matches
      // the values filled here, while ZoomSliderChanged passes the reverse triple with only zoom
      // filled.
      Module1.SetCameraPanTiltZoom(m_pMultiServerInstance, m_nCurrentCamIdx, (int)e.nParam1, (int)e.nParam2, 0.0f, true, true, false);
    }

    private unsafe void UIMainDlg_ZoomSliderChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      Module1.SetCameraPanTiltZoom(m_pMultiServerInstance, m_nCurrentCamIdx, 0.0f, 0.0f, (int)e.nParam1, false, false, true);
    }

    private void UIMainDlg_WindowRectDrawBegin(object sender, System.EventArgs e)
    {
      RefreshDisplayWindowClipping(m_nCurrentCamIdx, true);
    }

    private unsafe void UIMainDlg_ButtonManual(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      int nManual = (long)e.nParam1 == 1L ? 1 : 0;
      Module1.SetManualMode(m_pMultiServerInstance, m_nCurrentCamIdx, nManual != 0);
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    private void UIMainDlg_ButtonFullscreen(object sender, System.EventArgs e)
    {
      byte bWindow = m_bFullScreen ? (byte)0 : (byte)1;
      SetFullScreen((int)bWindow != 0);
    }

    private void UIMainDlg_ButtonCamera(object sender, System.EventArgs e)
    {
      OpenExternDialog(11);
    }

    /// <summary>
    /// Runs every 300 ms. It decides once whether to launch the wizard, opens it after the splash
    /// is gone, and expires the hourglass deadline.
    /// </summary>
    private unsafe void timer1_Tick(object sender, System.EventArgs e)
    {
      if (m_bMustCheckShowWizard)
      {
        m_bMustCheckShowWizard = false;
        bool bShowWizard = false;

        // The wizard is only considered while loading is incomplete, auto-launch is still allowed,
        // and server 0 is online.
        if (!Module1.IsLoadComplete(m_pMultiServerInstance) && m_bAutoWizardLaunchAllowed)
          bShowWizard = Module1.IsServerOnline(m_pMultiServerInstance, 0);

        m_bAutoWizardLaunchAllowed = false;

        if (bShowWizard)
          m_bMustShowWizard = true;
      }

      if (m_bMustShowWizard)
      {
        SplashForm oSplashForm = m_oSplashForm;
        // With no splash form the wizard is never opened, and m_bMustShowWizard stays set.
        if (oSplashForm != null && !oSplashForm.bStillVisible())
        {
          m_bMustShowWizard = false;
          OpenExternDialog(0);
        }
      }

      // Clears only the flag that WndProc reads. The dialog's hourglass and the form's Cursor and
      // UseWaitCursor stay as ShowHourglass set them.
      if (m_bHourglassAutoHide && Module1.GetTickCount() >= m_nHourglassAutoHideTime)
      {
        m_bHourglassAutoHide = false;
        m_bShowHourglass = false;
      }
    }

    private void MainForm_Move(object sender, System.EventArgs e)
    {
      m_oFormPositionManager.Update((Form)this);
    }

    /// <summary>
    /// Ends a mouse PTZ drag with tracking code 9 and re-enables the overlays that
    /// WindowRectDrawBegin disabled.
    /// </summary>
    private unsafe void UIMainDlg_MousePtzMoveDone(object sender, VstPublicDelegates.PositionEventArgs e)
    {
      Module1.StartCameraTracking(m_pMultiServerInstance, m_nCurrentCamIdx, 9, 0, 0, 0, 0, 0, 0);
      RefreshDisplayWindowClipping(m_nCurrentCamIdx, false);
    }

    private unsafe void MainForm_ResizeBegin(object sender, System.EventArgs e)
    {
      m_bResizing = true;
      UIMainDlg.ResizeBegin();
    }

    private unsafe void MainForm_ResizeEnd(object sender, System.EventArgs e)
    {
      m_bResizing = false;
      UIMainDlg.ResizeEnd();
      if (m_pMultiServerInstance == null)
        return;
      Module1.RefreshAllServers(m_pMultiServerInstance);
    }

    /// <summary>
    /// If a resize is still flagged when the form is activated, it is finished the same way as in
    /// ResizeEnd.
    /// </summary>
    private unsafe void MainForm_Activated(object sender, System.EventArgs e)
    {
      if (!m_bResizing)
        return;
      m_bResizing = false;
      UIMainDlg.ResizeEnd();
      if (m_pMultiServerInstance == null)
        return;
      Module1.RefreshAllServers(m_pMultiServerInstance);
    }

    private unsafe void BtnDebugClose_Click(object sender, System.EventArgs e)
    {
      m_bDebugCloseButtonClicked = true;
      // Message 16 is the Win32 close message. Posting it sends the close through FormClosing with
      // the debug flag set, which lets it pass the embedded-mode check.
      Module1.PostMessageW((HWND__*)this.Handle.ToPointer(), 16U, 0U, 0);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // base.Dispose runs in finally, so it still runs when DestroyForm throws.
      if (disposing)
      {
        try
        {
          this.DestroyForm();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    public delegate void OnAutoLogoff();
    public delegate void OnEscKeyTyped();
    public delegate void OnHideSecretStuff();
    public delegate void OnInterfaceThreadEvent();
    public delegate void OnMouseWheelScrolled(int nDelta);
    public delegate void OnSecretStringTyped();
  }
}
