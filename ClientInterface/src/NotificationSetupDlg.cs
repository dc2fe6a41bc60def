/*
 * Implements a settings panel whose four tab buttons switch between page groups stacked on one
 * spot: a server list, alert options (sound, communication-lost delay and e-mail, ignored events),
 * a password page and an About page. Server entries are edited in modal NotificationServerForm
 * dialogs and stored in m_oList beside the grid that shows their names. EnableControls is the
 * single refresh: it sets page visibility, tab button state and enabled flags from m_nTabBtnIndex,
 * rescue mode and the current selections, and does nothing until the Load handler has run. The
 * host sets RescueServerMode before LoadOemSkin and fills the sound list with AudioListFill before
 * calling SetAudio. ButtonAccept is raised only after the two password boxes pass ValidateData.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VstDefines;
using VstPublicDelegates;
using GalraRo;
using VstTools;


namespace ClientInterface
{
    /// <summary>
    /// A four-tab settings panel. The host fills it through the Set and ServerListAdd methods,
    /// reads it back through the Get methods, and reacts to its ButtonAccept, ButtonCancel,
    /// ButtonTest and ButtonEmailSettings events. The panel only reads INI captions and writes no
    /// settings itself.
    /// </summary>
    public class NotificationSetupDlg : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Upper bound on server entries; ServerListAddInternal refuses entry number 257.
        /// </summary>
        private const int MAX_COUNT = 256;

        /// <summary>
        /// Page 0 of the tab area; the Load handler copies its Location, and for two pages its
        /// Size, onto the other page groups.
        /// </summary>
        private VstGroupBoxV01 groupServers;
        private VstGroupBoxV01 groupAbout;
        private System.Windows.Forms.Label LbAboutName;
        private System.Windows.Forms.Label LbAboutCopyright;
        private System.Windows.Forms.Label LbAboutVersion;
        private System.Windows.Forms.Label LbAboutDaysLeft;
        private System.Windows.Forms.Label LbAboutRegistered;
        /// <summary>
        /// Accept and Cancel sit outside the tab pages, so they stay visible whichever page is
        /// shown.
        /// </summary>
        private VstButtonV03 BtnCancel2;
        private VstButtonV03 BtnAccept2;
        /// <summary>
        /// BtnAbout2 and BtnServers2, with BtnAlerts and BtnPassword2, are the four tab buttons;
        /// each click handler stores a page index from 0 to 3.
        /// </summary>
        private VstButtonV03 BtnAbout2;
        private VstButtonV03 BtnServers2;

        /// <summary>
        /// Its Add, Modify and Delete buttons raise events handled by the ListServers_Button
        /// handlers below, and each row shows only the sName of the matching element.
        /// </summary>
        private ConfigurableList ListServers;

        /// <summary>
        /// Backing delegates for the four public events; each stays null until a subscriber is
        /// added.
        /// </summary>
        private event System.EventHandler m_ButtonAccept;
        private event System.EventHandler m_ButtonCancel;
        private event StringEventHandler m_ButtonTest;
        private event StringEventHandler m_ButtonEmailSettings;

        private VstButtonV03 BtnAlerts;
        private GalraRo.VstGroupBoxV01 groupAudio;
        private System.Windows.Forms.Label lbAudioDesc;
        /// <summary>
        /// AudioListFill puts the None entry at index 0 and the .wav names, without extension,
        /// after it.
        /// </summary>
        private GalraRo.DorrezoComboBoxV03 cbAudio;
        private GalraRo.VstButtonV03 BtnTestAudio;
        private GalraRo.VstGroupBoxV01 groupPassword;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Compared with tbPassword in ValidateData; SetPassword writes the same text to both
        /// boxes.
        /// </summary>
        private GalraRo.VstTextBoxV01 tbConfirmPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstLabelV02 lbConfirmPassword;
        private GalraRo.VstLabelV02 lbPassword;

        /// <summary>
        /// Empty until LoadOemSkin runs; each NotificationServerForm receives it as
        /// m_sInstalledPath.
        /// </summary>
        private string m_sOemSkinPath;
        /// <summary>
        /// Built-in caption defaults; LoadOemSkin replaces each with its LABELS value when the
        /// captions file opens, and a missing key keeps the current value.
        /// </summary>
        private string m_oOemLbVersion = "Version:";
        private string m_oOemLbServerName = "Server Name";
        private string m_oOemLbAddServer = "Add Server";
        private string m_oOemLbModifyServer = "Modify Server";
        private string m_oOemLbAudioNone = "None";
        /// <summary>
        /// The bare version text, without prefix, kept so the version label can be rebuilt after a
        /// language change.
        /// </summary>
        private string m_oVersionString;

        /// <summary>
        /// Title and body of the two warning boxes shown by ValidateData; these fields stay null
        /// until LoadOemSkin opens a captions file.
        /// </summary>
        private string m_oOemMsgPasswordEmpty1;
        private string m_oOemMsgPasswordEmpty2;
        private string m_oOemMsgPasswordMismatch1;
        private string m_oOemMsgPasswordMismatch2;

        /// <summary>
        /// Current tab, 0 to 3; it starts at 0, so the servers page shows first, and only the four
        /// tab button handlers change it.
        /// </summary>
        private int m_nTabBtnIndex;
        /// <summary>
        /// False until NotificationSetupDlg_Load has stored the four tab button positions.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// m_oList and the ListServers rows are kept in step by position. Every add, modify and
        /// delete touches both at the same index, so grid row i always shows m_oList[i].sName.
        /// </summary>
        private List<stNotifServerElement> m_oList = new List<stNotifServerElement>();   
        /// <summary>
        /// One INI helper serves both reads in LoadOemSkin; each SetNewPathAndFileName call points
        /// it at a new file.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Designer positions of the Servers, Alerts, Password and About buttons, in that order,
        /// captured once in Load.
        /// </summary>
        private Point m_oBtnLocation1;
        private Point m_oBtnLocation2;
        private Point m_oBtnLocation3;
        private Point m_oBtnLocation4;
        private GalraRo.VstButtonV03 BtnPassword2;
        private GalraRo.VstCheckBoxV01 checkLoopAudio;
        /// <summary>
        /// Passed to each NotificationServerForm constructor and to MsgBox.ShowModal; it defaults
        /// to true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Unit suffix appended to every delay entry, so index 0 reads "5 sec" with the default.
        /// </summary>
        private string m_sOemSecond = "sec";
        /// <summary>
        /// Hides the Alerts tab and its three groups, and makes LoadOemSkin read RescueServer.ini
        /// and use the rescue name on the About page.
        /// </summary>
        private bool m_bRescueServerMode;

        private GalraRo.VstGroupBoxV01 groupCommLost;
        private GalraRo.VstCheckBoxV01 checkEmailCommLost;
        private System.Windows.Forms.Label lbCommLostDelay;
        /// <summary>
        /// Holds no entries until LoadOemSkin fills it with the ten delay choices.
        /// </summary>
        private GalraRo.DorrezoComboBoxV03 comboAlertDelay;
        /// <summary>
        /// Enabled only while checkEmailCommLost is checked; EnableControls applies this on each
        /// refresh.
        /// </summary>
        private GalraRo.VstButtonV03 BtnEmailSettings;

        private GalraRo.VstGroupBoxV01 groupIgnoredEvents;
        private GalraRo.VstCheckBoxV01 checkHideIgnoredEvents;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each event wraps a private field; the matching On method checks for null, so raising
        /// with no subscribers does nothing.
        /// </summary>
        public event System.EventHandler ButtonAccept
        {
           add { m_ButtonAccept += value; }
           remove { m_ButtonAccept -= value; }
        }
        protected virtual void OnButtonAccept(System.EventArgs e)
        {
           if (m_ButtonAccept != null) m_ButtonAccept(this, e);
        }

        public event System.EventHandler ButtonCancel
        {
           add { m_ButtonCancel += value; }
           remove { m_ButtonCancel -= value; }
        }
        protected virtual void OnButtonCancel(System.EventArgs e)
        {
           if (m_ButtonCancel != null) m_ButtonCancel(this, e);
        }

        /// <summary>
        /// ButtonTest carries the selected sound name in its StringEventArgs, while
        /// ButtonEmailSettings carries an empty string.
        /// </summary>
        public event StringEventHandler ButtonTest
        {
            add { m_ButtonTest += value; }
            remove { m_ButtonTest -= value; }
        }
        protected virtual void OnButtonTest(StringEventArgs e)
        {
            if (m_ButtonTest != null) m_ButtonTest(this, e);
        }

        public event StringEventHandler ButtonEmailSettings
        {
            add { m_ButtonEmailSettings += value; }
            remove { m_ButtonEmailSettings -= value; }
        }
        protected virtual void OnButtonEmailSettings(StringEventArgs e)
        {
            if (m_ButtonEmailSettings != null) m_ButtonEmailSettings(this, e);
        }



        public NotificationSetupDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Until LoadOemSkin runs, server forms opened from the list receive this empty path.
            m_sOemSkinPath = "";
            // Placeholder version; the About label keeps its designer text until SetVersionString
            // or LoadOemSkin writes it.
            m_oVersionString = "0.0.0";
            // Must come after InitializeComponent, because it clears the ListServers grid created
            // there. The version reads "0.0.0" until SetVersionString is called.
            ServerListClear();
        }

        //======================================================================
        //
        //======================================================================

        private void NotificationSetupDlg_Load(object sender, System.EventArgs e)
        {
            // All tab groups are stacked on the servers group's spot, so only the visibility set
            // in EnableControls decides which tab shows. groupCommLost and groupIgnoredEvents take
            // only Left, keeping their own Top below groupAudio.
            groupAudio.Location = groupServers.Location;
            groupCommLost.Left = groupAudio.Left;
            groupIgnoredEvents.Left = groupAudio.Left;

            // Password and About take the servers group's full size, while the alert groups keep
            // their own heights so the three fit one above another.
            groupPassword.Location = groupServers.Location;
            groupPassword.Size = groupServers.Size;

            groupAbout.Location = groupServers.Location;
            groupAbout.Size = groupServers.Size;

            // The designer positions of the four tab buttons are stored before EnableControls
            // first moves any. Rescue mode then shifts Password and About into the slots of Alerts
            // and Password, and leaving rescue mode restores them.
            m_oBtnLocation1 = BtnServers2.Location;
            m_oBtnLocation2 = BtnAlerts.Location;
            m_oBtnLocation3 = BtnPassword2.Location;
            m_oBtnLocation4 = BtnAbout2.Location;

            // This is set only after the positions above are stored. EnableControls returns early
            // until then, so setting RescueServerMode before Load cannot move buttons to unset
            // (0,0) points.
            m_bLoaded = true;
            // First refresh that takes effect, so a RescueServerMode value set earlier is applied
            // to the buttons and pages here.
            EnableControls();
        }

        //----------------------------------------------------------------------

        public bool EmbeddedMode
        {
            // Read only when a server form or message box is created, so a change applies to the
            // next one opened; nothing is refreshed here.
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        //----------------------------------------------------------------------

        public bool RescueServerMode
        {
            get { return m_bRescueServerMode; }
            set 
            { 
                // Set this before LoadOemSkin, which reads it to pick RescueServer.ini over
                // CMS.ini and to build the About name.
                m_bRescueServerMode = value;
                // After Load this moves the tab buttons and switches pages at once; before Load
                // the call returns without effect.
                EnableControls();
            }
        }

        //======================================================================
        //
        //======================================================================

        public void SetPassword(string sPassword)
        {
            // Writing both boxes makes the match check in ValidateData pass unless the user edits
            // one of them.
            tbPassword.Text = sPassword;
            tbConfirmPassword.Text = sPassword;
        }

        public string GetPassword()
        {
            // Only the first box is returned; the confirmation box matters only to ValidateData
            // when Accept is clicked.
            return tbPassword.Text;
        }

        //======================================================================
        //
        //======================================================================

        public void SetVersionString(string oVersion)
        {
            m_oVersionString = oVersion;
            // LoadOemSkin rebuilds this same text with the translated prefix, so the two calls may
            // come in either order, for example "Version: 1.2.3".
            LbAboutVersion.Text = m_oOemLbVersion + " " + m_oVersionString;
        }

        //----------------------------------------------------------------------

        public void SetRegistration(bool bRegistered, int nDaysLeft)
        {
            if (bRegistered == true)
            {
                // These texts come from literals, not from the translated caption fields.
                LbAboutRegistered.Text = "System is registered";
                // Emptied as well as hidden, so a registered state leaves no stale count behind.
                LbAboutDaysLeft.Text = "";
                LbAboutDaysLeft.Visible = false;
            }
            else
            {
                LbAboutRegistered.Text = "System is NOT registered";
                // For example, nDaysLeft 17 gives "17 Days Left"; the label is shown only while
                // unregistered.
                LbAboutDaysLeft.Text = nDaysLeft.ToString() + " Days Left";
                LbAboutDaysLeft.Visible = true;
            }
        }

        //======================================================================
        //
        //======================================================================

        public void AudioListFill(string sPath)
        {
            // Index 0 is always the "None" entry, which GetAudio, SetAudio and EnableControls
            // treat as no sound. The .wav files follow from index 1. If the folder cannot be read,
            // the exception is swallowed and only "None" remains.
            cbAudio.Clear();
            // None is added before the directory scan, so it exists even when GetFiles throws.
            cbAudio.AddString(m_oOemLbAudioNone);
           
            try
            {
                // Process the list of files found in the directory.
                string[] fileEntries = Directory.GetFiles(sPath, "*.wav");
                // Entries keep the order Directory.GetFiles returns, since this loop does no
                // sorting.
                foreach (string fileName in fileEntries)
                {
                    // Names are added without the extension, so alarm.wav appears and is returned
                    // as "alarm".
                    cbAudio.AddString(Path.GetFileNameWithoutExtension(fileName));
                }
            }
            catch
            {
            }
        }

        //======================================================================
        //
        //======================================================================

        public void ServerListClear()
        {
            // Model and grid are emptied together, which keeps row i paired with m_oList[i]; the
            // constructor relies on this as well.
            m_oList.Clear();
            ListServers.Clear();
        }

        //----------------------------------------------------------------------

        public bool ServerListAdd(ref stNotifServerElement oElement)
        {
            // The ref parameter is only read; neither this method nor ServerListAddInternal
            // assigns to oElement.
            bool bResult = ServerListAddInternal(ref oElement);
            return bResult;
        }

        //----------------------------------------------------------------------

        public int ServerListCount()
        {
            // Counts the model list, which equals the grid's row count while the pairing holds.
            return m_oList.Count;
        }

        //----------------------------------------------------------------------

        public bool ServerListGet(int nIndex, ref stNotifServerElement oElement)
        {
            bool bResult = false;

            // An out-of-range index leaves oElement as it was and returns false.
            if ((nIndex >= 0) && (nIndex < m_oList.Count))
            {
                // For example, with 3 entries, indexes 0 to 2 return true and fill oElement, while
                // -1 or 3 return false.
                oElement = m_oList[nIndex];
                bResult = true;
            }

            return bResult;
        }

        //======================================================================
        //
        //======================================================================

        private bool ServerListAddInternal(ref stNotifServerElement oElement)
        {
            // When the list is full, the element is dropped and false is returned; neither the
            // list nor the grid changes.
            if (m_oList.Count >= MAX_COUNT)
                return false;

            // Model first, then grid, so the new entry has index Count - 1 in both.
            m_oList.Add(oElement);
            ListServers.AddLine(oElement.sName);
            // Only the first row added to an unselected list becomes selected, so an existing
            // selection is kept.
            if (ListServers.GetSelectedIndex() < 0)
            {
                // Row 0 is chosen, not the new row; for the first add into an empty list they are
                // the same.
                ListServers.SelectLine(0);
            }

            return true;
        }

        //----------------------------------------------------------------------

        private void ServerListModifyInternal(int nIndex, ref stNotifServerElement oElement)
        {
            // An out-of-range index is ignored without notice.
            if ((nIndex >= 0) && (nIndex < m_oList.Count))
            {
                // The entry keeps its position, so the selected row and the index pairing are
                // unchanged.
                m_oList[nIndex] = oElement;
                ListServers.ModifyLine(nIndex, oElement.sName);
            }
        }

        //======================================================================
        //
        //======================================================================

        public void LoadOemSkin(string oPath)
        {
            // Stored before any file is opened, so server forms get this path even when no INI
            // file is found.
            m_sOemSkinPath = oPath;

            // Defaults
            string sAppTitle = "Lumora OneTrack";
            // Local fallbacks that feed only the About name computed below; they are used when the
            // INI files or keys are missing.
            string oProductType = "CMS";
            string sRescueServer = "Rescue Server";

            // Company
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "OEM.ini") == true)
            {
                // The third argument of each Read is the fallback, so a missing key keeps the
                // default already in place.
                sAppTitle = m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", sAppTitle);
                LbAboutCopyright.Text = m_oIniFile.Read("COMPANY", "COPYRIGHT", "© 2014 Lumora Systems");
            }

            // Strings
            string sFileName = "CMS.ini";
            if (m_bRescueServerMode == true)
            {
                sFileName = "RescueServer.ini";
            }
            // When this file cannot be opened, no label, message or unit value changes, but the
            // About name, version label, grid header and delay list below are still rebuilt with
            // the values already in place.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", sFileName) == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                oProductType = m_oIniFile.Read("LABELS", "LB_CMS", oProductType);
                sRescueServer = m_oIniFile.Read("LABELS", "LB_RESCUE_SERVER", sRescueServer);

                m_oOemLbVersion = m_oIniFile.Read("LABELS", "LB_VERSION", m_oOemLbVersion);
                m_oOemLbServerName = m_oIniFile.Read("LABELS", "LB_SERVER_NAME", m_oOemLbServerName);
                // These two become the titles of the server dialog opened by the Add and Modify
                // handlers.
                m_oOemLbAddServer = m_oIniFile.Read("LABELS", "LB_ADD_SERVER", m_oOemLbAddServer);
                m_oOemLbModifyServer = m_oIniFile.Read("LABELS", "LB_MODIFY_SERVER", m_oOemLbModifyServer);
                // Takes effect on the next AudioListFill; a combo filled earlier keeps its old
                // None text.
                m_oOemLbAudioNone = m_oIniFile.Read("LABELS", "LB_AUDIO_NONE", m_oOemLbAudioNone);

                // These four messages get values only here, once a captions file has been opened.
                m_oOemMsgPasswordEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password");
                m_oOemMsgPasswordEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty.");
                m_oOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
                m_oOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");

                // The fallback is the literal "sec", not the previous value of m_sOemSecond.
                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
            }

            // Computed
            if (m_bRescueServerMode == true)
            {
                // For example, with OEM.ini and LB_RESCUE_SERVER both missing, this reads the
                // default title followed by " Rescue Server".
                LbAboutName.Text = sAppTitle + " " + sRescueServer;
            }
            else
            {
                LbAboutName.Text = sAppTitle + " " + oProductType;
            }

            LbAboutVersion.Text = m_oOemLbVersion + " " + m_oVersionString;
            // Grid header caption, replacing the designer text "Header".
            ListServers.Header = m_oOemLbServerName;

            // Refill Alert Delay comboBox
            int nIndex = comboAlertDelay.SelectedIndex;
            // Keeps the current choice across a reload; on a first load with nothing selected it
            // falls to index 0, that is 5 seconds.
            if (nIndex < 0)
            {
                nIndex = 0;
            }

            // Cleared and refilled so each entry gets the current unit suffix.
            comboAlertDelay.Clear();

            // The position in this list is the stored value, since CommLostDelay exposes the index
            // and not seconds: 0→5, 1→10, 2→15, 3→20, 4→25, 5→30, 6→45, 7→60, 8→90, 9→120 seconds.
            // Reordering or inserting entries changes the meaning of saved indexes.
            comboAlertDelay.AddString("5 " + m_sOemSecond);
            comboAlertDelay.AddString("10 " + m_sOemSecond);
            comboAlertDelay.AddString("15 " + m_sOemSecond);
            comboAlertDelay.AddString("20 " + m_sOemSecond);
            comboAlertDelay.AddString("25 " + m_sOemSecond);
            comboAlertDelay.AddString("30 " + m_sOemSecond);
            comboAlertDelay.AddString("45 " + m_sOemSecond);
            comboAlertDelay.AddString("60 " + m_sOemSecond);
            comboAlertDelay.AddString("90 " + m_sOemSecond);
            comboAlertDelay.AddString("120 " + m_sOemSecond);

            // Restores the position read before the refill, which the ten fixed entries keep
            // meaningful.
            comboAlertDelay.SelectedIndex = nIndex;
        }

        //======================================================================
        //
        //======================================================================

        private void EnableControls()
        {
            if (m_bLoaded == false)
                return;

            // In rescue mode the Alerts tab is hidden, and Password and About each move one slot
            // left to close the gap.
            if (m_bRescueServerMode == true)
            {
                // With the designer positions, Password moves from x 194 to 99 and About from x
                // 289 to 194, the former slots of Alerts and Password.
                BtnPassword2.Location = m_oBtnLocation2;
                BtnAbout2.Location = m_oBtnLocation3;
            }
            else
            {
                // Leaving rescue mode puts both buttons back on their stored designer positions.
                BtnPassword2.Location = m_oBtnLocation3;
                BtnAbout2.Location = m_oBtnLocation4;
            }

            BtnAlerts.Visible = !m_bRescueServerMode;
            // This is hidden on every refresh, whatever text SetRegistration put in it.
            LbAboutRegistered.Visible = false;
                   
            // All four Pushed flags are reassigned on every refresh, so exactly one tab button,
            // the one for m_nTabBtnIndex, shows pushed.
            BtnServers2.Pushed = (m_nTabBtnIndex == 0);
            BtnAlerts.Pushed = (m_nTabBtnIndex == 1);
            BtnPassword2.Pushed = (m_nTabBtnIndex == 2);
            BtnAbout2.Pushed = (m_nTabBtnIndex == 3);

            // m_nTabBtnIndex picks the visible page: 0 servers, 1 the three alert groups (never in
            // rescue mode), 2 password, 3 about.
            groupServers.Visible = (m_nTabBtnIndex == 0);
            groupAudio.Visible = ((m_nTabBtnIndex == 1) && (m_bRescueServerMode == false));
            groupCommLost.Visible = ((m_nTabBtnIndex == 1) && (m_bRescueServerMode == false));
            groupIgnoredEvents.Visible = ((m_nTabBtnIndex == 1) && (m_bRescueServerMode == false));
            groupPassword.Visible = (m_nTabBtnIndex == 2);
            groupAbout.Visible = (m_nTabBtnIndex == 3);

            // Test and Loop require a real sound, so they are disabled for "None" and for an empty
            // selection.
            BtnTestAudio.Enabled = (this.cbAudio.SelectedIndex > 0);
            checkLoopAudio.Enabled = (this.cbAudio.SelectedIndex > 0);

            // The same refresh runs from the CheckedChanged handler and from SetCommLostEmail.
            BtnEmailSettings.Enabled = checkEmailCommLost.Checked;
        }

        //======================================================================
        //
        //======================================================================

        private void BtnAccept2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // ButtonAccept is raised only when the password check passes. On failure, a message
            // box is shown and no event fires.
            if (ValidateData() == false)
            {
                return;
            }

            // The ButtonEventArgs from the Accept button is passed on as the plain EventArgs.
            OnButtonAccept(e);
        }

        //----------------------------------------------------------------------

        private void BtnCancel2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel skips ValidateData, so it fires even when the password boxes differ or are
            // empty.
            OnButtonCancel(e);
        }

        //----------------------------------------------------------------------

        private bool ValidateData()
        {
            // Password
            string sPass1 = tbPassword.Text;
            // Comparison is ordinal and case-sensitive: "abc" and "abd" give the mismatch box, two
            // empty boxes give the empty box, and "abc" twice passes.
            string sPass2 = tbConfirmPassword.Text;
            // Mismatch is checked first. Two empty fields match each other, so they reach the
            // empty check below.
            if (sPass1 != sPass2)
            {
                ShowMessageBox(m_oOemMsgPasswordMismatch1, m_oOemMsgPasswordMismatch2, (int)MSGBOX_ICON_ID.ICON_WARNING);
                return false;
            }
            if (sPass1 == "")
            {
                ShowMessageBox(m_oOemMsgPasswordEmpty1, m_oOemMsgPasswordEmpty2, (int)MSGBOX_ICON_ID.ICON_WARNING);
                return false;
            }

            return true;
        }

        //======================================================================
        //
        //======================================================================

        private void BtnServers2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Each tab handler only stores its index and refreshes; switching pages validates and
            // saves nothing.
            m_nTabBtnIndex = 0;
            EnableControls();
        }

        //----------------------------------------------------------------------

        private void BtnAlerts_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 1;
            EnableControls();
        }

        //----------------------------------------------------------------------

        private void BtnPassword2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 2;
            EnableControls();
        }

        //----------------------------------------------------------------------

        private void BtnAbout2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 3;
            EnableControls();
        }

        //======================================================================
        //
        //======================================================================

        private void ListServers_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // A new dialog per click, built with the embedded flag; its result is read from its
            // public fields after ShowDialog returns.
            NotificationServerForm newForm = new NotificationServerForm(m_bEmbeddedMode);

            newForm.Text = m_oOemLbAddServer;
            newForm.m_sInstalledPath = m_sOemSkinPath;
            newForm.ShowDialog(this);
            // Only an accepted dialog adds an entry; when the list already holds MAX_COUNT
            // entries, the accepted element is not added.
            if (newForm.m_bAccepted == true)
            {
                stNotifServerElement oElement = newForm.m_oNotifServerElement;
                ServerListAddInternal(ref oElement);
            }
        }

        //----------------------------------------------------------------------

        private void ListServers_ButtonModify(object sender, SimpleEventArgs e)
        {
            // nParam1 carries the selected row; a negative value means no row is selected.
            int nIndex = (int) e.nParam1;
            if (nIndex >= 0)
            {
                // The stored element is given to the form as its starting values, and the list
                // entry is replaced only if the form is accepted.
                stNotifServerElement oElement = m_oList[nIndex];
                NotificationServerForm oForm = new NotificationServerForm(m_bEmbeddedMode);

                oForm.Text = m_oOemLbModifyServer;
                oForm.m_oNotifServerElement = oElement;
                oForm.m_sInstalledPath = m_sOemSkinPath;
                oForm.ShowDialog(this);
                if (oForm.m_bAccepted == true)
                {
                    stNotifServerElement objectElement = oForm.m_oNotifServerElement;
                    // The same position is rewritten, so the selected row stays on the edited
                    // server.
                    ServerListModifyInternal(nIndex, ref objectElement);
                }
            }
        }

        //----------------------------------------------------------------------

        private void ListServers_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // The row is removed at once, with no confirmation prompt in this handler.
            int nIndex = (int) e.nParam1;

            if (nIndex >= 0)
            {
                // Both lists drop the same index. Selection then goes to the row that moved into
                // its place, or to the previous row if the last row was deleted. For example,
                // deleting index 2 of 3 rows leaves 2 rows and selects index 1; deleting the only
                // row leaves -1 and selects nothing.
                m_oList.RemoveAt(nIndex);
                ListServers.DeleteLine(nIndex);
                if (nIndex >= ListServers.GetLineCount())
                {
                    nIndex--;
                }
                if ((nIndex >= 0) && (nIndex < ListServers.GetLineCount()))
                {
                    ListServers.SelectLine(nIndex);
                }
            }
        }

        //======================================================================
        //
        //======================================================================

        private void LbAboutVersion_Click(object sender, System.EventArgs e)
        {
        }

        //======================================================================
        //
        //======================================================================

        private void cbAudio_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Refresh so Test and Loop follow the new selection.
            EnableControls();
        }

        //======================================================================
        //
        //======================================================================

        private void BtnTestAudio_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Sends the displayed name, without ".wav", to the ButtonTest subscribers. This runs
            // only while an entry above "None" is selected.
            string oName = cbAudio.GetString(cbAudio.SelectedIndex);

            // The two numeric arguments are 0; only the string carries data.
            StringEventArgs eOut = new StringEventArgs(0, 0, oName);
            OnButtonTest(eOut);
        }

        //======================================================================
        //
        //======================================================================

        public string GetAudio()
        {
            int nIndex = cbAudio.SelectedIndex;
            // Returns "" both for "None" (index 0) and for no selection (-1).
            if (nIndex <= 0)
                return "";

            // Returns the entry text, which is the file name without .wav as AudioListFill added
            // it.
            return cbAudio.GetString(nIndex);
        }

        //----------------------------------------------------------------------

        public void SetAudio(string sName)
        {
            // Matching ignores case. A name that is not found, including "", selects index 0
            // ("None"). sName must not be null, or ToLower throws.
            int nIndex = 0;
            // Both sides are lowercased with the current culture's rules before comparing.
            sName = sName.ToLower();

            long nNb = cbAudio.GetCount();
            // The loop stops at the first match and includes index 0, so a name equal to the None
            // text also selects index 0.
            for (int i = 0; i < nNb; i++)
            {
                string str = cbAudio.GetString(i);
                str = str.ToLower();
                if (str == sName)
                {
                    nIndex = i;
                    break;
                }
            }

            cbAudio.SelectedIndex = nIndex;
        }

        //======================================================================
        //
        //======================================================================

        public bool GetAudioLoop()
        {
            return checkLoopAudio.Checked;
        }

        //----------------------------------------------------------------------

        public void SetAudioLoop(bool bLoop)
        {
            // The box can be set even while it is disabled because None is selected.
            checkLoopAudio.Checked = bLoop;
        }

        //======================================================================
        //
        //======================================================================

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long icon id is narrowed to int for MsgBox.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        //======================================================================
        //
        //======================================================================

        public int CommLostDelay
        {
            // This is the combo index, not a number of seconds. For example, 6 means 45 sec and -1
            // means nothing is selected.
            get { return comboAlertDelay.SelectedIndex; }
            set { comboAlertDelay.SelectedIndex = value; }
        }

        //----------------------------------------------------------------------

        public bool GetCommLostEmail()
        {
            return checkEmailCommLost.Checked;
        }

        //----------------------------------------------------------------------

        public void SetCommLostEmail(bool bEnable)
        {
            // Refreshes the enabled state of the Settings button, which follows this checkbox.
            checkEmailCommLost.Checked = bEnable;
            EnableControls();
        }

        //----------------------------------------------------------------------

        private void checkEmailCommLost_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        //======================================================================
        //
        //======================================================================

        public bool GetHideIgnoredEvents()
        {
            return checkHideIgnoredEvents.Checked;
        }

        //----------------------------------------------------------------------

        public void SetHideIgnoredEvents(bool bEnable)
        {
            checkHideIgnoredEvents.Checked = bEnable;
            EnableControls();
        }

        //======================================================================
        //
        //======================================================================

        private void cbAudio_Load(object sender, EventArgs e)
        {
        }

        //======================================================================
        //
        //======================================================================

        private void BtnEmailSettings_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The e-mail settings event carries an empty string as its payload.
            string oName = "";

            StringEventArgs eOut = new StringEventArgs(0, 0, oName);
            OnButtonEmailSettings(eOut);
        }

        //======================================================================
        //
        //======================================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only when disposing is true; base.Dispose runs
            // in both cases and handles the child controls.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //======================================================================
        /// <SUMMARY>
        /// Required method for Designer support -
        /// modify the contents of this method
        /// with the code editor.
        /// </SUMMARY>
        //======================================================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupServers = new GalraRo.VstGroupBoxV01();
            this.ListServers = new GalraRo.ConfigurableList();
            this.groupAbout = new GalraRo.VstGroupBoxV01();
            this.LbAboutDaysLeft = new System.Windows.Forms.Label();
            this.LbAboutRegistered = new System.Windows.Forms.Label();
            this.LbAboutCopyright = new System.Windows.Forms.Label();
            this.LbAboutVersion = new System.Windows.Forms.Label();
            this.LbAboutName = new System.Windows.Forms.Label();
            this.BtnCancel2 = new GalraRo.VstButtonV03();
            this.BtnAccept2 = new GalraRo.VstButtonV03();
            this.BtnAbout2 = new GalraRo.VstButtonV03();
            this.BtnServers2 = new GalraRo.VstButtonV03();
            this.BtnAlerts = new GalraRo.VstButtonV03();
            this.groupAudio = new GalraRo.VstGroupBoxV01();
            this.checkLoopAudio = new GalraRo.VstCheckBoxV01();
            this.BtnTestAudio = new GalraRo.VstButtonV03();
            this.cbAudio = new GalraRo.DorrezoComboBoxV03();
            this.lbAudioDesc = new System.Windows.Forms.Label();
            this.groupPassword = new GalraRo.VstGroupBoxV01();
            this.tbConfirmPassword = new GalraRo.VstTextBoxV01();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.lbConfirmPassword = new GalraRo.VstLabelV02(this.components);
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.BtnPassword2 = new GalraRo.VstButtonV03();
            this.groupCommLost = new GalraRo.VstGroupBoxV01();
            this.BtnEmailSettings = new GalraRo.VstButtonV03();
            this.comboAlertDelay = new GalraRo.DorrezoComboBoxV03();
            this.checkEmailCommLost = new GalraRo.VstCheckBoxV01();
            this.lbCommLostDelay = new System.Windows.Forms.Label();
            this.groupIgnoredEvents = new GalraRo.VstGroupBoxV01();
            this.checkHideIgnoredEvents = new GalraRo.VstCheckBoxV01();
            this.groupServers.SuspendLayout();
            this.groupAbout.SuspendLayout();
            this.groupAudio.SuspendLayout();
            this.groupPassword.SuspendLayout();
            this.groupCommLost.SuspendLayout();
            this.groupIgnoredEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupServers
            // 
            this.groupServers.CheckBoxMode = false;
            this.groupServers.Checked = false;
            this.groupServers.Controls.Add(this.ListServers);
            this.groupServers.ForeColor = System.Drawing.Color.White;
            this.groupServers.Location = new System.Drawing.Point(5, 50);
            this.groupServers.Name = "groupServers";
            this.groupServers.RadioButtonMode = false;
            this.groupServers.Size = new System.Drawing.Size(393, 297);
            this.groupServers.TabIndex = 10;
            this.groupServers.TabStop = false;
            this.groupServers.Tag = "LB_SERVER_LIST";
            this.groupServers.Text = "Server List";
            this.groupServers.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // ListServers
            // 
            this.ListServers.AutoAdjustLastColWidth = false;
            this.ListServers.AutoHideScrollbar = false;
            this.ListServers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ListServers.BtnAddAsIcon = false;
            this.ListServers.BtnAddVisible = true;
            this.ListServers.BtnCustom1Visible = false;
            this.ListServers.BtnCustom2Visible = false;
            this.ListServers.BtnDeleteAsIcon = false;
            this.ListServers.BtnDeleteVisible = true;
            this.ListServers.BtnHorizontalPadding = 16;
            this.ListServers.BtnModifyVisible = true;
            this.ListServers.BtnUpDownVisible = false;
            this.ListServers.BtnVerticalPadding = 2;
            this.ListServers.ComboBoxMode = false;
            this.ListServers.DoubleClickEditable = false;
            this.ListServers.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListServers.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.ListServers.Header = "Header";
            this.ListServers.HeaderVisible = true;
            this.ListServers.ImageList = null;
            this.ListServers.IndiceColAsIcon = false;
            this.ListServers.IndiceColVisible = true;
            this.ListServers.IndiceColWidth = 50;
            this.ListServers.IndiceHeader = "#";
            this.ListServers.Location = new System.Drawing.Point(25, 33);
            this.ListServers.LockedRows = 0;
            this.ListServers.Name = "ListServers";
            this.ListServers.Size = new System.Drawing.Size(350, 242);
            this.ListServers.TabIndex = 20;
            this.ListServers.TagBtnAdd = "BTN_ADD";
            this.ListServers.TagBtnCustom1 = "";
            this.ListServers.TagBtnCustom2 = "";
            this.ListServers.TagBtnDelete = "BTN_DELETE";
            this.ListServers.TagBtnModify = "BTN_MODIFY";
            this.ListServers.TextBtnAdd = "Add...";
            this.ListServers.TextBtnCustom1 = "Custom 1";
            this.ListServers.TextBtnCustom2 = "Custom 2";
            this.ListServers.TextBtnDelete = "Delete";
            this.ListServers.TextBtnModify = "Modify...";
            this.ListServers.UseSmallButtons = false;
            this.ListServers.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.ListServers_ButtonAdd);
            this.ListServers.ButtonModify += new VstPublicDelegates.SimpleEventHandler(this.ListServers_ButtonModify);
            this.ListServers.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.ListServers_ButtonDelete);
            // 
            // groupAbout
            // 
            this.groupAbout.CheckBoxMode = false;
            this.groupAbout.Checked = false;
            this.groupAbout.Controls.Add(this.LbAboutDaysLeft);
            this.groupAbout.Controls.Add(this.LbAboutRegistered);
            this.groupAbout.Controls.Add(this.LbAboutCopyright);
            this.groupAbout.Controls.Add(this.LbAboutVersion);
            this.groupAbout.Controls.Add(this.LbAboutName);
            this.groupAbout.ForeColor = System.Drawing.Color.White;
            this.groupAbout.Location = new System.Drawing.Point(837, 50);
            this.groupAbout.Name = "groupAbout";
            this.groupAbout.RadioButtonMode = false;
            this.groupAbout.Size = new System.Drawing.Size(393, 297);
            this.groupAbout.TabIndex = 13;
            this.groupAbout.TabStop = false;
            this.groupAbout.Tag = "LB_INFORMATIONS";
            this.groupAbout.Text = "Informations";
            this.groupAbout.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // LbAboutDaysLeft
            // 
            this.LbAboutDaysLeft.AutoSize = true;
            this.LbAboutDaysLeft.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LbAboutDaysLeft.Location = new System.Drawing.Point(25, 145);
            this.LbAboutDaysLeft.Name = "LbAboutDaysLeft";
            this.LbAboutDaysLeft.Size = new System.Drawing.Size(78, 16);
            this.LbAboutDaysLeft.TabIndex = 4;
            this.LbAboutDaysLeft.Text = "17 Days Left";
            this.LbAboutDaysLeft.Visible = false;
            // 
            // LbAboutRegistered
            // 
            this.LbAboutRegistered.AutoSize = true;
            this.LbAboutRegistered.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LbAboutRegistered.Location = new System.Drawing.Point(25, 117);
            this.LbAboutRegistered.Name = "LbAboutRegistered";
            this.LbAboutRegistered.Size = new System.Drawing.Size(193, 16);
            this.LbAboutRegistered.TabIndex = 3;
            this.LbAboutRegistered.Tag = "LB_BETA";
            this.LbAboutRegistered.Text = "BETA: System is NOT registered";
            this.LbAboutRegistered.Visible = false;
            // 
            // LbAboutCopyright
            // 
            this.LbAboutCopyright.AutoSize = true;
            this.LbAboutCopyright.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LbAboutCopyright.Location = new System.Drawing.Point(25, 89);
            this.LbAboutCopyright.Name = "LbAboutCopyright";
            this.LbAboutCopyright.Size = new System.Drawing.Size(149, 16);
            this.LbAboutCopyright.TabIndex = 2;
            this.LbAboutCopyright.Text = "(c) Lumora Systems";
            // 
            // LbAboutVersion
            // 
            this.LbAboutVersion.AutoSize = true;
            this.LbAboutVersion.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LbAboutVersion.Location = new System.Drawing.Point(25, 61);
            this.LbAboutVersion.Name = "LbAboutVersion";
            this.LbAboutVersion.Size = new System.Drawing.Size(90, 16);
            this.LbAboutVersion.TabIndex = 1;
            this.LbAboutVersion.Tag = "";
            this.LbAboutVersion.Text = "Version: X.Y.Z";
            this.LbAboutVersion.Click += new System.EventHandler(this.LbAboutVersion_Click);
            // 
            // LbAboutName
            // 
            this.LbAboutName.AutoSize = true;
            this.LbAboutName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LbAboutName.Location = new System.Drawing.Point(25, 33);
            this.LbAboutName.Name = "LbAboutName";
            this.LbAboutName.Size = new System.Drawing.Size(131, 16);
            this.LbAboutName.TabIndex = 0;
            this.LbAboutName.Tag = "";
            this.LbAboutName.Text = "Lumora OneTrack";
            // 
            // BtnCancel2
            // 
            this.BtnCancel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel2.CustomInt1 = 0;
            this.BtnCancel2.CustomInt2 = 0;
            this.BtnCancel2.CustomInt3 = 0;
            this.BtnCancel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel2.FontUseCustom = false;
            this.BtnCancel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel2.Location = new System.Drawing.Point(314, 362);
            this.BtnCancel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel2.Name = "BtnCancel2";
            this.BtnCancel2.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel2.TabIndex = 20;
            this.BtnCancel2.Tag = "BTN_CANCEL";
            this.BtnCancel2.Text = "Cancel";
            this.BtnCancel2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel2.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel2_ButtonClick);
            // 
            // BtnAccept2
            // 
            this.BtnAccept2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept2.CustomInt1 = 0;
            this.BtnAccept2.CustomInt2 = 0;
            this.BtnAccept2.CustomInt3 = 0;
            this.BtnAccept2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept2.FontUseCustom = false;
            this.BtnAccept2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept2.Location = new System.Drawing.Point(217, 362);
            this.BtnAccept2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept2.Name = "BtnAccept2";
            this.BtnAccept2.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept2.TabIndex = 19;
            this.BtnAccept2.Tag = "BTN_ACCEPT";
            this.BtnAccept2.Text = "Accept";
            this.BtnAccept2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept2.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept2_ButtonClick);
            // 
            // BtnAbout2
            // 
            this.BtnAbout2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAbout2.CustomInt1 = 0;
            this.BtnAbout2.CustomInt2 = 0;
            this.BtnAbout2.CustomInt3 = 0;
            this.BtnAbout2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAbout2.FontUseCustom = false;
            this.BtnAbout2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAbout2.Location = new System.Drawing.Point(289, 2);
            this.BtnAbout2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAbout2.Name = "BtnAbout2";
            this.BtnAbout2.PushMode = true;
            this.BtnAbout2.Size = new System.Drawing.Size(90, 38);
            this.BtnAbout2.TabIndex = 22;
            this.BtnAbout2.Tag = "BTN_ABOUT";
            this.BtnAbout2.Text = "About";
            this.BtnAbout2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAbout2.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAbout2_ButtonClick);
            // 
            // BtnServers2
            // 
            this.BtnServers2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnServers2.CustomInt1 = 0;
            this.BtnServers2.CustomInt2 = 0;
            this.BtnServers2.CustomInt3 = 0;
            this.BtnServers2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnServers2.FontUseCustom = false;
            this.BtnServers2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnServers2.Location = new System.Drawing.Point(4, 3);
            this.BtnServers2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnServers2.Name = "BtnServers2";
            this.BtnServers2.PushMode = true;
            this.BtnServers2.Size = new System.Drawing.Size(90, 38);
            this.BtnServers2.TabIndex = 21;
            this.BtnServers2.Tag = "BTN_SERVERS";
            this.BtnServers2.Text = "Servers";
            this.BtnServers2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnServers2.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnServers2_ButtonClick);
            // 
            // BtnAlerts
            // 
            this.BtnAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAlerts.CustomInt1 = 0;
            this.BtnAlerts.CustomInt2 = 0;
            this.BtnAlerts.CustomInt3 = 0;
            this.BtnAlerts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAlerts.FontUseCustom = false;
            this.BtnAlerts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAlerts.Location = new System.Drawing.Point(99, 3);
            this.BtnAlerts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAlerts.Name = "BtnAlerts";
            this.BtnAlerts.PushMode = true;
            this.BtnAlerts.Size = new System.Drawing.Size(90, 38);
            this.BtnAlerts.TabIndex = 23;
            this.BtnAlerts.Tag = "BTN_ALERTS";
            this.BtnAlerts.Text = "Alerts";
            this.BtnAlerts.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAlerts.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAlerts_ButtonClick);
            // 
            // groupAudio
            // 
            this.groupAudio.CheckBoxMode = false;
            this.groupAudio.Checked = false;
            this.groupAudio.Controls.Add(this.checkLoopAudio);
            this.groupAudio.Controls.Add(this.BtnTestAudio);
            this.groupAudio.Controls.Add(this.cbAudio);
            this.groupAudio.Controls.Add(this.lbAudioDesc);
            this.groupAudio.ForeColor = System.Drawing.Color.White;
            this.groupAudio.Location = new System.Drawing.Point(417, 50);
            this.groupAudio.Name = "groupAudio";
            this.groupAudio.RadioButtonMode = false;
            this.groupAudio.Size = new System.Drawing.Size(393, 105);
            this.groupAudio.TabIndex = 24;
            this.groupAudio.TabStop = false;
            this.groupAudio.Tag = "LB_AUDIO";
            this.groupAudio.Text = "Audio";
            this.groupAudio.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkLoopAudio
            // 
            this.checkLoopAudio.Alignment = 0;
            this.checkLoopAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.checkLoopAudio.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkLoopAudio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkLoopAudio.Highlighted = false;
            this.checkLoopAudio.Location = new System.Drawing.Point(299, 62);
            this.checkLoopAudio.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkLoopAudio.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkLoopAudio.Name = "checkLoopAudio";
            this.checkLoopAudio.RadioButtonMode = false;
            this.checkLoopAudio.Size = new System.Drawing.Size(88, 22);
            this.checkLoopAudio.TabIndex = 30;
            this.checkLoopAudio.Tag = "LB_AUDIO_LOOP";
            this.checkLoopAudio.Text = "Loop";
            // 
            // BtnTestAudio
            // 
            this.BtnTestAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTestAudio.CustomInt1 = 0;
            this.BtnTestAudio.CustomInt2 = 0;
            this.BtnTestAudio.CustomInt3 = 0;
            this.BtnTestAudio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTestAudio.FontUseCustom = true;
            this.BtnTestAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTestAudio.Location = new System.Drawing.Point(210, 59);
            this.BtnTestAudio.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTestAudio.Name = "BtnTestAudio";
            this.BtnTestAudio.Size = new System.Drawing.Size(76, 32);
            this.BtnTestAudio.TabIndex = 29;
            this.BtnTestAudio.Tag = "BTN_TEST_AUDIO";
            this.BtnTestAudio.Text = "Test";
            this.BtnTestAudio.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnTestAudio.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTestAudio_ButtonClick);
            // 
            // cbAudio
            // 
            this.cbAudio.AllString = "All";
            this.cbAudio.CheckBoxMode = false;
            this.cbAudio.CheckBoxModeRaiseEvent = false;
            this.cbAudio.CheckBoxShowAll = false;
            this.cbAudio.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbAudio.ForeColor = System.Drawing.Color.White;
            this.cbAudio.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.cbAudio.Highlighted = false;
            this.cbAudio.ImageList = null;
            this.cbAudio.Location = new System.Drawing.Point(28, 62);
            this.cbAudio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAudio.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbAudio.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbAudio.Name = "cbAudio";
            this.cbAudio.NoneString = "None";
            this.cbAudio.SelectedIndex = -1;
            this.cbAudio.Size = new System.Drawing.Size(177, 24);
            this.cbAudio.TabIndex = 28;
            this.cbAudio.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbAudio.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.cbAudio_SelectedIndexChanged);
            this.cbAudio.Load += new System.EventHandler(this.cbAudio_Load);
            // 
            // lbAudioDesc
            // 
            this.lbAudioDesc.AutoSize = true;
            this.lbAudioDesc.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbAudioDesc.Location = new System.Drawing.Point(25, 33);
            this.lbAudioDesc.Name = "lbAudioDesc";
            this.lbAudioDesc.Size = new System.Drawing.Size(237, 16);
            this.lbAudioDesc.TabIndex = 0;
            this.lbAudioDesc.Tag = "LB_AUDIO_DESC";
            this.lbAudioDesc.Text = "Audio sound to play on new notification:";
            // 
            // groupPassword
            // 
            this.groupPassword.CheckBoxMode = false;
            this.groupPassword.Checked = false;
            this.groupPassword.Controls.Add(this.tbConfirmPassword);
            this.groupPassword.Controls.Add(this.tbPassword);
            this.groupPassword.Controls.Add(this.lbConfirmPassword);
            this.groupPassword.Controls.Add(this.lbPassword);
            this.groupPassword.Controls.Add(this.label1);
            this.groupPassword.ForeColor = System.Drawing.Color.White;
            this.groupPassword.Location = new System.Drawing.Point(417, 381);
            this.groupPassword.Name = "groupPassword";
            this.groupPassword.RadioButtonMode = false;
            this.groupPassword.Size = new System.Drawing.Size(393, 297);
            this.groupPassword.TabIndex = 25;
            this.groupPassword.TabStop = false;
            this.groupPassword.Tag = "LB_PASSWORD";
            this.groupPassword.Text = "Password";
            this.groupPassword.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbConfirmPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.tbConfirmPassword.Location = new System.Drawing.Point(175, 92);
            this.tbConfirmPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbConfirmPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbConfirmPassword.MaxLength = 254;
            this.tbConfirmPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ReadOnly = false;
            this.tbConfirmPassword.Size = new System.Drawing.Size(159, 23);
            this.tbConfirmPassword.TabIndex = 33;
            this.tbConfirmPassword.Text = "1234";
            this.tbConfirmPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.tbPassword.Location = new System.Drawing.Point(175, 62);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(159, 23);
            this.tbPassword.TabIndex = 32;
            this.tbPassword.Text = "1234";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbConfirmPassword
            // 
            this.lbConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbConfirmPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConfirmPassword.ForeColor = System.Drawing.Color.White;
            this.lbConfirmPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbConfirmPassword.Highlighted = false;
            this.lbConfirmPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbConfirmPassword.HotTracked = false;
            this.lbConfirmPassword.Location = new System.Drawing.Point(25, 95);
            this.lbConfirmPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbConfirmPassword.Name = "lbConfirmPassword";
            this.lbConfirmPassword.Size = new System.Drawing.Size(146, 22);
            this.lbConfirmPassword.TabIndex = 31;
            this.lbConfirmPassword.Tag = "LB_CONFIRM_PASSWORD";
            this.lbConfirmPassword.Text = "Confirm Password:";
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPassword.Highlighted = false;
            this.lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPassword.HotTracked = false;
            this.lbPassword.Location = new System.Drawing.Point(25, 65);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(146, 22);
            this.lbPassword.TabIndex = 30;
            this.lbPassword.Tag = "LB_ENTER_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(358, 16);
            this.label1.TabIndex = 0;
            this.label1.Tag = "LB_PASSWORD_DESC";
            this.label1.Text = "This password is required to configure and quit the software.";
            // 
            // BtnPassword2
            // 
            this.BtnPassword2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPassword2.CustomInt1 = 0;
            this.BtnPassword2.CustomInt2 = 0;
            this.BtnPassword2.CustomInt3 = 0;
            this.BtnPassword2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPassword2.FontUseCustom = false;
            this.BtnPassword2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPassword2.Location = new System.Drawing.Point(194, 3);
            this.BtnPassword2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPassword2.Name = "BtnPassword2";
            this.BtnPassword2.PushMode = true;
            this.BtnPassword2.Size = new System.Drawing.Size(90, 38);
            this.BtnPassword2.TabIndex = 26;
            this.BtnPassword2.Tag = "BTN_PASSWORD";
            this.BtnPassword2.Text = "Password";
            this.BtnPassword2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPassword2.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPassword2_ButtonClick);
            // 
            // groupCommLost
            // 
            this.groupCommLost.CheckBoxMode = false;
            this.groupCommLost.Checked = false;
            this.groupCommLost.Controls.Add(this.BtnEmailSettings);
            this.groupCommLost.Controls.Add(this.comboAlertDelay);
            this.groupCommLost.Controls.Add(this.checkEmailCommLost);
            this.groupCommLost.Controls.Add(this.lbCommLostDelay);
            this.groupCommLost.ForeColor = System.Drawing.Color.White;
            this.groupCommLost.Location = new System.Drawing.Point(417, 165);
            this.groupCommLost.Name = "groupCommLost";
            this.groupCommLost.RadioButtonMode = false;
            this.groupCommLost.Size = new System.Drawing.Size(393, 106);
            this.groupCommLost.TabIndex = 27;
            this.groupCommLost.TabStop = false;
            this.groupCommLost.Tag = "LB_COMM_LOST";
            this.groupCommLost.Text = "Communication Lost";
            this.groupCommLost.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // BtnEmailSettings
            // 
            this.BtnEmailSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnEmailSettings.CustomInt1 = 0;
            this.BtnEmailSettings.CustomInt2 = 0;
            this.BtnEmailSettings.CustomInt3 = 0;
            this.BtnEmailSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEmailSettings.FontUseCustom = true;
            this.BtnEmailSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnEmailSettings.Location = new System.Drawing.Point(148, 65);
            this.BtnEmailSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEmailSettings.Name = "BtnEmailSettings";
            this.BtnEmailSettings.Size = new System.Drawing.Size(76, 32);
            this.BtnEmailSettings.TabIndex = 33;
            this.BtnEmailSettings.Tag = "BTN_SETTINGS";
            this.BtnEmailSettings.Text = "Settings...";
            this.BtnEmailSettings.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnEmailSettings.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEmailSettings_ButtonClick);
            // 
            // comboAlertDelay
            // 
            this.comboAlertDelay.AllString = "All";
            this.comboAlertDelay.CheckBoxMode = false;
            this.comboAlertDelay.CheckBoxModeRaiseEvent = false;
            this.comboAlertDelay.CheckBoxShowAll = false;
            this.comboAlertDelay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAlertDelay.ForeColor = System.Drawing.Color.White;
            this.comboAlertDelay.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboAlertDelay.Highlighted = false;
            this.comboAlertDelay.ImageList = null;
            this.comboAlertDelay.Location = new System.Drawing.Point(148, 30);
            this.comboAlertDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAlertDelay.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAlertDelay.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAlertDelay.Name = "comboAlertDelay";
            this.comboAlertDelay.NoneString = "None";
            this.comboAlertDelay.SelectedIndex = -1;
            this.comboAlertDelay.Size = new System.Drawing.Size(157, 24);
            this.comboAlertDelay.TabIndex = 32;
            this.comboAlertDelay.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // checkEmailCommLost
            // 
            this.checkEmailCommLost.Alignment = 0;
            this.checkEmailCommLost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.checkEmailCommLost.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkEmailCommLost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEmailCommLost.Highlighted = false;
            this.checkEmailCommLost.Location = new System.Drawing.Point(28, 67);
            this.checkEmailCommLost.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkEmailCommLost.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkEmailCommLost.Name = "checkEmailCommLost";
            this.checkEmailCommLost.RadioButtonMode = false;
            this.checkEmailCommLost.Size = new System.Drawing.Size(143, 22);
            this.checkEmailCommLost.TabIndex = 30;
            this.checkEmailCommLost.Tag = "LB_SEND_EMAIL";
            this.checkEmailCommLost.Text = "Send Email";
            this.checkEmailCommLost.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkEmailCommLost_CheckedChanged);
            // 
            // lbCommLostDelay
            // 
            this.lbCommLostDelay.AutoSize = true;
            this.lbCommLostDelay.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbCommLostDelay.Location = new System.Drawing.Point(25, 33);
            this.lbCommLostDelay.Name = "lbCommLostDelay";
            this.lbCommLostDelay.Size = new System.Drawing.Size(75, 16);
            this.lbCommLostDelay.TabIndex = 0;
            this.lbCommLostDelay.Tag = "LB_ALERT_DELAY";
            this.lbCommLostDelay.Text = "Alert Delay:";
            // 
            // groupIgnoredEvents
            // 
            this.groupIgnoredEvents.CheckBoxMode = false;
            this.groupIgnoredEvents.Checked = false;
            this.groupIgnoredEvents.Controls.Add(this.checkHideIgnoredEvents);
            this.groupIgnoredEvents.ForeColor = System.Drawing.Color.White;
            this.groupIgnoredEvents.Location = new System.Drawing.Point(417, 282);
            this.groupIgnoredEvents.Name = "groupIgnoredEvents";
            this.groupIgnoredEvents.RadioButtonMode = false;
            this.groupIgnoredEvents.Size = new System.Drawing.Size(393, 65);
            this.groupIgnoredEvents.TabIndex = 28;
            this.groupIgnoredEvents.TabStop = false;
            this.groupIgnoredEvents.Tag = "LB_IGNORED_EVENTS";
            this.groupIgnoredEvents.Text = "Ignored Events";
            this.groupIgnoredEvents.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkHideIgnoredEvents
            // 
            this.checkHideIgnoredEvents.Alignment = 0;
            this.checkHideIgnoredEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.checkHideIgnoredEvents.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkHideIgnoredEvents.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkHideIgnoredEvents.Highlighted = false;
            this.checkHideIgnoredEvents.Location = new System.Drawing.Point(28, 30);
            this.checkHideIgnoredEvents.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkHideIgnoredEvents.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkHideIgnoredEvents.Name = "checkHideIgnoredEvents";
            this.checkHideIgnoredEvents.RadioButtonMode = false;
            this.checkHideIgnoredEvents.Size = new System.Drawing.Size(241, 22);
            this.checkHideIgnoredEvents.TabIndex = 30;
            this.checkHideIgnoredEvents.Tag = "LB_HIDE_IGNORED_EVENTS";
            this.checkHideIgnoredEvents.Text = "Completely Hide Ignored Events";
            // 
            // NotificationSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.groupIgnoredEvents);
            this.Controls.Add(this.groupCommLost);
            this.Controls.Add(this.BtnPassword2);
            this.Controls.Add(this.groupPassword);
            this.Controls.Add(this.groupAudio);
            this.Controls.Add(this.BtnAlerts);
            this.Controls.Add(this.BtnAbout2);
            this.Controls.Add(this.BtnServers2);
            this.Controls.Add(this.BtnCancel2);
            this.Controls.Add(this.BtnAccept2);
            this.Controls.Add(this.groupAbout);
            this.Controls.Add(this.groupServers);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationSetupDlg";
            this.Size = new System.Drawing.Size(1328, 712);
            this.Load += new System.EventHandler(this.NotificationSetupDlg_Load);
            this.groupServers.ResumeLayout(false);
            this.groupServers.PerformLayout();
            this.groupAbout.ResumeLayout(false);
            this.groupAbout.PerformLayout();
            this.groupAudio.ResumeLayout(false);
            this.groupAudio.PerformLayout();
            this.groupPassword.ResumeLayout(false);
            this.groupPassword.PerformLayout();
            this.groupCommLost.ResumeLayout(false);
            this.groupCommLost.PerformLayout();
            this.groupIgnoredEvents.ResumeLayout(false);
            this.groupIgnoredEvents.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
