using VstPublicDelegates;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ClientInterface
{
/// <summary>
/// This user control hosts the setting panes
/// </summary>
public partial class MainPanelSettings : UserControl
{
    #region Events
    /// <summary>
    /// This event is raised when the user clicks on one of the config buttons
    /// </summary>
    public event SimpleEventHandler ButtonConfig;
    /// <summary>
    /// Raises the ButtonConfig event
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
    /// Raises the ButtonClientSetup events
    /// </summary>
	/// <param name="e">Event arguments</param>
    protected virtual void OnButtonClientSetup(VstPublicDelegates.SimpleEventArgs e)
    {
        if (ButtonClientSetup != null) ButtonClientSetup(this, e);
    }

    #endregion

    #region Private attributes
    /// <summary>
    /// Starts as true so that, until SetVersionMismatchInfo is called, no mismatch is shown and the
    /// buttons stay visible.
    /// </summary>
    private bool m_bConfiguratorFound = true;
    private bool m_bNewerServer;
    private bool m_bLoaded;
    VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
    #endregion
    /// <summary>
    /// Default constructor
    /// </summary>
    public MainPanelSettings()
    {
        InitializeComponent();
		LoadOemSkin("");
    }

    /// <summary>
    /// Called when the form has been loaded
    /// </summary>
	/// <param name="sender">Sender object</param>
	/// <param name="e">event arguments</param>
    private void MainPanelSettings_Load(object sender, EventArgs e)
    {
        // Must be set before SetVersionMismatchInfoInternal, which does nothing while this flag is
        // false.
        m_bLoaded = true;
        // IMPORTANT: We have to do the job manually because the Player app is setting us visible when we are
        // not supposed to be visible...
        panelVersionMismatch.Location = new System.Drawing.Point(4, 3);
        // The button panel is stretched to this control's height.
        mainPanelSettingsBtns1.Height = Height;
        // Both messages share one spot, and at most one of them is visible at a time.
        LbConfiguratorNotFound.Location = LbVersionSvrNewer.Location;
        SetVersionMismatchInfoInternal(m_bNewerServer, m_bConfiguratorFound);
    }

    /// <summary>
    /// Indicates if the server version is newer than the client version
    /// </summary>
    /// <param name="bNewerServer">true = server is newer</param>
    /// <param name="bConfiguratorFound">true = configurator found</param>
    /// <param name="sClientVersion">Client configurator version</param>
    /// <param name="sServerVersion">Server version</param>
    public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion)
    {
        LbClientVersionNum.Text = sClientVersion;
        LbServerVersionNum.Text = sServerVersion;
        // Stored so that a call made before load still takes effect when MainPanelSettings_Load
        // runs.
        m_bNewerServer = bNewerServer;
        m_bConfiguratorFound = bConfiguratorFound;
        SetVersionMismatchInfoInternal(bNewerServer, bConfiguratorFound);
    }
    /// <summary>
    /// Only applies the state once the control has loaded. Earlier calls return here, and
    /// MainPanelSettings_Load applies the stored values instead.
    /// </summary>
    private void SetVersionMismatchInfoInternal(bool bNewerServer, bool bConfiguratorFound)
    {
        if (!m_bLoaded)
        {
            return;
        }
        // Either condition hides the buttons and shows the notice panel. With both a newer server
        // and no configurator, only the newer-server message is shown.
        bool bHasVersionMismatch = bNewerServer || !bConfiguratorFound;
        panelVersionMismatch.Visible = bHasVersionMismatch;
        mainPanelSettingsBtns1.Visible = !bHasVersionMismatch;

        LbVersionSvrNewer.Visible = bNewerServer;
        LbConfiguratorNotFound.Visible = (!bNewerServer && !bConfiguratorFound);
    }
    /// <summary>
    /// Enables or disables a configuration button
    /// </summary>
    /// <param name="nBtnIndex">Button Index</param>
    /// <param name="bEnable">true - enable, false - disable</param>
    public void EnableConfigButton(int nBtnIndex, bool bEnable)
    {
		mainPanelSettingsBtns1.EnableConfigButton(nBtnIndex,  bEnable);
    }

    /// <summary>
    /// Shows or hide the secret section on the settings
    /// </summary>
    /// <param name="bShow">true: Secret section is visible, false: Secret section hidden</param>
    public void ShowSecretSection(bool bShow)
    {
		mainPanelSettingsBtns1.ShowSecretSection(bShow);
    }

    /// <summary>
    /// Load the necessary cation from the OEM skin
    /// </summary>
	/// <param name="oPath">Skin OEM Path</param>
    public void LoadOemSkin(string oPath)
    {
        // This control's own labels are only reloaded when SetNewPathAndFileName returns true. The
        // button panel is asked regardless and makes its own check.
        if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Main.ini"))
        {
            m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }
		// Buttons added later read their captions through the button panel's own caption file.
		mainPanelSettingsBtns1.LoadOemSkin(oPath);
    }

    /// <summary>
    /// Raised when a configuration button has been clicked
    /// </summary>
	/// <param name="sender">Sender object</param>
	/// <param name="e">Event arguments</param>
    private void mainPanelSettingsBtns1_ButtonConfig(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
        OnButtonConfig(e);
    }
    private void mainPanelSettingsBtns1_ButtonClientSetup(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
        OnButtonClientSetup(e);
    }
    /// <summary>
    /// Removes all buttons
    /// </summary>
    public void RemoveAllButtons()
    {
        mainPanelSettingsBtns1.RemoveAllButtons();
    }
    /// <summary>
    /// Adds a button at a certain section (aka row)
    /// </summary>
    /// <param name="sKeyName">Key name</param>
    /// <param name="sDefaultName">Default name by default</param>
    /// <param name="nSection">Section we want to add the button</param>
    public void AddButton(string sKeyName, string sDefaultName, int nSection)
    {
        mainPanelSettingsBtns1.AddButton(sKeyName, sDefaultName, nSection);
    }

    /// <summary>
    /// Adds the 'client setup' button
    /// </summary>
    public void AddButtonClientSetup()
    {
        mainPanelSettingsBtns1.AddButtonClientSetup();
    }
}
}
