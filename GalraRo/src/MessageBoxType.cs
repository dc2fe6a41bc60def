namespace GalraRo
{
    /// <summary>
    /// Icon numbers of MsgBox.ShowModal by kind of message: an error shows the warning icon.
    /// </summary>
    public enum MessageBoxType
    {
        Device_Error = 2
    }
}
