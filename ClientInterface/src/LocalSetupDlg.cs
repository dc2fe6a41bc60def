/*
 * A settings user control that shows one of four group boxes (servers, groups, display, about)
 * chosen by a row of push buttons, and hands every list or Accept/Cancel action to its host as an
 * event instead of acting on it. The host fills the server and group lists through the
 * Add/Modify/Delete/Swap methods, reads and sets the three display check boxes, and calls
 * LoadOemSkin to replace captions from INI files. In local mode the button row is swapped for a
 * description panel and only the display group is shown. The constructor records button positions
 * that EnableGroupsButton reuses to close the gap left by a hidden groups button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    public partial class LocalSetupDlg : UserControl
    {
        //-----------------------------------------------------------------------------
        private int m_nTopButtonLeft1;
        /// <summary>
        /// Together with m_nTopButtonLeft1 these hold the designer's Left values of the groups,
        /// display and about buttons, forming three fixed slots that EnableGroupsButton moves
        /// buttons between.
        /// </summary>
        private int m_nTopButtonLeft2;
        private int m_nTopButtonLeft3;
        /// <summary>
        /// One reader serves both caption files in LoadOemSkin; each SetNewPathAndFileName call
        /// repoints it, so reads go to whichever file was set last.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal by ShowMessageBox; stays true unless the host sets
        /// EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Read by the Load handler, so calling SetLocalMode before the control loads decides which
        /// page it opens on.
        /// </summary>
        private bool m_bLocalMode = false;

        //-----------------------------------------------------------------------------
        public event EventHandler ButtonAccept;
        /// <summary>
        /// Each On... method raises its event only when at least one handler is attached; with
        /// none, the action is silently dropped.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }
        public event EventHandler ButtonAddGroup;
        protected virtual void OnButtonAddGroup(EventArgs e)
        {
            if (ButtonAddGroup != null)
                ButtonAddGroup(this, e);
        }
        public event EventHandler ButtonAddServer;
        protected virtual void OnButtonAddServer(EventArgs e)
        {
            if (ButtonAddServer != null)
                ButtonAddServer(this, e);
        }

        /// <summary>
        /// The delete, modify and reorder events pass on the SimpleEventArgs received from the list
        /// unchanged, so the host gets whatever the list reported.
        /// </summary>
        public event SimpleEventHandler ButtonDeleteGroup;
        protected virtual void OnButtonDeleteGroup(SimpleEventArgs e)
        {
            if (ButtonDeleteGroup != null)
                ButtonDeleteGroup(this, e);
        }
        public event SimpleEventHandler ButtonDeleteServer;
        protected virtual void OnButtonDeleteServer(SimpleEventArgs e)
        {
            if (ButtonDeleteServer != null)
                ButtonDeleteServer(this, e);
        }
        public event SimpleEventHandler ButtonModifyGroup;
        protected virtual void OnButtonModifyGroup(SimpleEventArgs e)
        {
            if (ButtonModifyGroup != null)
                ButtonModifyGroup(this, e);
        }
        public event SimpleEventHandler ButtonModifyServer;
        protected virtual void OnButtonModifyServer(SimpleEventArgs e)
        {
            if (ButtonModifyServer != null)
                ButtonModifyServer(this, e);
        }
        /// <summary>
        /// Raised for both the up and the down button of the server list, so the event alone does
        /// not tell which direction was pressed; SwitchOrderGroup works the same way for groups.
        /// </summary>
        public event SimpleEventHandler SwitchOrderServer;
        protected virtual void OnSwitchOrderServer(SimpleEventArgs e)
        {
            if (SwitchOrderServer != null)
                SwitchOrderServer(this, e);
        }
        public event SimpleEventHandler SwitchOrderGroup;
        protected virtual void OnSwitchOrderGroup(SimpleEventArgs e)
        {
            if (SwitchOrderGroup != null)
                SwitchOrderGroup(this, e);
        }

        //-----------------------------------------------------------------------------
        public LocalSetupDlg()
        {
            // Must run first, because the buttons whose positions are saved below are created
            // inside InitializeComponent.
            InitializeComponent();

            // With the designer layout these are 96, 192 and 288, the Left values of the groups,
            // display and about buttons.
            m_nTopButtonLeft1 = BtnGroups.Left;
            m_nTopButtonLeft2 = BtnDisplay.Left;
            m_nTopButtonLeft3 = BtnAbout.Left;
        }

        private void LocalSetupDlg_Load(object sender, EventArgs e)
        {
            // All four group boxes are stacked at the server group's spot (17, 62) so that
            // SelectGroupButton only has to toggle visibility; panelTop2 is likewise laid over
            // panelTop.
            groupGroup.Location = groupServer.Location;
            groupDisplay.Location = groupServer.Location;
            groupAbout.Location = groupServer.Location;
            panelTop2.Location = panelTop.Location;

            // Local mode opens on the display page (index 2); otherwise the servers page (index 0)
            // is shown.
            if (m_bLocalMode)
                SelectGroupButton(2);
            else
                SelectGroupButton(0);

            panelTop.Visible = !m_bLocalMode;
            panelTop2.Visible = m_bLocalMode;
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Unlike the Load handler, turning local mode off here selects no page, so the page that
        /// was showing stays visible.
        /// </summary>
        public void SetLocalMode(bool bLocalMode)
        {
            m_bLocalMode = bLocalMode;
            if (m_bLocalMode) SelectGroupButton(2);

            panelTop.Visible = !m_bLocalMode;
            panelTop2.Visible = m_bLocalMode;
        }

        /// <summary>
        /// Index 0 is servers, 1 groups, 2 display, 3 about; any other value unpushes every button
        /// and hides all four group boxes.
        /// </summary>
        private void SelectGroupButton(int nButton)
        {
            BtnServers.Pushed = (nButton == 0);
            BtnGroups.Pushed = (nButton == 1);
            BtnDisplay.Pushed = (nButton == 2);
            BtnAbout.Pushed = (nButton == 3);

            groupServer.Visible = (nButton == 0);
            groupGroup.Visible = (nButton == 1);
            groupDisplay.Visible = (nButton == 2);
            groupAbout.Visible = (nButton == 3);
        } 

        public void ClearServerList()
        {
            ListServers.Clear();
        }
        public void ClearGroupList()
        {
            ListGroups.Clear();
        }
        public void AddServer(string name)
        {
            ListServers.AddLine(name);
        }
        public void ModifyServer(int nIndex, string name)
        {
            ListServers.ModifyLine(nIndex, name);
        }
        public void DeleteServer(int nIndex)
        {
            ListServers.DeleteLine(nIndex);
        }
        public void SwapServers(int nIndex1, int nIndex2)
        {
            ListServers.SwapLines(nIndex1, nIndex2);
        }
        public void AddGroup(string name)
        {
            ListGroups.AddLine(name);
        }
        public void ModifyGroup(int nIndex, string name)
        {
            ListGroups.ModifyLine(nIndex, name);
        }
        public void DeleteGroup(int nIndex)
        {
            ListGroups.DeleteLine(nIndex);
        }
        public void SwapGroups(int nIndex1, int nIndex2)
        {
            ListGroups.SwapLines(nIndex1, nIndex2);
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int by the cast, so values outside the int range wrap.
            return MsgBox.ShowModal(Title, Description, (int) Icon, this, m_bEmbeddedMode);
        }
        public bool GetAlwaysOnTopCheck()
        {
            return checkAlwaysOnTop.Checked;
        }
        public void SetAlwaysOnTopCheck(bool bValue)
        {
            checkAlwaysOnTop.Checked = bValue;
        }
        public bool GetShowVideoCheck()
        {
            return checkShowVideo.Checked;
        }
        public void SetShowVideoCheck(bool bValue)
        {
            checkShowVideo.Checked = bValue;
        }
        public bool GetHideMotionBoxesCheck()
        {
            return checkMotionBoxes.Checked;
        }
        public void SetHideMotionBoxesCheck(bool bValue)
        {
            checkMotionBoxes.Checked = bValue;
        }

        public void SetVersion(string name)
        {
            lbVersionNumber.Text = name;
        }
        /// <summary>
        /// Example: hiding the groups button moves display from 192 to 96 and about from 288 to
        /// 192; showing it puts them back at 192 and 288.
        /// </summary>
        public void EnableGroupsButton(bool bEnable)
        {
            BtnGroups.Visible = bEnable;

            if (bEnable)
            {
                BtnDisplay.Left = m_nTopButtonLeft2;
                BtnAbout.Left = m_nTopButtonLeft3;
            }
            else
            {
                BtnDisplay.Left = m_nTopButtonLeft1;
                BtnAbout.Left = m_nTopButtonLeft2;
            }
        }

        /// <summary>
        /// Reads two files from the Captions folder under oPath; each block runs only when
        /// SetNewPathAndFileName returns true, so a missing file leaves the designer captions in
        /// place.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Load OEM labels
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "OEM.ini"))
            {
                lbAppTitle.Text = (m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", "GardeNex OneTrack"));

                lbCopyright.Text = (m_oIniFile.Read("COMPANY", "COPYRIGHT", "© 2014 GardeNex Networks"));
            }

            // Load local UI labels textes
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "ClientSetup.ini"))
            {
                // Runs before the header reads, so the two list headers are set afterwards from
                // the LABELS section of the same file.
                m_oIniFile.LoadOemStringsFromTag(Controls);

                ListServers.Header = (m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server Name"));
                ListGroups.Header = (m_oIniFile.Read("LABELS", "LB_GROUP_NAME", "Group Name"));
            }
        }

        //-----------------------------------------------------------------------------
        private void ListServers_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The list's SimpleEventArgs is not passed on; hosts of ButtonAddServer receive an
            // empty EventArgs.
            EventArgs ev = new EventArgs();
            OnButtonAddServer(ev);
        }
        private void ListServers_ButtonModify(object sender, SimpleEventArgs e)
        {
            OnButtonModifyServer(e);
        }
        private void ListServers_ButtonDelete(object sender, SimpleEventArgs e)
        {
            OnButtonDeleteServer(e);
        }
        /// <summary>
        /// Up and down both raise SwitchOrderServer with the list's own args.
        /// </summary>
        private void ListServers_ButtonUp(object sender, SimpleEventArgs e)
        {
            OnSwitchOrderServer(e);
        }
        private void ListServers_ButtonDown(object sender, SimpleEventArgs e)
        {
            OnSwitchOrderServer(e);
        }
        /// <summary>
        /// The four page buttons only switch the visible group box; no event reaches the host.
        /// </summary>
        private void BtnServers_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectGroupButton(0);
        }
        private void BtnGroups_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectGroupButton(1);
        }
        private void BtnDisplay_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectGroupButton(2);
        }
        private void BtnAbout_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectGroupButton(3);
        }

        //-----------------------------------------------------------------------------
        private void ListGroups_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // As with servers, the list's args are dropped and ButtonAddGroup gets an empty
            // EventArgs.
            EventArgs ev = new EventArgs();
            OnButtonAddGroup(ev);
        }
        private void ListGroups_ButtonModify(object sender, SimpleEventArgs e)
        {
            OnButtonModifyGroup(e);
        }
        private void ListGroups_ButtonDelete(object sender, SimpleEventArgs e)
        {
            OnButtonDeleteGroup(e);
        }
        /// <summary>
        /// Up and down both raise SwitchOrderGroup with the list's own args.
        /// </summary>
        private void ListGroups_ButtonUp(object sender, SimpleEventArgs e)
        {
            OnSwitchOrderGroup(e);
        }
        private void ListGroups_ButtonDown(object sender, SimpleEventArgs e)
        {
            OnSwitchOrderGroup(e);
        }

        /// <summary>
        /// Accept and Cancel only raise events; nothing is saved or reverted here, so the host must
        /// read the check boxes through the Get methods itself.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ev = new EventArgs();
            OnButtonAccept(ev);
        }
        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ev = new EventArgs();
            OnButtonCancel(ev);
        }
    }
}
