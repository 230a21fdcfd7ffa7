// Stands in for android.location.LocationManager: whether the location providers are switched on (AEROCHECK_LOCATION_ENABLED=0 switches them off).
using System;

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        internal static readonly LocationManager Instance = new LocationManager();

        LocationManager()
        {
        }

        public bool IsProviderEnabled(string provider)
        {
            if (provider != "gps" && provider != "network" && provider != "passive")
                throw new ArgumentException("provider doesn't exist: " + provider);
            return System.Environment.GetEnvironmentVariable("AEROCHECK_LOCATION_ENABLED") != "0";
        }
    }
}
