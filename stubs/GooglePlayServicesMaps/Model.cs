// Stands in for Google Play Services Maps model types (Android.Gms.Maps.Model): positions, markers, camera positions.
using System.Globalization;

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            // Both values are stored as given. Google Maps clamps latitude to -90..90 and wraps
            // longitude into -180 up to but not including 180, so a longitude of 200 there reads
            // back as -160.
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", Latitude, Longitude);
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(float hue)
        {
            Hue = hue;
        }

        public float Hue { get; private set; }
    }

    public static class BitmapDescriptorFactory
    {
        public const float HueCyan = 180.0f;

        public static BitmapDescriptor DefaultMarker(float hue)
        {
            return new BitmapDescriptor(hue);
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title;
        internal BitmapDescriptor Icon;

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions InvokeIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }
    }

    /// <summary>A marker on the map: its position, title, and whether its info window shows.</summary>
    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            // The icon set through InvokeIcon is dropped, so a marker here keeps no colour. Google
            // Maps draws the marker with that icon.
            Position = options.Position;
            Title = options.Title;
        }

        public LatLng Position { get; private set; }

        public string Title { get; private set; }

        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow()
        {
            IsInfoWindowShown = true;
        }

        public override string ToString()
        {
            return "marker " + (Title ?? "") + " at " + Position + (IsInfoWindowShown ? " (info shown)" : "");
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        CameraPosition(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; private set; }

        public float Zoom { get; private set; }

        public static Builder InvokeBuilder()
        {
            return new Builder();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "camera at {0} zoom {1}", Target, Zoom);
        }

        public class Builder : Java.Lang.Object
        {
            LatLng target;
            float zoom;

            public Builder Target(LatLng target)
            {
                this.target = target;
                return this;
            }

            public Builder Zoom(float zoom)
            {
                this.zoom = zoom;
                return this;
            }

            public CameraPosition Build()
            {
                return new CameraPosition(target, zoom);
            }
        }
    }
}
