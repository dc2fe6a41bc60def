/// <summary>
/// Const values get copied into callers at compile time; rebuild dependents after changes.
/// </summary>
class CVstVersion
{
    public const string Version = "2.9.2.0";
    public const string Company = "GardeNex Networks";
    public const string Copyright = "(c) GardeNex Networks. All rights reserved.";
    public const string CopyrightShort = "© 2014 GardeNex Networks";
    public const string Product = "GardeNex OneTrack";
}
