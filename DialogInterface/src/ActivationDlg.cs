/*
 * Shows the system's site code and machine id in read-only boxes, plus one list line per licence
 * certificate, and turns the five buttons into events for the host. The host fills the page
 * through SiteCode, MachineID, ClearCertificateList and AddCertificate. Remove and Validate report
 * the selected line's position in that list, so the host must map positions to certificates in the
 * order it added them. Neither event fires without a selection, and Remove All asks for
 * confirmation first. LoadOemSkin swaps the captions and prompt texts for those in an
 * Activation.ini captions file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstPublicDelegates;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Licence page: the system's site code and machine id, and the licence certificates the
    /// server holds. Adding, removing and validating are the host's (and the server's) work; the
    /// page raises the event with the selected certificate's index and shows what it is told.
    /// </summary>
    public class ActivationDlg : UserControl
    {
        #region Events
        /// <summary>
        /// Raised on a Close click with that click's arguments; the page does not hide or dispose
        /// itself.
        /// </summary>
        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e)
        {
            if (ButtonClose != null) ButtonClose(this, e);
        }

        public event EventHandler ButtonAdd;
        protected virtual void OnButtonAdd(EventArgs e)
        {
            if (ButtonAdd != null) ButtonAdd(this, e);
        }

        /// <summary>
        /// Carries the selected line's position as the first SimpleEventArgs value and 0 as the
        /// second; it is never raised without a valid selection.
        /// </summary>
        public event SimpleEventHandler ButtonRemove;
        protected virtual void OnButtonRemove(SimpleEventArgs e)
        {
            if (ButtonRemove != null) ButtonRemove(this, e);
        }

        /// <summary>
        /// Raised only when the list holds at least one line and the confirmation prompt returned
        /// true.
        /// </summary>
        public event EventHandler ButtonRemoveAll;
        protected virtual void OnButtonRemoveAll(EventArgs e)
        {
            if (ButtonRemoveAll != null) ButtonRemoveAll(this, e);
        }

        /// <summary>
        /// Same arguments and the same selection check as ButtonRemove.
        /// </summary>
        public event SimpleEventHandler ButtonValidate;
        protected virtual void OnButtonValidate(SimpleEventArgs e)
        {
            if (ButtonValidate != null) ButtonValidate(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Built-in prompt texts, which LoadOemSkin replaces. Its read defaults repeat these texts,
        /// so a key missing from the file leaves the text unchanged.
        /// </summary>
        private string m_sOemMsgNoSelection1 = "No Certificate Selected";
        private string m_sOemMsgNoSelection2 = "Select a certificate in the list first.";
        private string m_sOemMsgRemoveAll1 = "Remove All Licenses";
        private string m_sOemMsgRemoveAll2 = "Are you sure you want to remove all the licenses from this system?";

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to every MsgBox.ShowModal call this page makes; true unless the host sets
        /// EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// The three labels are created with this container, so Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VstLabelV02 lbSiteCode;
        private VstTextBoxV01 tbSiteCode;
        private VstLabelV02 lbMachineID;
        private VstTextBoxV01 tbMachineID;
        private VstLabelV02 lbCertificates;
        private DorrezoListBoxV01 listCertificates;
        private VstButtonV03 BtnAdd;
        private VstButtonV03 BtnRemove;
        private VstButtonV03 BtnRemoveAll;
        private VstButtonV03 BtnValidate;
        private VstButtonV03 BtnClose;
        #endregion

        public ActivationDlg()
        {
            InitializeComponent();
        }

        #region Properties and host calls
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// The boxes are read-only, so SiteCode and MachineID return whatever the host last set.
        /// </summary>
        public string SiteCode
        {
            get { return tbSiteCode.Text; }
            set { tbSiteCode.Text = value; }
        }

        public string MachineID
        {
            get { return tbMachineID.Text; }
            set { tbMachineID.Text = value; }
        }

        /// <summary>
        /// AddCertificate only appends, so call this before refilling; otherwise old lines stay and
        /// the positions the events report no longer match the host's order.
        /// </summary>
        public void ClearCertificateList()
        {
            listCertificates.Clear();
        }

        /// <summary>
        /// One line per certificate: its code and the three counters the server gives with it.
        /// </summary>
        public void AddCertificate(string sCertificate, int nCounter1, int nCounter2, int nCounter3)
        {
            // For example, ("C1", 3, 0, 5) gives the line "C1   3 / 0 / 5", with three spaces
            // before the counters.
            listCertificates.Add(string.Format("{0}   {1} / {2} / {3}", sCertificate, nCounter1, nCounter2, nCounter3));
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long icon value is narrowed to int, and callers pass enum values cast to long.
            // The Remove All handler treats a true result as the user's yes.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath)
        {
            // When the captions file cannot be set, nothing changes and the built-in texts stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Activation.ini"))
            {
                // Each control carries a Tag key such as BTN_ADD, set in InitializeComponent, and
                // the whole Controls collection is handed to the loader.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemMsgNoSelection1 = m_oIniFile.Read("MESSAGES", "MSG_NO_SELECTION1", "No Certificate Selected");
                m_sOemMsgNoSelection2 = m_oIniFile.Read("MESSAGES", "MSG_NO_SELECTION2", "Select a certificate in the list first.");
                m_sOemMsgRemoveAll1 = m_oIniFile.Read("MESSAGES", "MSG_REMOVE_ALL1", "Remove All Licenses");
                m_sOemMsgRemoveAll2 = m_oIniFile.Read("MESSAGES", "MSG_REMOVE_ALL2", "Are you sure you want to remove all the licenses from this system?");
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// The selected line, or -1 after telling the user to select one.
        /// </summary>
        private int GetSelectedCertificate()
        {
            // Both bounds are checked: -1 means no selection, and an index at or past GetCount
            // would point beyond the lines.
            int nIndex = listCertificates.SelectedIndex;
            if (nIndex < 0 || nIndex >= listCertificates.GetCount())
            {
                // The user is told here, so callers only need to test for -1.
                ShowMessageBox(m_sOemMsgNoSelection1, m_sOemMsgNoSelection2, (long)MessageBoxType.Device_Error);
                return -1;
            }
            return nIndex;
        }

        private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAdd(e);
        }

        private void BtnRemove_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = GetSelectedCertificate();
            // The index counts from 0, in the order AddCertificate was called since the last
            // clear.
            if (nIndex >= 0) OnButtonRemove(new SimpleEventArgs(nIndex, 0));
        }

        private void BtnRemoveAll_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The && stops at an empty list, so no prompt is shown and no event is raised.
            // Otherwise the prompt's result decides.
            if (listCertificates.GetCount() > 0 && ShowMessageBox(m_sOemMsgRemoveAll1, m_sOemMsgRemoveAll2, (long)MsgBox.MsgIcons.MSGICON_QUESTION))
            {
                OnButtonRemoveAll(e);
            }
        }

        private void BtnValidate_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = GetSelectedCertificate();
            if (nIndex >= 0) OnButtonValidate(new SimpleEventArgs(nIndex, 0));
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClose(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are disposed by base.Dispose; components covers the
            // labels.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Every button is 38 high and shares these colours and font. InitializeComponent stacks
        /// the side buttons 44 apart at tops 94, 138, 182 and 226, which leaves a 6-pixel gap
        /// between them.
        /// </summary>
        private static void SetupButton(VstButtonV03 oButton, string sName, string sTag, string sText, int nLeft, int nTop, int nWidth)
        {
            oButton.BackColor = Color.FromArgb(115, 115, 115);
            oButton.ForeColor = Color.FromArgb(224, 224, 224);
            oButton.Location = new Point(nLeft, nTop);
            oButton.Name = sName;
            oButton.Size = new Size(nWidth, 38);
            oButton.Tag = sTag;
            oButton.Text = sText;
            oButton.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
        }

        /// <summary>
        /// Labels are 120 wide at left 0, so the text boxes at left 126 start 6 pixels after them.
        /// </summary>
        private static void SetupLabel(VstLabelV02 oLabel, string sName, string sTag, string sText, int nLeft, int nTop)
        {
            oLabel.BackColor = Color.FromArgb(99, 99, 99);
            oLabel.ForeColor = Color.White;
            oLabel.Location = new Point(nLeft, nTop);
            oLabel.Name = sName;
            oLabel.Size = new Size(120, 22);
            oLabel.Tag = sTag;
            oLabel.Text = sText;
        }

        /// <summary>
        /// Text boxes are 360 wide and read-only; at left 126 they end at 486, inside the 489-wide
        /// page.
        /// </summary>
        private static void SetupTextBox(VstTextBoxV01 oBox, string sName, int nLeft, int nTop)
        {
            oBox.BoxBackColor = Color.FromArgb(60, 60, 60);
            oBox.LabelModeBackColor = Color.FromArgb(99, 99, 99);
            oBox.Location = new Point(nLeft, nTop);
            oBox.Name = sName;
            oBox.ReadOnly = true;
            oBox.Size = new Size(360, 23);
            oBox.TextBoxFont = new Font("Tahoma", 10F);
        }

        /// <summary>
        /// In the side column, 390 + 99 = 489 and Close's 399 + 90 = 489, so every button's right
        /// edge meets the page width. Each button's click handler is wired right after that button
        /// is set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSiteCode = new VstLabelV02(this.components);
            this.tbSiteCode = new VstTextBoxV01();
            this.lbMachineID = new VstLabelV02(this.components);
            this.tbMachineID = new VstTextBoxV01();
            this.lbCertificates = new VstLabelV02(this.components);
            this.listCertificates = new DorrezoListBoxV01();
            this.BtnAdd = new VstButtonV03();
            this.BtnRemove = new VstButtonV03();
            this.BtnRemoveAll = new VstButtonV03();
            this.BtnValidate = new VstButtonV03();
            this.BtnClose = new VstButtonV03();
            this.SuspendLayout();
            SetupLabel(this.lbSiteCode, "lbSiteCode", "LB_SITE_CODE", "Site Code:", 0, 6);
            SetupTextBox(this.tbSiteCode, "tbSiteCode", 126, 4);
            SetupLabel(this.lbMachineID, "lbMachineID", "LB_MACHINE_ID", "Machine ID:", 0, 36);
            SetupTextBox(this.tbMachineID, "tbMachineID", 126, 34);
            SetupLabel(this.lbCertificates, "lbCertificates", "LB_CERTIFICATES", "Licenses:", 0, 70);
            this.listCertificates.Location = new Point(0, 94);
            this.listCertificates.Name = "listCertificates";
            this.listCertificates.Size = new Size(380, 200);
            SetupButton(this.BtnAdd, "BtnAdd", "BTN_ADD", "Add", 390, 94, 99);
            this.BtnAdd.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAdd_ButtonClick);
            SetupButton(this.BtnRemove, "BtnRemove", "BTN_REMOVE", "Remove", 390, 138, 99);
            this.BtnRemove.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnRemove_ButtonClick);
            SetupButton(this.BtnRemoveAll, "BtnRemoveAll", "BTN_REMOVE_ALL", "Remove All", 390, 182, 99);
            this.BtnRemoveAll.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnRemoveAll_ButtonClick);
            SetupButton(this.BtnValidate, "BtnValidate", "BTN_VALIDATE", "Validate", 390, 226, 99);
            this.BtnValidate.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnValidate_ButtonClick);
            SetupButton(this.BtnClose, "BtnClose", "BTN_CLOSE", "Close", 399, 300, 90);
            this.BtnClose.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // ActivationDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.lbSiteCode);
            this.Controls.Add(this.tbSiteCode);
            this.Controls.Add(this.lbMachineID);
            this.Controls.Add(this.tbMachineID);
            this.Controls.Add(this.lbCertificates);
            this.Controls.Add(this.listCertificates);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnRemove);
            this.Controls.Add(this.BtnRemoveAll);
            this.Controls.Add(this.BtnValidate);
            this.Controls.Add(this.BtnClose);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "ActivationDlg";
            this.Size = new Size(489, 341);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
