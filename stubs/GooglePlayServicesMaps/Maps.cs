// Stands in for Google Play Services Maps (Android.Gms.Maps): a map that keeps its markers and camera, shown in a MapFragment.
using System.Collections.Generic;
using System.Text;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap map);
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        internal int MapType = GoogleMap.MapTypeNormal;
        internal bool ZoomControlsEnabled;
        internal bool CompassEnabled;

        public GoogleMapOptions InvokeMapType(int mapType)
        {
            MapType = mapType;
            return this;
        }

        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled)
        {
            ZoomControlsEnabled = enabled;
            return this;
        }

        public GoogleMapOptions InvokeCompassEnabled(bool enabled)
        {
            CompassEnabled = enabled;
            return this;
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(CameraPosition position)
        {
            Position = position;
        }

        internal CameraPosition Position { get; private set; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition position)
        {
            return new CameraUpdate(position);
        }
    }

    /// <summary>The map: its type, its markers and where its camera looks (for a host shell to show).</summary>
    public class GoogleMap : Java.Lang.Object
    {
        /// <summary>
        /// Google Maps numbers these differently: normal is 1, hybrid is 4 and 0 means no map. Here
        /// they are 0 and 1, so a raw number copied from real code picks another type.
        /// </summary>
        public const int MapTypeNormal = 0;
        public const int MapTypeHybrid = 1;

        readonly List<Marker> markers = new List<Marker>();

        internal GoogleMap(GoogleMapOptions options)
        {
            // Only the map type is taken from the options. Zoom controls and compass settings are
            // kept in the options but never reach this map, unlike Google Maps, which applies
            // them.
            MapType = options.MapType;
        }

        public int MapType { get; private set; }

        public IList<Marker> Markers { get { return markers.AsReadOnly(); } }

        public CameraPosition CameraPosition { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            Marker marker = new Marker(options);
            markers.Add(marker);
            return marker;
        }

        public void AnimateCamera(CameraUpdate update)
        {
            // The camera jumps to the new position at once. Google Maps moves it over an
            // animation, so CameraPosition there changes over time rather than on return.
            CameraPosition = update.Position;
        }

        public override string ToString()
        {
            string[] types = { "normal", "hybrid" };
            StringBuilder text = new StringBuilder("map (" + (MapType >= 0 && MapType < types.Length ? types[MapType] : MapType.ToString()) + ")");
            text.Append(CameraPosition == null ? ", camera not moved" : ", " + CameraPosition);
            foreach (Marker marker in markers)
                text.Append("; ").Append(marker);
            return text.ToString();
        }
    }

    public class MapFragment : Android.App.Fragment
    {
        GoogleMap map;

        public static MapFragment NewInstance(GoogleMapOptions options)
        {
            return new MapFragment { map = new GoogleMap(options ?? new GoogleMapOptions()) };
        }

        /// <summary>The fragment's map.</summary>
        public GoogleMap Map
        {
            get
            {
                if (map == null)
                    map = new GoogleMap(new GoogleMapOptions());
                return map;
            }
        }

        /// <summary>The map needs no loading here: the callback gets it at once.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            callback.OnMapReady(Map);
        }

        public override string ToString()
        {
            return Map.ToString();
        }
    }
}
