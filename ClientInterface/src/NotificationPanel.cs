/*
 * A user control that stacks three pages under a top strip (a notification list, a server list and
 * a configuration page) and switches between them with three push buttons through
 * SelectDisplayPanel. Most public methods forward straight to the two child lists,
 * notificationWnd1 and notificationPanelServers1, while child events and button clicks are
 * repacked and raised again as this control's own events. Layout runs through a chain of Resize
 * handlers: ResizeControls sizes the pages, and each page's handler places its buttons or copies
 * the notification list's size, so the order of those size changes matters. A 500 ms timer makes
 * the list blink and, every fifth tick, copies each server's ignoring state from the notification
 * list to the server list, looping over the count kept by ServerListClear and ServerListAdd.
 */
using VstPublicDelegates;
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ClientInterface
{
    public partial class NotificationPanel : UserControl
    {
        // Notification.
        public event VstPublicDelegates.NotificationEventHandler NotificationSelected;
        /// <summary>
        /// Raised only from notificationWnd1_NotificationSelected, which passes the child's args
        /// through unchanged; the null check skips the call when nothing has subscribed.
        /// </summary>
        protected virtual void OnNotificationSelected(VstPublicDelegates.NotificationEventArgs e) { if (NotificationSelected != null) NotificationSelected(this, e); }

        //Config.
        public event EventHandler ButtonOptions;
        /// <summary>
        /// Raised when BtnOptions is clicked; the button's ButtonEventArgs goes out typed as plain
        /// EventArgs.
        /// </summary>
        protected virtual void OnButtonOptions(EventArgs e) { if (ButtonOptions != null) ButtonOptions(this, e); }

        //Server.
        public event SimpleEventHandler OpenWithClient;
        /// <summary>
        /// Fed by two paths: BtnOpenServer sends the selected server with camera -1, and the list's
        /// OpenWithClient sends the event's server and first camera.
        /// </summary>
        protected virtual void OnOpenWithClient(VstPublicDelegates.SimpleEventArgs e) { if (OpenWithClient != null) OpenWithClient(this, e); }

        //Ignore server.
        public event SimpleEventHandler ButtonIgnoreServer;
        /// <summary>
        /// Fed only by BtnIgnoreServer, with the selected server index and camera -1.
        /// </summary>
        protected virtual void OnButtonIgnoreServer(VstPublicDelegates.SimpleEventArgs e) { if (ButtonIgnoreServer != null) ButtonIgnoreServer(this, e); }

        //Ignore rule.
        public event SimpleEventHandler IgnoreEvents;
        /// <summary>
        /// Fed by the list's IgnoreEvents with the event's server and first camera; nCamNo2 is not
        /// passed on.
        /// </summary>
        protected virtual void OnIgnoreEvents(VstPublicDelegates.SimpleEventArgs e) { if (IgnoreEvents != null) IgnoreEvents(this, e); }

        // Oem captions.
        private string m_oOemLbConnections;

        // Server count.
        private int m_nServerCount = 0;

        // Only once per x interval update of buttons.
        private int m_nTimerIgnoringCounter = 0;

        // .ini file tools.
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// Only builds the designer controls; placement, sample data and the timer wait for the
        /// Load event.
        /// </summary>
        public NotificationPanel()
        {
            InitializeComponent();
        }

        private void NotificationPanel_Load(object sender, EventArgs e)
        {
            // Set position.
            panelNotif.Location = new Point(0, panelTop.Height);
            // All three pages share one spot just under panelTop, so they overlap; Load never
            // calls SelectDisplayPanel, so all three keep their designer visibility until a caller
            // picks one.
            panelServers.Location = panelNotif.Location;
            panelConfig.Location = panelNotif.Location;
            notificationPanelServers1.Location = new Point(0, 0);
            notificationWnd1.Location = new Point(0, 0);

            // Set BackColor behind windows.
            statusWndDecoration1.EnablePaintBackground(true);

            // Initial resize of controls.
            ResizeControls();

            // Update controls.
            UpdateControls();

            // Set initial status.
            SetStatus("Communicating with server", false, false, true);

            // Servers
            ServerListClear();
            // ServerListClear runs first so m_nServerCount restarts at 0; this single add makes it
            // 1, which is how many servers the timer's ignoring loop will visit.
            VstDefines.stNotifServerElement oTempServer;
            oTempServer = new VstDefines.stNotifServerElement();
            oTempServer.sName = "First item";
            ServerListAdd(ref oTempServer);
            ServerListSetState(0, (int)VstDefines.staNotifStates.STATE_ALARM);

            // Set initial dummy connection display.
            SetConnectionCount(208, 255);

            // Set new dummy values into the notification area.
            ListClear(1);
            // Sample rows that go through the by-value string overload, since string literals
            // can't be passed by ref.
            ListAddNew(1111, 0, 1, 1, 0, 1, 30, 3, "2011-12-24", "12:32:22", "First");
            ListAddNew(2222, 1, 2, 2, 1, -1, 15, 5, "2011-12-24", "12:32:22", "Second");

            // Start update timer.
            timer1.Interval = 500; // Block refresh any time.
            // Tick runs on the UI thread, so the handler can touch controls directly.
            timer1.Enabled = true;
            timer1.Start();
        }
        /// <summary>
        /// Pairs with ResizeEnd; both only forward to the two child lists, in the same order.
        /// </summary>
        public void ResizeBegin()
        {
            notificationWnd1.ResizeBegin();
            notificationPanelServers1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            notificationWnd1.ResizeEnd();
            notificationPanelServers1.ResizeEnd();
        }

        private void NotificationPanel_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// The order matters: setting panelNotif.Size fires panelNotif_Resize, which resizes
        /// notificationWnd1 and moves BtnAck, and only then do panelServers and panelConfig copy
        /// those values. A Resize event fires only when the size really changes.
        /// </summary>
        private void ResizeControls()
        {
            // Fires panelTop_Resize, which places the logo from this control's width.
            panelTop.Width = this.Width;

            int nNewWidth = this.Width;
            // Fills the height left under the top strip, e.g. 519 - 91 = 428.
            int nNewHeight = this.Height - panelNotif.Top;
            panelNotif.Size = new Size(nNewWidth, nNewHeight);
            // Must follow the line above, because panelServers_Resize copies notificationWnd1.Size
            // and BtnAck.Location, which panelNotif_Resize has just updated.
            panelServers.Size = panelNotif.Size;
            // Takes the list's size, not the page's, so the config page ends up as tall as the
            // list above the buttons.
            panelConfig.Size = notificationWnd1.Size;
        }

        /// <summary>
        /// GetSelectedIndex returns a negative value when no server is selected, which disables
        /// both server buttons.
        /// </summary>
        private void UpdateControls()
        {
            long nSelectedServer = notificationPanelServers1.GetSelectedIndex();
            bool bServerSelected = nSelectedServer >= 0;
            BtnOpenServer.Enabled = bServerSelected;
            BtnIgnoreServer.Enabled = bServerSelected;
        }

        private void panelTop_Resize(object sender, EventArgs e)
        {
           
            // With a width of 980 and a 207-wide logo, Left = 980 - 207 + 5 = 778, so the logo
            // runs 5 px past the right edge.
            pictureBoxLogo.Left = this.Width - pictureBoxLogo.Width + 5;
            statusWndDecoration1.Width = pictureBoxLogo.Left;
            labelConnections.Left = 7;
            // Keeps a 7 px margin on each side, e.g. 778 - 14 = 764.
            labelConnections.Width = statusWndDecoration1.Width - 14;
        }

        private void panelNotif_Resize(object sender, EventArgs e)
        {
            // Each button sits 1 px above the bottom; for a 411 px page and 38 px buttons, Top =
            // 411 - 38 - 1 = 372.
            BtnAck.Top = panelNotif.Height - BtnAck.Height - 1;
            BtnPrev.Top = panelNotif.Height - BtnPrev.Height - 1;
            BtnNext.Top = panelNotif.Height - BtnNext.Height - 1;

            // Leaves room for the button row plus a gap: 411 - 38 - 7 = 366, i.e. 6 px above the
            // buttons at 372.
            notificationWnd1.Size = new Size(panelNotif.Width, panelNotif.Height - BtnPrev.Height - 7);
        }

        private void panelServers_Resize(object sender, EventArgs e)
        {
            // Reuses the notification list's size, which is only current once panelNotif has been
            // resized.
            notificationPanelServers1.Size = notificationWnd1.Size;
            BtnOpenServer.Location = BtnAck.Location;
            // Places Ignore 1 px right of Open, e.g. 4 + 90 + 1 = 95 when BtnAck is at x = 4.
            BtnIgnoreServer.Left = BtnOpenServer.Left + BtnOpenServer.Width + 1;
            BtnIgnoreServer.Top = BtnOpenServer.Top;
            
        }

        private void panelConfig_Resize(object sender, EventArgs e)
        {
            // Mirrors the label's left margin on the right: with Left 21 and width 269, Width =
            // 269 - 42 = 227.
            LbConfigDesc.Width = panelConfig.Width - (LbConfigDesc.Left * 2);
            // Centres the button: 134 - 45 = 89 for a 269 px page and a 90 px button.
            BtnOptions.Left = (panelConfig.Width / 2) - (BtnOptions.Width / 2);
        }

        /// <summary>
        /// Resets the count the timer loops over, together with the list itself.
        /// </summary>
        public void ServerListClear()
        {
            m_nServerCount = 0;
            notificationPanelServers1.ListClear();
        }
        public bool ServerListAdd(ref VstDefines.stNotifServerElement oElement)
        {
            // The count goes up before the add and whatever ListAdd returns, so it counts calls,
            // not stored entries.
            m_nServerCount++;
            return notificationPanelServers1.ListAdd(ref oElement);
        }
        public void ServerListSetState(int nIndex, int nState)
        {
            notificationPanelServers1.SetState(nIndex, nState);
        }

        public void SetConnectionCount(int nConnectedCount, int nTotalCount)
        {
            // m_oOemLbConnections stays null until LoadOemSkin succeeds, and a null string
            // concatenates as empty, so the Load call shows " 208/255".
            labelConnections.Text = m_oOemLbConnections + " " + nConnectedCount.ToString() + "/" + nTotalCount.ToString();
        }


        public void SetStatus(string sStatus, bool bRed, bool bBlink, bool bConnected)
        {
        }

        /// <summary>
        /// Blinks on every tick; the counter runs 0→4 over four ticks, and the fifth tick finds 4,
        /// resets it and refreshes the ignoring state, so with 500 ms that is every 2.5 s.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            notificationWnd1.Blink();

            // Once per X interval, update the displayed ignoring state.
            if (m_nTimerIgnoringCounter >= 4)
            {
                m_nTimerIgnoringCounter = 0;
                // Uses position x both as the server number asked of notificationWnd1 and as the
                // row index in notificationPanelServers1.
                for (Int32 x = 0; x < m_nServerCount; x++)
                {
                    bool bIgnore = notificationWnd1.IsCurrentlyIgnoring(x);
                    notificationPanelServers1.SetIgnoringState(x, bIgnore);
                }
            }
            else m_nTimerIgnoringCounter++;
        }

        // ---------------------------------------------------------------------------------------------------
        // Ligth mirror of notification window functions.
        // ---------------------------------------------------------------------------------------------------
        public void ListClear(long nMsgNo)
        {
            notificationWnd1.Clear(nMsgNo);
        }
        public void ListSetMinUtcTime(long nUtcTime)
        {
            notificationWnd1.SetMinUtcTime(nUtcTime);
        }
        public VstDefines.stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            // The callee's changes to the three strings flow back to the caller.
            return notificationWnd1.AddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        public VstDefines.stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
        {
            // Passes this method's own parameter copies by ref, so changes made by AddNew stay
            // here and never reach the caller.
            return notificationWnd1.AddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        public VstDefines.stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            return notificationWnd1.UpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        public VstDefines.stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
        {
            return notificationWnd1.UpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        /// <summary>
        /// The out values come straight from the list; the bool return carries its result.
        /// </summary>
        public bool ListGetSelected(out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
        {
            return notificationWnd1.GetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
        }
        public void ListSelectNone()
        {
            notificationWnd1.SelectNone();
        }
        /// <summary>
        /// bRaiseEvent lets a caller choose whether the list fires NotificationSelected, which this
        /// control forwards through OnNotificationSelected.
        /// </summary>
        public void ListSelectLast(bool bRaiseEvent)
        {
            notificationWnd1.SelectLast(bRaiseEvent);
        }
        public bool ListSelect(long nUtcTimeID, int nServerNo, bool bRaiseEvent)
        {
            return notificationWnd1.Select(nUtcTimeID, nServerNo, bRaiseEvent);
        }
        public bool ListForceReselect(bool bRaiseEvent)
        {
            return notificationWnd1.ForceReselect(bRaiseEvent);
        }
        public bool ListIsAcked(long nUtcTimeID, int nServerNo)
        {
            return notificationWnd1.IsAcked(nUtcTimeID, nServerNo);
        }
        public bool ListIsAckedSelected()
        {
            return notificationWnd1.IsAckedSelected();
        }
        public bool ListIsAllAcked()
        {
            return notificationWnd1.IsAllAcked();
        }

        private void notificationWnd1_NotificationSelected(object sender, VstPublicDelegates.NotificationEventArgs e)
        {
            OnNotificationSelected(e);
        }

        private void ButtonPrev_ButtonClicked(object sender, EventArgs e)
        {
            notificationWnd1.SelectPrev(true);
        }
        /// <summary>
        /// Passing true lets the move fire NotificationSelected, so subscribers follow the Next and
        /// Prev buttons.
        /// </summary>
        private void BtnNext_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            notificationWnd1.SelectNext(true);
        }

        private void BtnPrev_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            notificationWnd1.SelectPrev(true);
        }

        private void BtnAck_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // true is handed through to the list's AckCurrent.
            notificationWnd1.AckCurrent(true);
        }

        private void BtnNotif_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_NOTIF);
        }

        private void BtnServers_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_SERVERS);
        }

        private void BtnConfig_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_CONFIG);
        }

        /// <summary>
        /// Compares the raw number with 0, 1 and 2: the matching page becomes visible and its top
        /// button is shown pushed, and any other number hides all three pages and releases all
        /// three buttons.
        /// </summary>
        public void SelectDisplayPanel(int nPanel)
        {
            bool bNotif = nPanel == 0;
            bool bServers = nPanel == 1;
            bool bConfig = nPanel == 2;
            panelNotif.Visible = bNotif;
            panelServers.Visible = bServers;
            panelConfig.Visible = bConfig;
            BtnNotif2.Pushed = bNotif;
            BtnServers2.Pushed = bServers;
            BtnConfig2.Pushed = bConfig;
        }

        private void BtnOptions_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Raises ButtonOptions with the button's args.
            OnButtonOptions(e);
        }

        private void notificationPanelServers1_ServerSelectionChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Re-enables or disables the Open and Ignore buttons each time the server selection
            // changes.
            UpdateControls();
        }

        public void LoadOemSkin(string oPath)
        {
            // If the path can't be set, nothing is loaded, neither here nor in the child lists,
            // and the caption keeps its previous value.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Falls back to "Connections:" when the key is missing; the label shows it only
                // after the next SetConnectionCount call.
                m_oOemLbConnections = m_oIniFile.Read("LABELS", "LB_CONNECTIONS", "Connections:");

                // Each child list loads its own captions from the same path.
                notificationPanelServers1.LoadOemSkin(oPath);
                notificationWnd1.LoadOemSkin(oPath);
            }
            
        }

        private void panelNotif_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelServers_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BtnNotif2_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_NOTIF);
        }

        private void BtnServers2_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_SERVERS);
        }

        private void BtnConfig2_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SelectDisplayPanel((int)VstDefines.staDisplayPanelState.DISPLAY_CONFIG);
        }

        private void BtnOpenServer_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // The button is disabled when nothing is selected, so this index is normally 0 or
            // more; the long is narrowed to int.
            int nServerNo = (int)notificationPanelServers1.GetSelectedIndex();
            int nCamNo = -1;
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nServerNo, nCamNo);
            OnOpenWithClient(oEvent);
        }

        private void notificationWnd1_OpenWithClient(object sender, VstPublicDelegates.NotificationEventArgs e)
        {
            // Only the first camera is forwarded; nCamNo2 is dropped.
            int nServerNo = e.nServerNo;
            int nCamNo = e.nCamNo1;
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nServerNo, nCamNo);
            OnOpenWithClient(oEvent);
        }

        private void notificationWnd1_IgnoreEvents(object sender, VstPublicDelegates.NotificationEventArgs e)
        {
            int nServerNo = e.nServerNo;
            int nCamNo = e.nCamNo1;
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nServerNo, nCamNo);
            OnIgnoreEvents(oEvent);
        }

        // Ignore management.
        public void ClearIgnoreRules()
        {
            notificationWnd1.ClearIgnoreRules();
        }
        /// <summary>
        /// Stored and applied by notificationWnd1; the timer later reads the result through
        /// IsCurrentlyIgnoring.
        /// </summary>
        public void SetIgnoreRule(int nServerNo, UInt64 nCameras, int nDelayIndex, int nDelayAsSec)
        {
            notificationWnd1.SetIgnoreRule(nServerNo, nCameras, nDelayIndex, nDelayAsSec);
        }
        public void GetIgnoreRule(int nServerNo, out UInt64 nCameras, out int nDelayIndex, out int nDelayAsSec)
        {
            notificationWnd1.GetIgnoreRule(nServerNo, out nCameras, out nDelayIndex, out nDelayAsSec);
        }

        private void BtnIgnoreServer_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Same server index and camera -1 as BtnOpenServer, but raises ButtonIgnoreServer
            // instead.
            int nServerNo = (int)notificationPanelServers1.GetSelectedIndex();
            int nCamNo = -1;
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nServerNo, nCamNo);
            OnButtonIgnoreServer(oEvent);
        }
        public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
        {
            // Only forwards the flag; what the list does with it lives in notificationWnd1.
            notificationWnd1.SetIgnoreDisplayMode(bHideIgnoredEvents);
        }
    }
}
