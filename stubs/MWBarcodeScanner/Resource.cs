// Stands in for the MWBarcodeScanner library's Resource ids, which the app's Resource.UpdateIdValues assigns.
namespace MWBarcodeScanner
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public static int flashbuttonoff;
            public static int flashbuttonon;
            public static int overlay;
            public static int pausebutton;
            public static int playbutton;
            public static int zoom;
        }

        public partial class Id
        {
            public static int RelativeLayout1;
            public static int flashButton;
            public static int overlayImage;
            public static int pauseButton;
            public static int preview_view;
            public static int zoomButton;
        }

        public partial class Layout
        {
            public static int scanner;
        }

        public partial class Raw
        {
            public static int scanner_beep;
        }

        public partial class String
        {
            public static int library_name;
        }
    }
}
