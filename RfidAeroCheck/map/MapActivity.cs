/*
 * Shows a hybrid Google map with a cyan pin at the position held in a comma-separated
 * "latitude,longitude" string, titled with the aircraft registration passed in the launching
 * intent. OnCreate reads that registration and creates or reuses the map fragment, then asks for
 * the map asynchronously. The map only arrives in OnMapReady, which stores it and then places the
 * pin and animates the camera there. If the location string is blank, has no comma or splits into
 * more than two parts, no pin is added and the map keeps its default view. Home and Back both just
 * finish the activity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;

namespace com.solradex.emcheck.android.map
{
    [Activity(Label = "Map...", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapActivity : Activity, IOnMapReadyCallback
    {
        GoogleMap _map;
        MapFragment _mapFragment;

        private LatLng Location = new LatLng(53.3122840939668, -6.23751825211409);
        private string aircraftReg = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Map2);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            // Read before the map is requested, so the pin title is available by the time
            // OnMapReady runs.
            aircraftReg = this.Intent.GetStringExtra("aircraftReg");

            // Any failure while setting up the map is swallowed, leaving the activity open without
            // a map.
            try
            {
                // Initialize the map.
                InitMapFragment();
            }
            catch (System.Exception)
            {
            }
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            this.Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Initialize the Android MapFragment,
        /// which encapsulates the Google Map.
        /// </summary>
        private void InitMapFragment()
        {
            // An existing fragment tagged "map" is reused, so a new one is added only when none is
            // found.
            _mapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;
            if (_mapFragment == null)
            {
                GoogleMapOptions mapOptions = new GoogleMapOptions()
                    .InvokeMapType(GoogleMap.MapTypeHybrid)
                    .InvokeZoomControlsEnabled(true)
                    .InvokeCompassEnabled(true);

                FragmentTransaction fragTx = FragmentManager.BeginTransaction();
                _mapFragment = MapFragment.NewInstance(mapOptions);
                fragTx.Add(Resource.Id.cv_map, _mapFragment, "map");
                fragTx.Commit();
            }
            // OnMapReady is called later with the map; _map stays null until then.
            _mapFragment.GetMapAsync(this);
        }

        private void SetupAnimateToButton()
        {
            if (EmCheck.EltemexUtil.CurrentLocation.Trim().Length > 0 && EmCheck.EltemexUtil.CurrentLocation.Contains(","))
            {
                string[] latLong = EmCheck.EltemexUtil.CurrentLocation.Split(',');
                // For example "12.5,30.25,7" gives three parts and returns with nothing drawn.
                if(latLong.Length != 2)
                {
                    return;
                }

                // Invariant culture makes "12.5" parse with a dot as the decimal separator
                // whatever the device locale is.
                double latitude = Double.Parse(latLong[0].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                double longitude = Double.Parse(latLong[1].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                Location = new LatLng(latitude, longitude);

                CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
                builder.Target(Location);
                builder.Zoom(17);
                CameraPosition cameraPosition = builder.Build();


                // ADD LOCATION PIN ON GOOGLE MAP.
                var markerOptions = new MarkerOptions();
                markerOptions.SetPosition(Location);
                markerOptions.SetTitle(this.aircraftReg.ToUpper());
                markerOptions.InvokeIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueCyan));
                // ShowInfoWindow opens the title bubble straight away instead of waiting for a
                // tap.
                _map.AddMarker(markerOptions).ShowInfoWindow();

                // ANIMATE CAMERA TO TARGET LOCATION.
                _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
            }
        }

        /// <summary>
        /// Called when the Google Map is ready for use.
        /// Now we are ready to configure the map.
        /// </summary>
        public void OnMapReady(GoogleMap map)
        {
            // Must be stored before SetupAnimateToButton, which draws on _map.
            _map = map;

            SetupAnimateToButton();

        }

    }

}
