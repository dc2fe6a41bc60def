namespace GalraRo
{
    /// <summary>
    /// The kinds of grid cell; SetType clamps to this range.
    /// </summary>
    public static class DorrezoGridCellType
    {
        public const int Label = 0;
        public const int TextBox = 1;
        public const int ComboBox = 2;
        public const int CheckBox = 3;
        public const int ImageBox = 4;
        public const int MultipleComboCheckBox = 5;
    }
}
