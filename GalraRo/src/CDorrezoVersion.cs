using System;

internal class CDorrezoVersion
{
    /// <summary>
    /// Constants are compiled into callers, so changes need dependent assemblies rebuilt.
    /// </summary>
    public const string Version = "2.9.2.0";
    public const string Company = "GardeNex Networks";
    public const string Copyright = "(c) GardeNex Networks. All rights reserved.";
    public const string CopyrightShort = "© 2014 GardeNex Networks";
    public const string Product = "GardeNex OneTrack";
}
