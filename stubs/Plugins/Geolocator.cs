// Stands in for Xam.Plugin.Geolocator: the position is the one the person gives in AEROCHECK_POSITION ("lat,lon"), or none.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        bool IsGeolocationAvailable { get; }
        double DesiredAccuracy { get; set; }
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly IGeolocator current = new GivenPositionGeolocator();

        public static bool IsSupported { get { return true; } }

        public static IGeolocator Current { get { return current; } }
    }

    internal class GivenPositionGeolocator : IGeolocator
    {
        public const string Variable = "AEROCHECK_POSITION";

        public double DesiredAccuracy { get; set; }

        public bool IsGeolocationAvailable { get { return GivenPosition() != null; } }

        /// <summary>
        /// Ignores timeout, token and includeHeading and never reads DesiredAccuracy; a missing,
        /// malformed or out-of-range AEROCHECK_POSITION makes this throw instead of locating the
        /// device.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            Position position = GivenPosition();
            if (position == null)
                throw new InvalidOperationException("No position available");
            return Task.FromResult(position);
        }

        static Position GivenPosition()
        {
            string given = Environment.GetEnvironmentVariable(Variable);
            if (string.IsNullOrWhiteSpace(given))
                return null;
            string[] parts = given.Split(',');
            double latitude, longitude;
            if (parts.Length != 2
                || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
                || latitude < -90 || latitude > 90 || longitude < -180 || longitude > 180)
                return null;
            return new Position { Latitude = latitude, Longitude = longitude };
        }
    }
}
