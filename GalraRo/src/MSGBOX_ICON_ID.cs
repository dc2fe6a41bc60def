namespace GalraRo
{
    /// <summary>
    /// Icon numbers of MsgBox.ShowModal, as MsgBox.MsgIcons.
    /// </summary>
    public enum MSGBOX_ICON_ID
    {
        ICON_WARNING = 2
    }
}
