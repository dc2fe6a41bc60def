namespace DialogInterface
{
    /// <summary>
    /// Zone kinds, one per ZonePanel sub-panel. The values are those of BriveVan.ZoneTypes.
    /// </summary>
    public enum ZoneTypeID
    {
        Masking = BriveVan.ZoneTypes.Masking,
        Detection = BriveVan.ZoneTypes.Detection,
        Transition = BriveVan.ZoneTypes.Transition,
        Dimension = BriveVan.ZoneTypes.Dimension,
        Motion = BriveVan.ZoneTypes.Motion,
        All = BriveVan.ZoneTypes.All
    }

    /// <summary>
    /// Pattern lists of the "All" zone panel. A host that does not name a list gets the first one.
    /// </summary>
    public enum PatternListType
    {
        Min = BriveVan.ZoneTypes.Masking
    }

    /// <summary>
    /// Drawing state of the zone panels (their DrawButton): 1 draws a polygon, 2 erases with a
    /// rectangle.
    /// </summary>
    public enum ButtonID
    {
        Polygon = 1,
        Rectangle = 2
    }

    /// <summary>
    /// Cursor numbers taken by VideoWnd.SelectMouseCursor: 0 normal, 1 cross (selection), 2 hand.
    /// </summary>
    public enum VideoWndCursor
    {
        Normal = 0,
        Cross = 1,
        Hand = 2,
        Crosshair = 3
    }

    public enum EMouseCursor
    {
        MC_NORMAL = 0,
        MC_MOUSE_PTZ = 1
    }

    /// <summary>
    /// PTZ pan modes. PTZ_MODE__LAST is the count, used to size tables indexed by mode.
    /// </summary>
    public enum E_PtzPanMode
    {
        PTZ_MODE_RELATIVE = 0,
        PTZ_MODE_ABSOLUTE = 1,
        PTZ_MODE_UNI_ABSOLUTE = 2,
        PTZ_MODE__LAST = 3
    }

    /// <summary>
    /// Camera types as CameraSelector shows them: 1 PTZ, 2 fixed.
    /// </summary>
    public enum E_CAMERA_TYPE
    {
        PTZ_CAMERA = 1
    }

    /// <summary>
    /// Wizard modes of the camera settings selectors: 1 is the camera step (no PTZ settings),
    /// 2 the PTZ step (no video source).
    /// </summary>
    public enum CameraSettingsSelectorMode
    {
        MODE_WIZARD_NORMAL = 1,
        MODE_WIZARD_PTZ = 2
    }

    /// <summary>
    /// Connection types: 0 network camera, 1 local capture, 2 network video server.
    /// </summary>
    public enum CameraSettingsSelectorConnectionType
    {
        NETWORK_IP_CAM = 0
    }

    /// <summary>
    /// Protocol ids outside the 0..255 protocol tables. Autodetection goes through ONVIF, so it
    /// takes the ONVIF id the network selector starts with.
    /// </summary>
    public enum FutureProtocol
    {
        TASKID_ONVIF_AUTODETECT = 998
    }

    public partial class VstDualComboBox
    {
        /// <summary>
        /// The two inner lists: list 0 is the embedded one, list 1 the normal one.
        /// </summary>
        public enum DualComboEnum
        {
            DUAL_COMBO_EMBEDDED = 0,
            DUAL_COMBO_NORMAL = 1
        }
    }
}
