namespace VstPublicEnums
{
    /// <summary>
    /// Style of a message box, as MsgBox.ShowModal takes it: OK is a plain box with an OK button.
    /// </summary>
    public enum MsgBoxStyle
    {
        OK = 0
    }
}
