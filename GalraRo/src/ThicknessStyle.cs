namespace GalraRo
{
    /// <summary>
    /// Names for the values of VideoWndDecoration.ThicknessStyle: 0 is the large border.
    /// </summary>
    public static class ThicknessStyle
    {
        public const int Normal = 0;
    }
}
