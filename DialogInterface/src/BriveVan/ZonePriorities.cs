/*
 * Groups integer default priorities for zones and for the person, vehicule and other categories.
 */
namespace BriveVan
{
    public class ZonePriorities
    {
        public const int DefaultZone = 2;
        public const int DefaultPerson = 2;
        public const int DefaultVehicule = 2;
        public const int DefaultOther = 3;
        /// <summary>
        /// Bkg values are equal to their plain counterparts or one higher.
        /// </summary>
        public const int DefaultBkgPerson = 2;
        public const int DefaultBkgVehicule = 3;
        public const int DefaultBkgOther = 4;
    }
}
