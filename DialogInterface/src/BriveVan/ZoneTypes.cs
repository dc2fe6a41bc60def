/*
 * Numbers zone types consecutively from zero, and Count is one past All, which matches the number
 * of values listed.
 */
namespace BriveVan
{
    public class ZoneTypes
    {
        public const int Masking = 0;
        public const int Detection = 1;
        public const int Transition = 2;
        public const int Dimension = 3;
        public const int Motion = 4;
        public const int All = 5;
        public const int Count = 6;
    }
}
