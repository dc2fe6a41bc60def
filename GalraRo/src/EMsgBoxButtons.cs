namespace GalraRo
{
    /// <summary>
    /// Button sets of MsgBox.ShowModal: OKCancel is the question box, which answers true only
    /// for its first button.
    /// </summary>
    public enum EMsgBoxButtons
    {
        OKCancel = 1
    }
}
