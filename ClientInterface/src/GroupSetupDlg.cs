/*
 * Keeps the group's cameras in two parallel lists, server numbers and camera numbers, that stay in
 * step with the rows of ListCameras: index i in both lists is row i. The owner fills the servers
 * first, since AddCamera rejects unknown server numbers and the row text reads the server names,
 * then adds existing cameras. After ButtonAccept it reads them back with GetCameraCount and
 * GetCamera. The selected indexes of the server and camera combos are used directly as server and
 * camera numbers. Delete and up/down on the list change both lists the same way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// One camera group of the client setup: its name and the ordered cameras it shows, each a
    /// camera number (from 0) of one of the client's servers. Cameras are picked with the server
    /// and camera combos and added, deleted and reordered in the list. Accept is reported only for
    /// a named group with at least one camera.
    /// </summary>
    public class GroupSetupDlg : UserControl
    {
        /// <summary>
        /// Both the camera combo's length and the bound on camera numbers and group size.
        /// </summary>
        private const int MAX_CAMERA_COUNT = 64;

        private System.ComponentModel.IContainer components;
        private VstLabelV02 lbGroupName;
        private VstTextBoxV01 tbGroupName;
        private VstGroupBoxV01 groupCameras;
        private VstLabelV02 lbServer;
        private DorrezoComboBoxV03 cbServer;
        private VstLabelV02 lbCamera;
        private DorrezoComboBoxV03 cbCamera;
        private ConfigurableList ListCameras;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;

        /// <summary>
        /// Passed to MsgBox.ShowModal for the warning box.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// A position in this list is a server number; the names make up the row and combo texts.
        /// </summary>
        private List<string> m_oServerNames = new List<string>();
        /// <summary>
        /// Parallel to m_oCamNos; the two always have the same length.
        /// </summary>
        private List<int> m_oCamServerNos = new List<int>();
        private List<int> m_oCamNos = new List<int>();
        /// <summary>
        /// Word used in the combo entries and row texts; LoadOemSkin can replace it.
        /// </summary>
        private string m_sOemCamera = "Camera";
        private string m_sMsgInvalidGroup1 = "Invalid Group";
        private string m_sMsgInvalidGroup2 = "Please enter a group name and add at least one camera.";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public event EventHandler ButtonAccept;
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

        public GroupSetupDlg()
        {
            InitializeComponent();
            // Filled here so that cbCamera indexes 0 to 63 are camera numbers from the start.
            FillCameraCombo();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public void SetGroupName(string sName) { tbGroupName.Text = sName; }
        /// <summary>
        /// Trimmed, so a name of only spaces counts as empty on Accept.
        /// </summary>
        public string GetGroupName() { return tbGroupName.Text.Trim(); }

        /// <summary>
        /// The servers the cameras are picked from, in the client's server order (the server
        /// number is the position in this list).
        /// </summary>
        public void ClearServerList()
        {
            m_oServerNames.Clear();
            cbServer.Clear();
        }

        public void AddServer(string sName)
        {
            m_oServerNames.Add(sName);
            cbServer.AddString(sName);
            // The first server added becomes selected, so the Add button has a server to use.
            if (cbServer.SelectedIndex < 0)
                cbServer.SelectedIndex = 0;
        }

        public void ClearCameraList()
        {
            m_oCamServerNos.Clear();
            m_oCamNos.Clear();
            ListCameras.Clear();
        }

        /// <summary>
        /// False for an unknown server, a camera number outside 0..63, a camera already in the
        /// group or a full group.
        /// </summary>
        public bool AddCamera(int nServerNo, int nCamNo)
        {
            // Also rejects -1, which the Add handler passes when no server is selected.
            if (nServerNo < 0 || nServerNo >= m_oServerNames.Count)
                return false;
            if (nCamNo < 0 || nCamNo >= MAX_CAMERA_COUNT || m_oCamNos.Count >= MAX_CAMERA_COUNT)
                return false;
            // A duplicate needs both numbers to match; the same camera number on another server is
            // allowed.
            for (int i = 0; i < m_oCamNos.Count; i++)
            {
                if (m_oCamServerNos[i] == nServerNo && m_oCamNos[i] == nCamNo)
                    return false;
            }

            m_oCamServerNos.Add(nServerNo);
            m_oCamNos.Add(nCamNo);
            // The row text uses the server name as it is when the camera is added.
            ListCameras.AddLine(GetCameraText(nServerNo, nCamNo));
            return true;
        }

        public int GetCameraCount()
        {
            return m_oCamNos.Count;
        }

        /// <summary>
        /// On false the ref arguments are left unchanged.
        /// </summary>
        public bool GetCamera(int nIndex, ref int nServerNo, ref int nCamNo)
        {
            if (nIndex < 0 || nIndex >= m_oCamNos.Count)
                return false;
            nServerNo = m_oCamServerNos[nIndex];
            nCamNo = m_oCamNos[nIndex];
            return true;
        }

        private string GetCameraText(int nServerNo, int nCamNo)
        {
            // Shown one-based: camera 0 of server "A" reads "A - Camera 1".
            return m_oServerNames[nServerNo] + " - " + m_sOemCamera + " " + (nCamNo + 1).ToString();
        }

        private void FillCameraCombo()
        {
            // Keeps the selection across a refill; on the first fill the index is -1, so entry 0
            // is selected.
            int nIndex = cbCamera.SelectedIndex;
            cbCamera.Clear();
            for (int i = 0; i < MAX_CAMERA_COUNT; i++)
                cbCamera.AddString(m_sOemCamera + " " + (i + 1).ToString());
            cbCamera.SelectedIndex = (nIndex < 0) ? 0 : nIndex;
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Group.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                // A missing key resets the word to "Camera", not to the current value.
                m_sOemCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
                ListCameras.Header = m_oIniFile.Read("LABELS", "LB_CAMERAS", "Cameras");
                m_sMsgInvalidGroup1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_GROUP1", m_sMsgInvalidGroup1);
                m_sMsgInvalidGroup2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_GROUP2", m_sMsgInvalidGroup2);
                // Rebuilds the combo and every row with the new word.
                FillCameraCombo();
                for (int i = 0; i < m_oCamNos.Count; i++)
                    ListCameras.ModifyLine(i, GetCameraText(m_oCamServerNos[i], m_oCamNos[i]));
            }
        }

        private void ListCameras_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The new camera is the last row, so selecting Count-1 highlights it.
            if (AddCamera(cbServer.SelectedIndex, cbCamera.SelectedIndex))
                ListCameras.SelectLine(m_oCamNos.Count - 1);
        }

        /// <summary>
        /// The row that moves into the deleted one's place is selected, or the new last row.
        /// </summary>
        private void ListCameras_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // nParam1 carries the row index.
            int nIndex = (int)e.nParam1;
            if (nIndex < 0 || nIndex >= m_oCamNos.Count)
                return;
            m_oCamServerNos.RemoveAt(nIndex);
            m_oCamNos.RemoveAt(nIndex);
            ListCameras.DeleteLine(nIndex);
            // If the last row was deleted, the selection moves to the new last row: with 3 rows,
            // deleting index 2 selects 1. Deleting the only row leaves -1 and selects nothing.
            if (nIndex >= m_oCamNos.Count)
                nIndex--;
            if (nIndex >= 0)
                ListCameras.SelectLine(nIndex);
        }

        /// <summary>
        /// Up and Down carry (row, target row); both lists swap the same rows.
        /// </summary>
        private void ListCameras_ButtonUpDown(object sender, SimpleEventArgs e)
        {
            // Out-of-range rows are ignored.
            int n1 = (int)e.nParam1;
            int n2 = (int)e.nParam2;
            if (n1 < 0 || n2 < 0 || n1 >= m_oCamNos.Count || n2 >= m_oCamNos.Count)
                return;
            int nTemp = m_oCamServerNos[n1]; m_oCamServerNos[n1] = m_oCamServerNos[n2]; m_oCamServerNos[n2] = nTemp;
            nTemp = m_oCamNos[n1]; m_oCamNos[n1] = m_oCamNos[n2]; m_oCamNos[n2] = nTemp;
            ListCameras.SwapLines(n1, n2);
            // The selection follows the moved camera to its target row; for (2, 1), rows 2 and 1
            // swap and row 1 is selected.
            ListCameras.SelectLine(n2);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // An empty trimmed name or no cameras shows the warning, and ButtonAccept is not
            // raised.
            if (GetGroupName() == "" || m_oCamNos.Count == 0)
            {
                ShowMessageBox(m_sMsgInvalidGroup1, m_sMsgInvalidGroup2, (int)MSGBOX_ICON_ID.ICON_WARNING);
                return;
            }
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbGroupName = SkinControls.CreateLabel(this.components, "lbGroupName", "LB_GROUP_NAME", "Group Name:", 16, 19, 110);
            this.tbGroupName = SkinControls.CreateTextBox("tbGroupName", 130, 16, 250, 254);
            this.groupCameras = new GalraRo.VstGroupBoxV01();
            this.lbServer = SkinControls.CreateLabel(this.components, "lbServer", "LB_SERVER", "Server:", 14, 32, 80);
            this.cbServer = SkinControls.CreateCombo("cbServer", 96, 29, 200);
            this.lbCamera = SkinControls.CreateLabel(this.components, "lbCamera", "LB_CAMERA", "Camera:", 310, 32, 80);
            this.cbCamera = SkinControls.CreateCombo("cbCamera", 392, 29, 150);
            this.ListCameras = new GalraRo.ConfigurableList();
            this.BtnAccept = SkinControls.CreateButton("BtnAccept", "BTN_ACCEPT", "Accept", 347, 480, 104, 38);
            this.BtnCancel = SkinControls.CreateButton("BtnCancel", "BTN_CANCEL", "Cancel", 459, 480, 104, 38);
            this.groupCameras.SuspendLayout();
            this.SuspendLayout();
            this.tbGroupName.TabIndex = 0;
            // 
            // groupCameras
            // 
            this.groupCameras.BackColor = SkinControls.BACK_COLOR;
            this.groupCameras.CheckBoxMode = false;
            this.groupCameras.Checked = false;
            this.groupCameras.Controls.Add(this.lbServer);
            this.groupCameras.Controls.Add(this.cbServer);
            this.groupCameras.Controls.Add(this.lbCamera);
            this.groupCameras.Controls.Add(this.cbCamera);
            this.groupCameras.Controls.Add(this.ListCameras);
            this.groupCameras.ForeColor = System.Drawing.Color.White;
            this.groupCameras.Location = new System.Drawing.Point(16, 52);
            this.groupCameras.Name = "groupCameras";
            this.groupCameras.RadioButtonMode = false;
            this.groupCameras.Size = new System.Drawing.Size(547, 416);
            this.groupCameras.TabIndex = 1;
            this.groupCameras.Tag = "LB_GROUP_CAMERAS";
            this.groupCameras.Text = "Cameras";
            this.groupCameras.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // ListCameras
            // 
            this.ListCameras.AutoAdjustLastColWidth = true;
            this.ListCameras.AutoHideScrollbar = true;
            this.ListCameras.BackColor = SkinControls.BACK_COLOR;
            this.ListCameras.BtnAddVisible = true;
            this.ListCameras.BtnCustom1Visible = false;
            this.ListCameras.BtnCustom2Visible = false;
            this.ListCameras.BtnDeleteVisible = true;
            this.ListCameras.BtnModifyVisible = false;
            this.ListCameras.BtnUpDownVisible = true;
            this.ListCameras.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ListCameras.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.ListCameras.Header = "Cameras";
            this.ListCameras.HeaderVisible = true;
            this.ListCameras.IndiceColVisible = true;
            this.ListCameras.IndiceColWidth = 50;
            this.ListCameras.IndiceHeader = "#";
            this.ListCameras.Location = new System.Drawing.Point(14, 66);
            this.ListCameras.Name = "ListCameras";
            this.ListCameras.Size = new System.Drawing.Size(517, 336);
            this.ListCameras.TagBtnAdd = "BTN_ADD";
            this.ListCameras.TagBtnDelete = "BTN_DELETE";
            this.ListCameras.TextBtnAdd = "Add";
            this.ListCameras.TextBtnDelete = "Delete";
            this.ListCameras.ButtonAdd += new SimpleEventHandler(this.ListCameras_ButtonAdd);
            this.ListCameras.ButtonDelete += new SimpleEventHandler(this.ListCameras_ButtonDelete);
            this.ListCameras.ButtonUp += new SimpleEventHandler(this.ListCameras_ButtonUpDown);
            this.ListCameras.ButtonDown += new SimpleEventHandler(this.ListCameras_ButtonUpDown);
            this.BtnAccept.TabIndex = 2;
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // GroupSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.Controls.Add(this.lbGroupName);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.groupCameras);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GroupSetupDlg";
            this.Size = new System.Drawing.Size(579, 522);
            this.groupCameras.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
