/*
 * A user control for editing an ordered list of pattern names, which are held only in the List1
 * grid. The host sets texts and the size limit with SetStrings and SetListLimit, fills the list
 * with ClearPatternList and AddPattern, and reads it back with GetPatternCount and GetPatternName.
 * The Add, Delete, Up and Down handlers change the grid first and then raise PatternAdded,
 * PatternDeleted or SwitchOrder with the affected indices, so subscribers see the updated list.
 * LoadOemSkin swaps captions from an ini file and sets the prefix that Rename All writes.
 */
using System.Windows.Forms;

namespace DialogInterface
{
    public class PatternDlg : UserControl
    {
        // Variables
        string m_sNewPatternName = "New Pattern";
        /// <summary>
        /// List1_ButtonAdd refuses to add once the line count reaches this value. The default
        /// message text also says 32, so SetListLimit should be given a matching title and
        /// description along with any new limit.
        /// </summary>
        int m_nMaxItems = 32;
        string m_sMaxItemsTitle = "List Full";
        string m_sMaxItemsDescription = "You cannot add more than 32 patterns.";
        /// <summary>
        /// Prefix that BtnRename_ButtonClick writes into every line. LoadOemSkin replaces it from
        /// LABELS/LB_CAMERA and falls back to "Camera".
        /// </summary>
        string m_sOemCamera = "Camera";

        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Passed unchanged as the last argument of MsgBox.ShowModal in ShowMessageBox.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public PatternDlg()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }


        private void PatternDlg_Load(object sender, System.EventArgs e)
        {
        }


        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
            }
        }

        #region External Calls
        /// <summary>
        /// The header and description take effect at once. sNewPatternName only affects lines added
        /// later through the Add button.
        /// </summary>
        public void SetStrings(string sDescription, string sNewPatternName, string sHeader) 
        {
            List1.Header = sHeader;
            lbDescription.Text = sDescription;
            m_sNewPatternName=sNewPatternName;
        }

        public void SetListLimit(int nMaxListCount, string sMessageTitle, string sMessageDescription)
        {
            m_nMaxItems = nMaxListCount;
            m_sMaxItemsTitle = sMessageTitle;
            m_sMaxItemsDescription = sMessageDescription;
        }
        #endregion

        #region Buttons Accept / Cancel Events
        /// <summary>
        /// Accept and Cancel only relay the click as an event with empty EventArgs. The control
        /// neither validates nor closes itself, so that is left to the subscribers.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            System.EventArgs oDiagEvent = new System.EventArgs();
            this.OnButtonAccept(oDiagEvent);
        }

        public event System.EventHandler ButtonAccept;

        protected virtual void OnButtonAccept(System.EventArgs e)
        {
            if (ButtonAccept != null)
            {
                ButtonAccept(this, e);
            }
        }

        private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            System.EventArgs oDiagEvent = new System.EventArgs();
            this.OnButtonCancel(oDiagEvent);
        }

        public event System.EventHandler ButtonCancel;

        protected virtual void OnButtonCancel(System.EventArgs e)
        {
            if (ButtonCancel != null)
            {
                ButtonCancel(this, e);
            }
        }


        #endregion

        #region List Button Events
        private void List1_ButtonAdd(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // The count is read before adding, so it equals the new line's index. With 3 lines,
            // the new line is index 3, PatternAdded carries 3 and EnterEditable(3) opens it. With
            // the limit at 32 and 32 lines present, the check below blocks the add.
            int nListCount = List1.GetLineCount();

            if (nListCount >= m_nMaxItems)
            {
                ShowMessageBox(m_sMaxItemsTitle, m_sMaxItemsDescription, 2);
                return;
            }

            List1.AddLine(m_sNewPatternName);
            VstPublicDelegates.StringEventArgs oEventArgs = new VstPublicDelegates.StringEventArgs(nListCount, 0, m_sNewPatternName);
            // The event fires before editing starts, so subscribers receive the default name. No
            // event in this class reports the text typed afterwards.
            OnPatternAdded(oEventArgs);

            List1.EnterEditable(nListCount);
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }


        public event VstPublicDelegates.StringEventHandler PatternAdded;

        protected virtual void OnPatternAdded(VstPublicDelegates.StringEventArgs e)
        {
            if (PatternAdded != null)
            {
                PatternAdded (this, e);
            }
        }



        private void List1_ButtonDelete(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int nListCount = List1.GetLineCount();

            // An empty list returns at once and raises no PatternDeleted.
            if (nListCount <= 0)
            {
                return;
            }

            int nSelected = List1.GetSelectedIndex();
            List1.DeleteLine(nSelected);
            // nParam1 carries the index that was selected before the line was removed.
            VstPublicDelegates.SimpleEventArgs oEventArgs = new VstPublicDelegates.SimpleEventArgs(nSelected, 0);
            OnPatternDeleted(oEventArgs);
        }

        public event VstPublicDelegates.SimpleEventHandler PatternDeleted;

        protected virtual void OnPatternDeleted(VstPublicDelegates.SimpleEventArgs e)
        {
            if (PatternDeleted != null)
            {
                PatternDeleted(this, e);
            }
        }

        /// <summary>
        /// The Up and Down handlers are identical. They swap the two indices supplied by the list
        /// and forward the same args, so SwitchOrder receives the swapped positions.
        /// </summary>
        private void List1_ButtonUp(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnSwitchOrder(e);
        }

        public event VstPublicDelegates.SimpleEventHandler SwitchOrder;

        protected virtual void OnSwitchOrder(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SwitchOrder != null)
            {
                SwitchOrder(this, e);
            }
        }
        #endregion

        #region Externally Called
        public int GetPatternCount()
        {
            return List1.GetLineCount();
        }

        /// <summary>
        /// For an out-of-range index this returns false and leaves sName as the caller passed it.
        /// </summary>
        public bool GetPatternName(int nIndex, ref string sName)
        {
            if (nIndex < 0 || nIndex >= List1.GetLineCount())
            {
                return false;
            }

            sName = List1.GetLine(nIndex);
            return true;
        }

        public void ClearPatternList()
        {
            List1.Clear();
        }

        /// <summary>
        /// This skips the m_nMaxItems check and raises no PatternAdded, so the host can load
        /// existing patterns without feedback events or the limit.
        /// </summary>
        public void AddPattern(string sName)
        {
            List1.AddLine(sName);
        }
       #endregion

        #region OemLoad
        public void LoadOemSkin(string oPath)
        {
            // When the path and file are not accepted, the captions and m_sOemCamera keep their
            // current values.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Pattern.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
            }
        }
        #endregion

        #region Button Visibility
        public void ShowButtonAdd(bool bShow)
        {
            List1.BtnAddVisible = bShow;
        }

        public void ShowButtonDelete(bool bShow)
        {
            List1.BtnDeleteVisible = bShow;
        }

        public void ShowButtonRenameAll(bool bShow)
        {
            BtnRename.Visible = bShow;
        }

        /// <summary>
        /// Overwrites every line with the prefix plus its 1-based position. For example, 3 lines
        /// become "Camera 1", "Camera 2" and "Camera 3". No event is raised, so the host learns the
        /// new names only by reading them back.
        /// </summary>
        private void BtnRename_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nCount = List1.GetLineCount();

            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                List1.ModifyLine(nIndex, m_sOemCamera + " " + (nIndex+1).ToString());
            }  
        }
        #endregion

        #region Component_Designer_generated_code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.List1 = new GalraRo.ConfigurableList();
            this.lbDescription = new System.Windows.Forms.Label();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.BtnRename = new GalraRo.VstButtonV03();
            this.SuspendLayout();
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.List1.BtnAddAsIcon = false;
            this.List1.BtnAddVisible = true;
            this.List1.BtnCustom1Visible = false;
            this.List1.BtnCustom2Visible = false;
            this.List1.BtnDeleteAsIcon = false;
            this.List1.BtnDeleteVisible = true;
            this.List1.BtnHorizontalPadding = 16;
            this.List1.BtnModifyVisible = false;
            this.List1.BtnUpDownVisible = true;
            this.List1.BtnVerticalPadding = 2;
            this.List1.ComboBoxMode = false;
            this.List1.DoubleClickEditable = true;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.List1.Header = "Header";
            this.List1.HeaderVisible = true;
            this.List1.ImageList = null;
            this.List1.IndiceColAsIcon = false;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 50;
            this.List1.IndiceHeader = "#";
            this.List1.Location = new System.Drawing.Point(0, 37);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(421, 247);
            this.List1.TabIndex = 0;
            this.List1.TagBtnAdd = "BTN_ADD";
            this.List1.TagBtnCustom1 = "";
            this.List1.TagBtnCustom2 = "";
            this.List1.TagBtnDelete = "BTN_DELETE";
            this.List1.TagBtnModify = "";
            this.List1.TextBtnAdd = "Add";
            this.List1.TextBtnCustom1 = "Custom 1";
            this.List1.TextBtnCustom2 = "Custom 2";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Modify...";
            this.List1.UseSmallButtons = false;
            this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonUp += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonUp);
            this.List1.ButtonDown += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDown);
            // 
            // lbDescription
            // 
            this.lbDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbDescription.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescription.ForeColor = System.Drawing.Color.White;
            this.lbDescription.Location = new System.Drawing.Point(0, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(421, 36);
            this.lbDescription.TabIndex = 2;
            this.lbDescription.Text = "This list defines the number of tour patterns that you need.";
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(236, 294);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(331, 294);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // BtnRename
            // 
            this.BtnRename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnRename.CustomInt1 = 0;
            this.BtnRename.CustomInt2 = 0;
            this.BtnRename.CustomInt3 = 0;
            this.BtnRename.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRename.FontUseCustom = false;
            this.BtnRename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnRename.Location = new System.Drawing.Point(0, 294);
            this.BtnRename.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRename.Name = "BtnRename";
            this.BtnRename.Size = new System.Drawing.Size(112, 38);
            this.BtnRename.TabIndex = 3;
            this.BtnRename.Tag = "BTN_RENAME_ALL";
            this.BtnRename.Text = "Rename All";
            this.BtnRename.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnRename.Visible = false;
            this.BtnRename.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnRename_ButtonClick);
            // 
            // PatternDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.BtnRename);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.List1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PatternDlg";
            this.Size = new System.Drawing.Size(424, 334);
            this.Load += new System.EventHandler(this.PatternDlg_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private GalraRo.ConfigurableList List1;
        private System.Windows.Forms.Label lbDescription;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstButtonV03 BtnRename;
    }
}
