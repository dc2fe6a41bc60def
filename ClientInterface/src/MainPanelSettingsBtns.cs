using VstPublicDelegates;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
/// <summary>
/// Hosts the settings panel's button
/// </summary>
public partial class MainPanelSettingsBtns : UserControl
{
    #region Events
    /// <summary>
    /// This event is raised when the user clicks on one of the config buttons
    /// </summary>
    public event SimpleEventHandler ButtonConfig;
    /// <summary>
    /// Raises the event
    /// </summary>
	/// <param name="e">Event arguments</param>
    protected virtual void OnButtonConfig(VstPublicDelegates.SimpleEventArgs e)
    {
        if (ButtonConfig != null) ButtonConfig(this, e);
    }

    /// <summary>
    /// This event is raised when the user clicks on the 'Client setup' button
    /// </summary>
    public event SimpleEventHandler ButtonClientSetup;
    /// <summary>
    /// Raises the event
    /// </summary>
	/// <param name="e">Event arguments</param>
    protected virtual void OnButtonClientSetup(VstPublicDelegates.SimpleEventArgs e)
    {
        if (ButtonClientSetup != null) ButtonClientSetup(this, e);
    }

    #endregion

    #region Private attributes
    private int m_nTotalCount = 0;
    private int m_nSection1Count = 0;
    private int m_nSection2Count = 0;
    private int m_nSection3Count = 0;
    private int m_nBtnClientSetupIndex = -1; // -1 = not added
    VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
    #endregion

    /// <summary>
    /// Default constructor
    /// </summary>
    public MainPanelSettingsBtns()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Called at startup
    /// </summary>
	/// <param name="sender">Sender object</param>
	/// <param name="e">Event arguments</param>
    private void MainPanelSettingsBtns_Load(object sender, EventArgs e)
    {
        // The templates are never shown. They only give the button size, the column X values and
        // the row pitch.
        BtnTemplate1.Visible = false;
        BtnTemplate2.Visible = false;
        BtnTemplate3.Visible = false;
        if (DesignMode)
        {
            AddButton("", "General", 1);
            AddButton("", "Zones", 1);
            AddButton("", "Presets", 1);
        }
        PositionControls();
    }
    /// <summary>
    /// Removes all buttons
    /// </summary>
    public void RemoveAllButtons()
    {
        // Indices start again from 0 after this. Panel heights are left as they are until the next
        // AddButton repositions everything.
        panel1.Controls.Clear();
        panel2.Controls.Clear();
        panel3.Controls.Clear();
        m_nTotalCount = 0;
        m_nSection1Count = 0;
        m_nSection2Count = 0;
        m_nSection3Count = 0;
        m_nBtnClientSetupIndex = -1;
    }

    /// <summary>
    /// Adds the 'client setup' button
    /// </summary>
    public void AddButtonClientSetup()
    {
        AddButton("BTN_DISPLAY", "Display", 1);
        // AddButton has just given this button index m_nTotalCount - 1. Button_Click compares
        // against it to raise ButtonClientSetup instead of ButtonConfig.
        m_nBtnClientSetupIndex = (m_nTotalCount - 1);
    }
    /// <summary>
    /// Adds a button at a certain section (aka row)
    /// </summary>
    /// <param name="sKeyName">Key name</param>
    /// <param name="sDefaultName">Default name by default</param>
    /// <param name="nSection">Section we want to add the button</param>
    public void AddButton(string sKeyName, string sDefaultName, int nSection)
    {
        GalraRo.VstButtonV03 btn = new GalraRo.VstButtonV03();
        btn.Text = sDefaultName;
        btn.Tag = sKeyName;
        // Section 0 skips the caption lookup. A section outside 1 to 3 adds the button to no
        // panel, but it still takes the next CustomInt1 index.
        if (nSection != 0)
        {
            LoadOemButton(btn);
        }
        btn.Click += new EventHandler(Button_Click);
        btn.Size = BtnTemplate1.Size;

        int nSectionIdx=0;
        if (nSection == 1)
        {
            nSectionIdx = m_nSection1Count;
            m_nSection1Count++;
            panel1.Controls.Add(btn);
        }
        else if (nSection == 2)
        {
            nSectionIdx = m_nSection2Count;
            m_nSection2Count++;
            panel2.Controls.Add(btn);
        }
        if (nSection == 3)
        {
            nSectionIdx = m_nSection3Count;
            m_nSection3Count++;
            panel3.Controls.Add(btn);
        }

        m_nTotalCount++;
        // CustomInt1 is the index across all sections in the order buttons are added, CustomInt2
        // the index within the section and CustomInt3 the section. Two buttons in section 1 and
        // then one in section 3 give that last button CustomInt1 2 and CustomInt2 0. Events and
        // FindButton use CustomInt1.
        btn.CustomInt1 = (m_nTotalCount - 1);
        btn.CustomInt2 = nSectionIdx;
        btn.CustomInt3 = nSection;
        // Tab order restarts in each panel, since each panel is its own container.
        btn.TabIndex = nSectionIdx;
        // Every button is repositioned after each add, because a new button can take the previous
        // last one off its lone-row spot.
        PositionControls();
    }
    /// <summary>
    /// Raised when the user clicks on a button
    /// </summary>
	/// <param name="sender">Sender object</param>
	/// <param name="e">Event arguments</param>
    private void Button_Click(object sender, EventArgs e)
    {
        GalraRo.VstButtonV03 oBtn = (GalraRo.VstButtonV03)sender;
        if (oBtn.CustomInt1 == m_nBtnClientSetupIndex)
        {
            VstPublicDelegates.SimpleEventArgs args2 = new VstPublicDelegates.SimpleEventArgs((long)oBtn.CustomInt1, 0L);
            OnButtonClientSetup(args2);
        }
        else
        {
            VstPublicDelegates.SimpleEventArgs args1 = new VstPublicDelegates.SimpleEventArgs((long)oBtn.CustomInt1, 0L);
            OnButtonConfig(args1);
        }
    }

    /// <summary>
    /// Positions the buttons
    /// </summary>
    private void PositionControls()
    {
        int nSection = 1;
        int nSectionCount = m_nSection1Count;
        foreach (Control oCtrl in panel1.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                btn.Location = ComputeBtnPosition(nSection, btn.CustomInt2, nSectionCount);
            }
        }

        nSection = 2;
        nSectionCount = m_nSection2Count;
        foreach (Control oCtrl in panel2.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                btn.Location = ComputeBtnPosition(nSection, btn.CustomInt2, nSectionCount); ;
            }
        }

        nSection = 3;
        nSectionCount = m_nSection3Count;
        foreach (Control oCtrl in panel3.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                btn.Location = ComputeBtnPosition(nSection, btn.CustomInt2, nSectionCount);
            }
        }

        panel1.Location = new Point(0, 0);
        // Each row holds two buttons, so rows = (count - 1) / 2 + 1, and 5 buttons give 3 rows.
        // For 0 buttons, integer division gives (-1 / 2) + 1 = 1, hence the reset to 0.
        int nNbRow = ((m_nSection1Count - 1) / 2) + 1;
        if (m_nSection1Count <= 0)
            nNbRow = 0;
        // Row pitch is BtnTemplate3's Top, which is 44 in the designer: a 38 high button plus a
        // gap.
        panel1.Height = (BtnTemplate3.Top * nNbRow);

        // Panels are stacked in order 1, 2, 3, each starting where the previous one ends. Panel2's
        // height counts even when it is hidden.
        int nPanelTop = panel1.Top + panel1.Height;
        panel2.Location = new Point(0, nPanelTop);
        nNbRow = ((m_nSection2Count - 1) / 2) + 1;
        if (m_nSection2Count <= 0)
            nNbRow = 0;
        panel2.Height = (BtnTemplate3.Top * nNbRow);

        nPanelTop = panel2.Top + panel2.Height;
        panel3.Location = new Point(0, nPanelTop);
        nNbRow = ((m_nSection3Count - 1) / 2) + 1;
        if (m_nSection3Count <= 0)
            nNbRow = 0;
        panel3.Height = (BtnTemplate3.Top * nNbRow);
    }
    /// <summary>
    /// Computes the buttons' positions
    /// </summary>
	/// <param name="nSection">Row</param>
    private Point ComputeBtnPosition(int nSection, int nSectionIdx, int nSectionCount)
    {
        int nBtnLeft = 0;

        int nRowIdx = (nSectionIdx % 2);
        if (nRowIdx == 1)
        {
            nBtnLeft = BtnTemplate2.Location.X;
        }

        int nRow = (nSectionIdx / 2);
        int nBtnTop = (BtnTemplate3.Location.Y * nRow);

        // An even index that is also the last one sits alone on its row, so it moves to
        // BtnTemplate3's X (48) instead of the left column. Three buttons land at (0,0), (104,0)
        // and (48,44).
        if (nRowIdx == 0 && nSectionIdx == (nSectionCount - 1))
        {
            nBtnLeft = BtnTemplate3.Location.X;
        }

        return new Point(nBtnLeft, nBtnTop);
    }
    /// <summary>
    /// Load the rest of the OEM settings skin
    /// </summary>
	/// <param name="oPath">OEM Skin path</param>
    public void LoadOemSkin(string oPath)
    {
        // Re-reads captions for buttons already added, including those in hidden panels, so they
        // follow a skin loaded after AddButton.
        if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Main.ini"))
        {
            m_oIniFile.LoadOemStringsFromTag(this.Controls);
            foreach (Control oCtrl in panel1.Controls)
            {
                if (oCtrl is GalraRo.VstButtonV03)
                {
                    LoadOemButton((GalraRo.VstButtonV03)oCtrl);
                }
            }
            foreach (Control oCtrl in panel2.Controls)
            {
                if (oCtrl is GalraRo.VstButtonV03)
                {
                    LoadOemButton((GalraRo.VstButtonV03)oCtrl);
                }
            }
            foreach (Control oCtrl in panel3.Controls)
            {
                if (oCtrl is GalraRo.VstButtonV03)
                {
                    LoadOemButton((GalraRo.VstButtonV03)oCtrl);
                }
            }
        }
    }

    /// <summary>
    /// Loads the OEM for a button
    /// </summary>
	/// <param name="oBtn">Button whom we want to load the settings</param>
    private void LoadOemButton(GalraRo.VstButtonV03 oBtn)
    {
        // The current text is passed as the default. Tag holds the key given to AddButton, so a
        // null key throws here.
        oBtn.Text  = m_oIniFile.Read("BUTTONS", oBtn.Tag.ToString(), oBtn.Text);
    }

    /// <summary>
    /// Finds a button
    /// </summary>
	/// <param name="nBtnIndex">Button index</param>
    private GalraRo.VstButtonV03 FindButton(int nBtnIndex)
    {
        // Looks up by CustomInt1 across the three panels and returns null when no button has that
        // index, which callers ignore.
        foreach (Control oCtrl in panel1.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                if (btn.CustomInt1 == nBtnIndex)
                {
                    return btn;
                }
            }
        }
        foreach (Control oCtrl in panel2.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                if (btn.CustomInt1 == nBtnIndex)
                {
                    return btn;
                }
            }
        }
        foreach (Control oCtrl in panel3.Controls)
        {
            if (oCtrl is GalraRo.VstButtonV03)
            {
                GalraRo.VstButtonV03 btn = (GalraRo.VstButtonV03)oCtrl;
                if (btn.CustomInt1 == nBtnIndex)
                {
                    return btn;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Enables or disables a configuration button
    /// </summary>
    /// <param name="nBtnIndex">Button Index</param>
    /// <param name="bEnable">true - enable, false - disable</param>
    public void EnableConfigButton(int nBtnIndex, bool bEnable)
    {
        GalraRo.VstButtonV03 btn = FindButton(nBtnIndex);
        if (btn != null)
            btn.Enabled = bEnable;
    }
    /// <summary>
    /// Shows or hides a configuration button
    /// </summary>
    /// <param name="nBtnIndex">Button Index</param>
    /// <param name="bVisible">true - visible, false - hidden</param>
    public void ShowConfigButton(int nBtnIndex, bool bVisible)
    {
        GalraRo.VstButtonV03 btn = FindButton(nBtnIndex);
        if (btn != null)
            btn.Visible = bVisible;
    }

    /// <summary>
    /// Shows or hide the secret section on the settings
    /// </summary>
    /// <param name="bShow">true: Secret section is visible, false: Secret section hidden</param>
    public void ShowSecretSection(bool bShow)
    {
        // Panel3 is stacked last, so hiding it moves no other button.
        panel3.Visible = bShow;
    }
}
}
