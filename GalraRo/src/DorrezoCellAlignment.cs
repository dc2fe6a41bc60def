namespace GalraRo
{
    /// <summary>
    /// Text alignment of a grid cell; SetAlignment clamps to this range.
    /// </summary>
    public static class DorrezoCellAlignment
    {
        public const int Left = 0;
        public const int Center = 1;
        public const int Right = 2;
    }
}
