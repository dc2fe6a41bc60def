namespace VstDefines
{
    /// <summary>
    /// One watched server of the notification console (name shown in the lists, address, port
    /// and the account the console logs on with).
    /// </summary>
    public struct stNotifServerElement
    {
        public string sName;
        public string sAddress;
        public int nPort;
        public string sUsername;
        public string sPassword;
    }

    /// <summary>
    /// What adding or updating an event in the notification list did.
    /// </summary>
    public struct stNotificationResult
    {
        public bool bAcked;
        public bool bSelected;
        public bool bExisted;
        public bool bIgnored;
        public bool bAddedNew;
        public bool bExistingEventModified;
        public bool bExistingCamModified;
    }

    /// <summary>
    /// One ignore rule per server: camera n is bit n of nCameras; the window is in FILETIME ticks
    /// (UTC).
    /// </summary>
    public struct stNotifServerIgnoreRule
    {
        public int nServerNo;
        public ulong nCameras;
        public long nUtcStartTime;
        public long nUtcEndTime;
        public int nDelayIndex;
        public int nDelayAsSec;
    }

    /// <summary>
    /// The three panes of the notification panel (NotificationPanel.SelectDisplayPanel).
    /// </summary>
    public enum staDisplayPanelState
    {
        DISPLAY_NOTIF = 0,
        DISPLAY_SERVERS = 1,
        DISPLAY_CONFIG = 2
    }

    /// <summary>
    /// Server states of the server grid: 0 to 5 are the connection states that
    /// NotificationPanelServers names; the alarm state comes after them.
    /// </summary>
    public enum staNotifStates
    {
        STATE_ALARM = 6
    }
}
