namespace GalraRo
{
    /// <summary>
    /// Names for the values of VideoWndDecoration.ThicknessStyle: 0 is the large outer border.
    /// </summary>
    public static class THICKNESS_STYLE
    {
        public const int TS_REGULAR_OUTER = 0;
    }
}
