#pragma warning disable 1591

namespace com.solradex.emcheck.android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues() {
			global::AeroCheckSharedLib.Resource.String.ApplicationName = global::com.solradex.emcheck.android.Resource.String.ApplicationName;
			global::AeroCheckSharedLib.Resource.String.Hello = global::com.solradex.emcheck.android.Resource.String.Hello;
			global::MWBarcodeScanner.Resource.Drawable.flashbuttonoff = global::com.solradex.emcheck.android.Resource.Drawable.flashbuttonoff;
			global::MWBarcodeScanner.Resource.Drawable.flashbuttonon = global::com.solradex.emcheck.android.Resource.Drawable.flashbuttonon;
			global::MWBarcodeScanner.Resource.Drawable.overlay = global::com.solradex.emcheck.android.Resource.Drawable.overlay;
			global::MWBarcodeScanner.Resource.Drawable.pausebutton = global::com.solradex.emcheck.android.Resource.Drawable.pausebutton;
			global::MWBarcodeScanner.Resource.Drawable.playbutton = global::com.solradex.emcheck.android.Resource.Drawable.playbutton;
			global::MWBarcodeScanner.Resource.Drawable.zoom = global::com.solradex.emcheck.android.Resource.Drawable.zoom;
			global::MWBarcodeScanner.Resource.Id.RelativeLayout1 = global::com.solradex.emcheck.android.Resource.Id.RelativeLayout1;
			global::MWBarcodeScanner.Resource.Id.flashButton = global::com.solradex.emcheck.android.Resource.Id.flashButton;
			global::MWBarcodeScanner.Resource.Id.overlayImage = global::com.solradex.emcheck.android.Resource.Id.overlayImage;
			global::MWBarcodeScanner.Resource.Id.pauseButton = global::com.solradex.emcheck.android.Resource.Id.pauseButton;
			global::MWBarcodeScanner.Resource.Id.preview_view = global::com.solradex.emcheck.android.Resource.Id.preview_view;
			global::MWBarcodeScanner.Resource.Id.zoomButton = global::com.solradex.emcheck.android.Resource.Id.zoomButton;
			global::MWBarcodeScanner.Resource.Layout.scanner = global::com.solradex.emcheck.android.Resource.Layout.scanner;
			global::MWBarcodeScanner.Resource.Raw.scanner_beep = global::com.solradex.emcheck.android.Resource.Raw.scanner_beep;
			global::MWBarcodeScanner.Resource.String.library_name = global::com.solradex.emcheck.android.Resource.String.library_name;
		}
		
		public class Array {
			
			// aapt resource value: 0x7f090000
			public const int entries_protocol = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int entries_reader_type = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int entryvalues_protocol = 2131296257;
			
			// aapt resource value: 0x7f090003
			public const int entryvalues_reader_type = 2131296259;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f01001a
			public const int buttonSize = 2130771994;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010012
			public const int cameraMaxZoomPreference = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int cameraMinZoomPreference = 2130771985;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010019
			public const int circleCrop = 2130771993;
			
			// aapt resource value: 0x7f01001b
			public const int colorScheme = 2130771995;
			
			// aapt resource value: 0x7f01001d
			public const int defaultValue = 2130771997;
			
			// aapt resource value: 0x7f010018
			public const int imageAspectRatio = 2130771992;
			
			// aapt resource value: 0x7f010017
			public const int imageAspectRatioAdjust = 2130771991;
			
			// aapt resource value: 0x7f010015
			public const int latLngBoundsNorthEastLatitude = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int latLngBoundsNorthEastLongitude = 2130771990;
			
			// aapt resource value: 0x7f010013
			public const int latLngBoundsSouthWestLatitude = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int latLngBoundsSouthWestLongitude = 2130771988;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f01001c
			public const int scopeUris = 2130771996;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f060009
			public const int black = 2131099657;
			
			// aapt resource value: 0x7f060010
			public const int bluetext = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int common_google_signin_btn_text_dark = 2131099665;
			
			// aapt resource value: 0x7f060000
			public const int common_google_signin_btn_text_dark_default = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int common_google_signin_btn_text_dark_disabled = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int common_google_signin_btn_text_dark_focused = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_google_signin_btn_text_dark_pressed = 2131099651;
			
			// aapt resource value: 0x7f060012
			public const int common_google_signin_btn_text_light = 2131099666;
			
			// aapt resource value: 0x7f060004
			public const int common_google_signin_btn_text_light_default = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int common_google_signin_btn_text_light_disabled = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int common_google_signin_btn_text_light_focused = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int common_google_signin_btn_text_light_pressed = 2131099655;
			
			// aapt resource value: 0x7f060013
			public const int common_google_signin_btn_tint = 2131099667;
			
			// aapt resource value: 0x7f06000b
			public const int grey = 2131099659;
			
			// aapt resource value: 0x7f06000d
			public const int icongrey = 2131099661;
			
			// aapt resource value: 0x7f06000a
			public const int lightgrey = 2131099658;
			
			// aapt resource value: 0x7f06000e
			public const int listhighlight = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int listseparator = 2131099663;
			
			// aapt resource value: 0x7f060008
			public const int transparent = 2131099656;
			
			// aapt resource value: 0x7f06000c
			public const int white = 2131099660;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a0000
			public const int activity_horizontal_margin = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int activity_horizontal_margin_320 = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int activity_horizontal_narrow_margin = 2131361794;
			
			// aapt resource value: 0x7f0a000f
			public const int activity_narrow_left_margin = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int activity_narrow_left_margin_320 = 2131361808;
			
			// aapt resource value: 0x7f0a000c
			public const int activity_narrow_margin = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int activity_narrow_margin_320 = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int activity_narrow_vertical_margin = 2131361806;
			
			// aapt resource value: 0x7f0a0003
			public const int activity_vertical_margin = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int activity_vertical_margin_320 = 2131361796;
			
			// aapt resource value: 0x7f0a001d
			public const int font_size_large = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int font_size_larger = 2131361822;
			
			// aapt resource value: 0x7f0a0019
			public const int font_size_medium = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int font_size_medium_320 = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int font_size_medium_dialog = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int font_size_medium_dialog_320 = 2131361820;
			
			// aapt resource value: 0x7f0a0018
			public const int font_size_small = 2131361816;
			
			// aapt resource value: 0x7f0a0027
			public const int label_width_1 = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int label_width_2 = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int label_width_3 = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int label_width_3_320 = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int label_width_4 = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int label_width_5 = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int label_width_5_320 = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int menu_button_height = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int menu_button_height_320 = 2131361839;
			
			// aapt resource value: 0x7f0a0032
			public const int menu_button_narrow_width = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int menu_button_narrow_width_2 = 2131361843;
			
			// aapt resource value: 0x7f0a0035
			public const int menu_button_narrow_width_2_320 = 2131361845;
			
			// aapt resource value: 0x7f0a0034
			public const int menu_button_narrow_width_320 = 2131361844;
			
			// aapt resource value: 0x7f0a0030
			public const int menu_button_width = 2131361840;
			
			// aapt resource value: 0x7f0a0036
			public const int menu_button_width_2 = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int menu_button_width_2_320 = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int menu_button_width_3 = 2131361848;
			
			// aapt resource value: 0x7f0a0031
			public const int menu_button_width_320 = 2131361841;
			
			// aapt resource value: 0x7f0a0039
			public const int menu_button_width_3_320 = 2131361849;
			
			// aapt resource value: 0x7f0a0016
			public const int normal_gap_1 = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int normal_gap_1_320 = 2131361815;
			
			// aapt resource value: 0x7f0a0005
			public const int scan_horizontal_margin = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int scan_horizontal_margin_320 = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int scan_vertical_margin = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int scan_vertical_margin_320 = 2131361800;
			
			// aapt resource value: 0x7f0a0026
			public const int tab_bottom_margin = 2131361830;
			
			// aapt resource value: 0x7f0a0023
			public const int tab_button_height1 = 2131361827;
			
			// aapt resource value: 0x7f0a003a
			public const int tab_button_narrow_width = 2131361850;
			
			// aapt resource value: 0x7f0a0011
			public const int tab_gap_1 = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int tab_gap_2 = 2131361810;
			
			// aapt resource value: 0x7f0a0014
			public const int tab_gap_2_320 = 2131361812;
			
			// aapt resource value: 0x7f0a0013
			public const int tab_gap_3 = 2131361811;
			
			// aapt resource value: 0x7f0a0015
			public const int tab_gap_3_320 = 2131361813;
			
			// aapt resource value: 0x7f0a0021
			public const int tab_grid_height = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int tab_grid_height_320 = 2131361826;
			
			// aapt resource value: 0x7f0a003b
			public const int tab_label_width_1 = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int tab_label_width_2 = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int tab_label_width_3 = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int tab_label_width_4 = 2131361854;
			
			// aapt resource value: 0x7f0a0009
			public const int tab_left_margin = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int tab_left_narrow_margin = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int tab_left_narrow_margin2 = 2131361803;
			
			// aapt resource value: 0x7f0a0041
			public const int tab_menu_button_narrow_width = 2131361857;
			
			// aapt resource value: 0x7f0a003f
			public const int tab_menu_button_width = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int tab_menu_button_width_2 = 2131361856;
			
			// aapt resource value: 0x7f0a001f
			public const int tab_text_height = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int tab_text_height2 = 2131361824;
			
			// aapt resource value: 0x7f0a0024
			public const int tab_top_margin = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int tab_top_narrow_margin = 2131361829;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int background_selector = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int background_selector_dialog_border = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int Border = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int common_full_open_on_phone = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int common_google_signin_btn_icon_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int common_google_signin_btn_icon_dark_focused = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int common_google_signin_btn_icon_dark_normal = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_disabled = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_light = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_icon_light_focused = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_icon_light_normal = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_icon_light_normal_background = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_text_dark = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_text_dark_focused = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_text_dark_normal = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_text_dark_normal_background = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_disabled = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_light = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_text_light_focused = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_text_light_normal = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_text_light_normal_background = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int failure = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int flashbuttonoff = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int flashbuttonon = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int googleg_disabled_color_18 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int googleg_standard_color_18 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int grey_button_background = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int HomeLogo = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int icon = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int menu_button_background = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int overlay = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int pausebutton = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int playbutton = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int rfid = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int success = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int thickblueline = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int thinblueline = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int warning = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int zoom = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int ListViewBackground = 2130837544;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0d00ab
			public const int RelativeLayout1 = 2131558571;
			
			// aapt resource value: 0x7f0d00f0
			public const int about_menu_item = 2131558640;
			
			// aapt resource value: 0x7f0d00d2
			public const int acceptAllCertsCheckBox = 2131558610;
			
			// aapt resource value: 0x7f0d0036
			public const int address = 2131558454;
			
			// aapt resource value: 0x7f0d0005
			public const int adjust_height = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int adjust_width = 2131558406;
			
			// aapt resource value: 0x7f0d002e
			public const int aircraftRegEditText = 2131558446;
			
			// aapt resource value: 0x7f0d002d
			public const int aircraftRegTextView = 2131558445;
			
			// aapt resource value: 0x7f0d000d
			public const int appVersionTextView = 2131558413;
			
			// aapt resource value: 0x7f0d00ba
			public const int area = 2131558586;
			
			// aapt resource value: 0x7f0d00b6
			public const int areaHeader = 2131558582;
			
			// aapt resource value: 0x7f0d000a
			public const int auto = 2131558410;
			
			// aapt resource value: 0x7f0d0082
			public const int backButton = 2131558530;
			
			// aapt resource value: 0x7f0d00eb
			public const int back_to_list_menu_item = 2131558635;
			
			// aapt resource value: 0x7f0d004d
			public const int batteryButton = 2131558477;
			
			// aapt resource value: 0x7f0d0076
			public const int btnDates = 2131558518;
			
			// aapt resource value: 0x7f0d0039
			public const int btn_cancel = 2131558457;
			
			// aapt resource value: 0x7f0d0017
			public const int button_scan = 2131558423;
			
			// aapt resource value: 0x7f0d0077
			public const int calDateButton = 2131558519;
			
			// aapt resource value: 0x7f0d0073
			public const int calDateTextView = 2131558515;
			
			// aapt resource value: 0x7f0d0078
			public const int calSelectedDateEditText = 2131558520;
			
			// aapt resource value: 0x7f0d001f
			public const int cancelButton = 2131558431;
			
			// aapt resource value: 0x7f0d0080
			public const int clearButton = 2131558528;
			
			// aapt resource value: 0x7f0d008c
			public const int clearlocationButton = 2131558540;
			
			// aapt resource value: 0x7f0d00d4
			public const int companyCodeEditText = 2131558612;
			
			// aapt resource value: 0x7f0d00d3
			public const int companyCodeTextView = 2131558611;
			
			// aapt resource value: 0x7f0d0047
			public const int companyTitleTextView = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int companyUrl1TextView = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int companyUrl2TextView = 2131558473;
			
			// aapt resource value: 0x7f0d00a4
			public const int completionStatusTextView = 2131558564;
			
			// aapt resource value: 0x7f0d004c
			public const int connectButton = 2131558476;
			
			// aapt resource value: 0x7f0d0011
			public const int copyrightsTextView = 2131558417;
			
			// aapt resource value: 0x7f0d006f
			public const int damagedCheckBox = 2131558511;
			
			// aapt resource value: 0x7f0d006e
			public const int damagedTagLinearLayout = 2131558510;
			
			// aapt resource value: 0x7f0d000b
			public const int dark = 2131558411;
			
			// aapt resource value: 0x7f0d004b
			public const int dataToUploadTextView = 2131558475;
			
			// aapt resource value: 0x7f0d0079
			public const int dateSpinnersLinearLayout = 2131558521;
			
			// aapt resource value: 0x7f0d0075
			public const int dateToggleButton = 2131558517;
			
			// aapt resource value: 0x7f0d007a
			public const int daySpinner = 2131558522;
			
			// aapt resource value: 0x7f0d00da
			public const int deviceNameEditText = 2131558618;
			
			// aapt resource value: 0x7f0d00d9
			public const int deviceNameTextView = 2131558617;
			
			// aapt resource value: 0x7f0d00dc
			public const int deviceStationEditText = 2131558620;
			
			// aapt resource value: 0x7f0d00db
			public const int deviceStationTextView = 2131558619;
			
			// aapt resource value: 0x7f0d0055
			public const int df = 2131558485;
			
			// aapt resource value: 0x7f0d0053
			public const int dfHeader = 2131558483;
			
			// aapt resource value: 0x7f0d0090
			public const int displayFieldTextView = 2131558544;
			
			// aapt resource value: 0x7f0d0072
			public const int dmfExpDateLinearLayout = 2131558514;
			
			// aapt resource value: 0x7f0d00aa
			public const int doneButton = 2131558570;
			
			// aapt resource value: 0x7f0d002b
			public const int downloadButton = 2131558443;
			
			// aapt resource value: 0x7f0d00a0
			public const int emeqsubdesc = 2131558560;
			
			// aapt resource value: 0x7f0d009d
			public const int emeqsubdescHeader = 2131558557;
			
			// aapt resource value: 0x7f0d0074
			public const int enteredDateEditText = 2131558516;
			
			// aapt resource value: 0x7f0d00e1
			public const int exception_report = 2131558625;
			
			// aapt resource value: 0x7f0d00b8
			public const int exp = 2131558584;
			
			// aapt resource value: 0x7f0d00b4
			public const int expHeader = 2131558580;
			
			// aapt resource value: 0x7f0d00a1
			public const int expected = 2131558561;
			
			// aapt resource value: 0x7f0d009e
			public const int expectedHeader = 2131558558;
			
			// aapt resource value: 0x7f0d00c5
			public const int failureHeaderTextView = 2131558597;
			
			// aapt resource value: 0x7f0d00c3
			public const int failureImageView = 2131558595;
			
			// aapt resource value: 0x7f0d00c2
			public const int failureTextView = 2131558594;
			
			// aapt resource value: 0x7f0d00dd
			public const int file_download = 2131558621;
			
			// aapt resource value: 0x7f0d00ae
			public const int flashButton = 2131558574;
			
			// aapt resource value: 0x7f0d00ef
			public const int forgot_password_menu_item = 2131558639;
			
			// aapt resource value: 0x7f0d0092
			public const int highRssiTextView = 2131558546;
			
			// aapt resource value: 0x7f0d0046
			public const int homeLogoImageView = 2131558470;
			
			// aapt resource value: 0x7f0d0000
			public const int hybrid = 2131558400;
			
			// aapt resource value: 0x7f0d0007
			public const int icon_only = 2131558407;
			
			// aapt resource value: 0x7f0d00de
			public const int induction = 2131558622;
			
			// aapt resource value: 0x7f0d00d6
			public const int initReaderPowerPercentEditText = 2131558614;
			
			// aapt resource value: 0x7f0d00d5
			public const int initReaderPowerPercentTextView = 2131558613;
			
			// aapt resource value: 0x7f0d0084
			public const int lAircraft = 2131558532;
			
			// aapt resource value: 0x7f0d005c
			public const int lEltemexTextView = 2131558492;
			
			// aapt resource value: 0x7f0d0087
			public const int lExpiry = 2131558535;
			
			// aapt resource value: 0x7f0d0086
			public const int lLocation = 2131558534;
			
			// aapt resource value: 0x7f0d0061
			public const int lPosLabelTextView = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int lPosValueTextView = 2131558498;
			
			// aapt resource value: 0x7f0d005e
			public const int lRegLabelTextView = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int lRegValueTextView = 2131558495;
			
			// aapt resource value: 0x7f0d0019
			public const int lScanControlDisplayValue = 2131558425;
			
			// aapt resource value: 0x7f0d00e5
			public const int last_location = 2131558629;
			
			// aapt resource value: 0x7f0d009b
			public const int lblDate = 2131558555;
			
			// aapt resource value: 0x7f0d00bb
			public const int lblHeading1 = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int lblHeading2 = 2131558588;
			
			// aapt resource value: 0x7f0d0064
			public const int lblSubComponent = 2131558500;
			
			// aapt resource value: 0x7f0d009a
			public const int lblVersion = 2131558554;
			
			// aapt resource value: 0x7f0d00bd
			public const int lblVersionxx = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int lblVersionxy = 2131558590;
			
			// aapt resource value: 0x7f0d0099
			public const int lblWebsite = 2131558553;
			
			// aapt resource value: 0x7f0d000c
			public const int light = 2131558412;
			
			// aapt resource value: 0x7f0d001a
			public const int linearLayout1 = 2131558426;
			
			// aapt resource value: 0x7f0d0043
			public const int linearLayout2 = 2131558467;
			
			// aapt resource value: 0x7f0d0089
			public const int linearLayout3 = 2131558537;
			
			// aapt resource value: 0x7f0d00c4
			public const int linearLayoutFailure = 2131558596;
			
			// aapt resource value: 0x7f0d00c9
			public const int linearLayoutSuccess = 2131558601;
			
			// aapt resource value: 0x7f0d00c6
			public const int linearLayoutWarning = 2131558598;
			
			// aapt resource value: 0x7f0d00b2
			public const int llMain = 2131558578;
			
			// aapt resource value: 0x7f0d0068
			public const int locButton = 2131558504;
			
			// aapt resource value: 0x7f0d00e6
			public const int locate_aircraft = 2131558630;
			
			// aapt resource value: 0x7f0d008e
			public const int locatorBar = 2131558542;
			
			// aapt resource value: 0x7f0d0098
			public const int loginButton = 2131558552;
			
			// aapt resource value: 0x7f0d004e
			public const int logoutButton = 2131558478;
			
			// aapt resource value: 0x7f0d0095
			public const int lowRssiRangeTextView = 2131558549;
			
			// aapt resource value: 0x7f0d0094
			public const int lowRssiTextView = 2131558548;
			
			// aapt resource value: 0x7f0d0088
			public const int mainList = 2131558536;
			
			// aapt resource value: 0x7f0d00e0
			public const int maintenance_scan = 2131558624;
			
			// aapt resource value: 0x7f0d0070
			public const int manuallyCheckedLinearLayout = 2131558512;
			
			// aapt resource value: 0x7f0d009c
			public const int map = 2131558556;
			
			// aapt resource value: 0x7f0d0097
			public const int markScannedButton = 2131558551;
			
			// aapt resource value: 0x7f0d003b
			public const int mechanicEditText = 2131558459;
			
			// aapt resource value: 0x7f0d003a
			public const int mechanicTextView = 2131558458;
			
			// aapt resource value: 0x7f0d007b
			public const int monthSpinner = 2131558523;
			
			// aapt resource value: 0x7f0d0035
			public const int name = 2131558453;
			
			// aapt resource value: 0x7f0d0016
			public const int new_devices = 2131558422;
			
			// aapt resource value: 0x7f0d0083
			public const int nextButton = 2131558531;
			
			// aapt resource value: 0x7f0d00ec
			public const int next_menu_item = 2131558636;
			
			// aapt resource value: 0x7f0d0001
			public const int none = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int normal = 2131558402;
			
			// aapt resource value: 0x7f0d0032
			public const int okButton = 2131558450;
			
			// aapt resource value: 0x7f0d003e
			public const int operationTextView = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int operationsSpinner = 2131558463;
			
			// aapt resource value: 0x7f0d00ad
			public const int overlayImage = 2131558573;
			
			// aapt resource value: 0x7f0d0033
			public const int paired = 2131558451;
			
			// aapt resource value: 0x7f0d0013
			public const int paired_devices = 2131558419;
			
			// aapt resource value: 0x7f0d006b
			public const int partNoLinearLayout = 2131558507;
			
			// aapt resource value: 0x7f0d0025
			public const int passwordEditText = 2131558437;
			
			// aapt resource value: 0x7f0d0029
			public const int passwordEditTextConfirm = 2131558441;
			
			// aapt resource value: 0x7f0d0027
			public const int passwordEditTextNew = 2131558439;
			
			// aapt resource value: 0x7f0d00b0
			public const int pauseButton = 2131558576;
			
			// aapt resource value: 0x7f0d0059
			public const int pbtn = 2131558489;
			
			// aapt resource value: 0x7f0d001e
			public const int pinEditText = 2131558430;
			
			// aapt resource value: 0x7f0d001d
			public const int pinTextView = 2131558429;
			
			// aapt resource value: 0x7f0d0058
			public const int pld = 2131558488;
			
			// aapt resource value: 0x7f0d0057
			public const int pldHeader = 2131558487;
			
			// aapt resource value: 0x7f0d00b9
			public const int pno = 2131558585;
			
			// aapt resource value: 0x7f0d00b5
			public const int pnoHeader = 2131558581;
			
			// aapt resource value: 0x7f0d006d
			public const int pnoSpinner = 2131558509;
			
			// aapt resource value: 0x7f0d006c
			public const int pnoTextView = 2131558508;
			
			// aapt resource value: 0x7f0d00cf
			public const int portEditText = 2131558607;
			
			// aapt resource value: 0x7f0d00ce
			public const int portTextView = 2131558606;
			
			// aapt resource value: 0x7f0d0060
			public const int posLinearLayout = 2131558496;
			
			// aapt resource value: 0x7f0d0091
			public const int powerTextView = 2131558545;
			
			// aapt resource value: 0x7f0d0081
			public const int prevButton = 2131558529;
			
			// aapt resource value: 0x7f0d00ea
			public const int prev_menu_item = 2131558634;
			
			// aapt resource value: 0x7f0d00ac
			public const int preview_view = 2131558572;
			
			// aapt resource value: 0x7f0d004a
			public const int productVersionTextView = 2131558474;
			
			// aapt resource value: 0x7f0d00d1
			public const int protocolEditText = 2131558609;
			
			// aapt resource value: 0x7f0d00d0
			public const int protocolTextView = 2131558608;
			
			// aapt resource value: 0x7f0d0024
			public const int pwdTextView = 2131558436;
			
			// aapt resource value: 0x7f0d0028
			public const int pwdTextViewConfirm = 2131558440;
			
			// aapt resource value: 0x7f0d0026
			public const int pwdTextViewNew = 2131558438;
			
			// aapt resource value: 0x7f0d000f
			public const int readerEnabledTextView = 2131558415;
			
			// aapt resource value: 0x7f0d00d8
			public const int readerTypeEditText = 2131558616;
			
			// aapt resource value: 0x7f0d00d7
			public const int readerTypeTextView = 2131558615;
			
			// aapt resource value: 0x7f0d00b1
			public const int reg = 2131558577;
			
			// aapt resource value: 0x7f0d005d
			public const int regLinearLayout = 2131558493;
			
			// aapt resource value: 0x7f0d003d
			public const int regTextView = 2131558461;
			
			// aapt resource value: 0x7f0d00df
			public const int replacement = 2131558623;
			
			// aapt resource value: 0x7f0d0051
			public const int rescanButton = 2131558481;
			
			// aapt resource value: 0x7f0d00e8
			public const int rescan_menu_item = 2131558632;
			
			// aapt resource value: 0x7f0d00ee
			public const int reset_menu_item = 2131558638;
			
			// aapt resource value: 0x7f0d00a7
			public const int resultImageView = 2131558567;
			
			// aapt resource value: 0x7f0d00a6
			public const int resultImageView1 = 2131558566;
			
			// aapt resource value: 0x7f0d00a3
			public const int resultLinearLayout = 2131558563;
			
			// aapt resource value: 0x7f0d00a5
			public const int resultListView = 2131558565;
			
			// aapt resource value: 0x7f0d0034
			public const int rssi = 2131558452;
			
			// aapt resource value: 0x7f0d0096
			public const int rssiRangeTextView = 2131558550;
			
			// aapt resource value: 0x7f0d0093
			public const int rssiTextView = 2131558547;
			
			// aapt resource value: 0x7f0d0003
			public const int satellite = 2131558403;
			
			// aapt resource value: 0x7f0d004f
			public const int saveButton = 2131558479;
			
			// aapt resource value: 0x7f0d00e7
			public const int save_menu_item = 2131558631;
			
			// aapt resource value: 0x7f0d002f
			public const int scanButton = 2131558447;
			
			// aapt resource value: 0x7f0d0040
			public const int scanControlTextView = 2131558464;
			
			// aapt resource value: 0x7f0d0044
			public const int scanControlsListView = 2131558468;
			
			// aapt resource value: 0x7f0d0041
			public const int scanControlsSpinner = 2131558465;
			
			// aapt resource value: 0x7f0d0071
			public const int scanItemManuallyCheckBox = 2131558513;
			
			// aapt resource value: 0x7f0d0038
			public const int scan_progress = 2131558456;
			
			// aapt resource value: 0x7f0d00a2
			public const int scanned = 2131558562;
			
			// aapt resource value: 0x7f0d009f
			public const int scannedHeader = 2131558559;
			
			// aapt resource value: 0x7f0d0085
			public const int searchButton = 2131558533;
			
			// aapt resource value: 0x7f0d0050
			public const int searchView1 = 2131558480;
			
			// aapt resource value: 0x7f0d007f
			public const int serEditText = 2131558527;
			
			// aapt resource value: 0x7f0d002c
			public const int serLinearLayout = 2131558444;
			
			// aapt resource value: 0x7f0d007e
			public const int serTextView = 2131558526;
			
			// aapt resource value: 0x7f0d0031
			public const int serialNumberEditText = 2131558449;
			
			// aapt resource value: 0x7f0d0030
			public const int serialNumberTextView = 2131558448;
			
			// aapt resource value: 0x7f0d00cd
			public const int serverAddressEditText = 2131558605;
			
			// aapt resource value: 0x7f0d00cc
			public const int serverAddressTextView = 2131558604;
			
			// aapt resource value: 0x7f0d008a
			public const int setlocationButton = 2131558538;
			
			// aapt resource value: 0x7f0d00ed
			public const int settings_menu_item = 2131558637;
			
			// aapt resource value: 0x7f0d0052
			public const int showButton = 2131558482;
			
			// aapt resource value: 0x7f0d00e3
			public const int show_scans = 2131558627;
			
			// aapt resource value: 0x7f0d008b
			public const int showlocationButton = 2131558539;
			
			// aapt resource value: 0x7f0d0018
			public const int signButton = 2131558424;
			
			// aapt resource value: 0x7f0d0014
			public const int space1 = 2131558420;
			
			// aapt resource value: 0x7f0d000e
			public const int space2 = 2131558414;
			
			// aapt resource value: 0x7f0d0010
			public const int space3 = 2131558416;
			
			// aapt resource value: 0x7f0d0042
			public const int space4 = 2131558466;
			
			// aapt resource value: 0x7f0d0045
			public const int space5 = 2131558469;
			
			// aapt resource value: 0x7f0d00bf
			public const int space6 = 2131558591;
			
			// aapt resource value: 0x7f0d0008
			public const int standard = 2131558408;
			
			// aapt resource value: 0x7f0d00a8
			public const int startButton = 2131558568;
			
			// aapt resource value: 0x7f0d0056
			public const int status = 2131558486;
			
			// aapt resource value: 0x7f0d0054
			public const int statusHeader = 2131558484;
			
			// aapt resource value: 0x7f0d00a9
			public const int stopButton = 2131558569;
			
			// aapt resource value: 0x7f0d00ca
			public const int successHeaderTextView = 2131558602;
			
			// aapt resource value: 0x7f0d00c1
			public const int successImageView = 2131558593;
			
			// aapt resource value: 0x7f0d00c0
			public const int successTextView = 2131558592;
			
			// aapt resource value: 0x7f0d00b7
			public const int tag = 2131558583;
			
			// aapt resource value: 0x7f0d00b3
			public const int tagHeader = 2131558579;
			
			// aapt resource value: 0x7f0d008f
			public const int tagIdTextView = 2131558543;
			
			// aapt resource value: 0x7f0d0067
			public const int tagOffEditText = 2131558503;
			
			// aapt resource value: 0x7f0d0021
			public const int tagOffLinearLayout = 2131558433;
			
			// aapt resource value: 0x7f0d003c
			public const int tagOnLinearLayout = 2131558460;
			
			// aapt resource value: 0x7f0d008d
			public const int tagToLocateTextView = 2131558541;
			
			// aapt resource value: 0x7f0d0004
			public const int terrain = 2131558404;
			
			// aapt resource value: 0x7f0d0066
			public const int tgoffTextView = 2131558502;
			
			// aapt resource value: 0x7f0d0069
			public const int tgonTextView = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int tidEditText = 2131558506;
			
			// aapt resource value: 0x7f0d0037
			public const int title_devices = 2131558455;
			
			// aapt resource value: 0x7f0d0015
			public const int title_new_devices = 2131558421;
			
			// aapt resource value: 0x7f0d0012
			public const int title_paired_devices = 2131558418;
			
			// aapt resource value: 0x7f0d00e9
			public const int toggle_menu_item = 2131558633;
			
			// aapt resource value: 0x7f0d005a
			public const int topHLinearLayout = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int topVLinearLayout = 2131558491;
			
			// aapt resource value: 0x7f0d0063
			public const int triggerLinearLayout = 2131558499;
			
			// aapt resource value: 0x7f0d0065
			public const int triggerMode = 2131558501;
			
			// aapt resource value: 0x7f0d007d
			public const int unknownDateCheckBox = 2131558525;
			
			// aapt resource value: 0x7f0d0020
			public const int updateButton = 2131558432;
			
			// aapt resource value: 0x7f0d00e2
			public const int upload_results = 2131558626;
			
			// aapt resource value: 0x7f0d00cb
			public const int userFeedbackEditText = 2131558603;
			
			// aapt resource value: 0x7f0d001c
			public const int userIdEditText = 2131558428;
			
			// aapt resource value: 0x7f0d001b
			public const int userIdTextView = 2131558427;
			
			// aapt resource value: 0x7f0d002a
			public const int userTextVie20w = 2131558442;
			
			// aapt resource value: 0x7f0d0022
			public const int userTextView = 2131558434;
			
			// aapt resource value: 0x7f0d00e4
			public const int user_feedback = 2131558628;
			
			// aapt resource value: 0x7f0d0023
			public const int usernameEditText = 2131558435;
			
			// aapt resource value: 0x7f0d00c7
			public const int warningHeaderTextView = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int warningTextView = 2131558600;
			
			// aapt resource value: 0x7f0d0009
			public const int wide = 2131558409;
			
			// aapt resource value: 0x7f0d007c
			public const int yearSpinner = 2131558524;
			
			// aapt resource value: 0x7f0d00af
			public const int zoomButton = 2131558575;
			
			// aapt resource value: 0x7f0d00f1
			public const int Button01 = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int Button02 = 2131558642;
			
			// aapt resource value: 0x7f0d00f3
			public const int Button1 = 2131558643;
			
			// aapt resource value: 0x7f0d00f4
			public const int Button2 = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int ButtonCancel = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int ButtonOk = 2131558646;
			
			// aapt resource value: 0x7f0d00f7
			public const int CompletionStatusTextView = 2131558647;
			
			// aapt resource value: 0x7f0d00f8
			public const int DoneButton = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int RangeRssiTextView = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int RssiTextView = 2131558650;
			
			// aapt resource value: 0x7f0d00fb
			public const int SerialNumberInput = 2131558651;
			
			// aapt resource value: 0x7f0d00fc
			public const int StartButton = 2131558652;
			
			// aapt resource value: 0x7f0d00fd
			public const int StopButton = 2131558653;
			
			// aapt resource value: 0x7f0d00fe
			public const int TextView01 = 2131558654;
			
			// aapt resource value: 0x7f0d00ff
			public const int acceptallcertsvalue = 2131558655;
			
			// aapt resource value: 0x7f0d0100
			public const int action_back = 2131558656;
			
			// aapt resource value: 0x7f0d0101
			public const int action_next = 2131558657;
			
			// aapt resource value: 0x7f0d0102
			public const int action_prev = 2131558658;
			
			// aapt resource value: 0x7f0d0103
			public const int action_rescan = 2131558659;
			
			// aapt resource value: 0x7f0d0104
			public const int action_save = 2131558660;
			
			// aapt resource value: 0x7f0d0105
			public const int action_toggle_list = 2131558661;
			
			// aapt resource value: 0x7f0d0106
			public const int aircraft = 2131558662;
			
			// aapt resource value: 0x7f0d0107
			public const int bClear = 2131558663;
			
			// aapt resource value: 0x7f0d0108
			public const int bLoc = 2131558664;
			
			// aapt resource value: 0x7f0d0109
			public const int bScan = 2131558665;
			
			// aapt resource value: 0x7f0d010a
			public const int bTriggerMode = 2131558666;
			
			// aapt resource value: 0x7f0d010b
			public const int btnBack = 2131558667;
			
			// aapt resource value: 0x7f0d010c
			public const int btnCalDate = 2131558668;
			
			// aapt resource value: 0x7f0d010d
			public const int btnClear = 2131558669;
			
			// aapt resource value: 0x7f0d010e
			public const int btnDateEntry = 2131558670;
			
			// aapt resource value: 0x7f0d010f
			public const int btnNext = 2131558671;
			
			// aapt resource value: 0x7f0d0110
			public const int btnPrev = 2131558672;
			
			// aapt resource value: 0x7f0d0111
			public const int btnSave = 2131558673;
			
			// aapt resource value: 0x7f0d0112
			public const int buttonAircraftRegScan = 2131558674;
			
			// aapt resource value: 0x7f0d0113
			public const int buttonCancel = 2131558675;
			
			// aapt resource value: 0x7f0d0114
			public const int buttonDownload = 2131558676;
			
			// aapt resource value: 0x7f0d0115
			public const int buttonOK = 2131558677;
			
			// aapt resource value: 0x7f0d0116
			public const int cancel = 2131558678;
			
			// aapt resource value: 0x7f0d0117
			public const int cancel_btn = 2131558679;
			
			// aapt resource value: 0x7f0d0118
			public const int clearLocationButton = 2131558680;
			
			// aapt resource value: 0x7f0d0119
			public const int companycodevalue = 2131558681;
			
			// aapt resource value: 0x7f0d011a
			public const int confirmReg = 2131558682;
			
			// aapt resource value: 0x7f0d011b
			public const int cv_map = 2131558683;
			
			// aapt resource value: 0x7f0d011c
			public const int deviceidvalue = 2131558684;
			
			// aapt resource value: 0x7f0d011d
			public const int devicestationvalue = 2131558685;
			
			// aapt resource value: 0x7f0d011e
			public const int editTextAircraftReg = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int editTextUsername = 2131558687;
			
			// aapt resource value: 0x7f0d0120
			public const int editTxtMechanic = 2131558688;
			
			// aapt resource value: 0x7f0d0121
			public const int enteredDOMEditText = 2131558689;
			
			// aapt resource value: 0x7f0d0122
			public const int expiry = 2131558690;
			
			// aapt resource value: 0x7f0d0123
			public const int icon_image_author = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int imageView1 = 2131558692;
			
			// aapt resource value: 0x7f0d0125
			public const int imageView2 = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int inipowervalue = 2131558694;
			
			// aapt resource value: 0x7f0d0127
			public const int ipvalue = 2131558695;
			
			// aapt resource value: 0x7f0d0128
			public const int listResults = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int listViewScanControls = 2131558697;
			
			// aapt resource value: 0x7f0d012a
			public const int location = 2131558698;
			
			// aapt resource value: 0x7f0d012b
			public const int logonConfirmPasswordEditText = 2131558699;
			
			// aapt resource value: 0x7f0d012c
			public const int logonNewPasswordEditText = 2131558700;
			
			// aapt resource value: 0x7f0d012d
			public const int logonOldPasswordEditText = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int logonUsernameEditText = 2131558702;
			
			// aapt resource value: 0x7f0d012f
			public const int performScan = 2131558703;
			
			// aapt resource value: 0x7f0d0130
			public const int pnoLinearLayout = 2131558704;
			
			// aapt resource value: 0x7f0d0131
			public const int portvalue = 2131558705;
			
			// aapt resource value: 0x7f0d0132
			public const int protocolvalue = 2131558706;
			
			// aapt resource value: 0x7f0d0133
			public const int readertypevalue = 2131558707;
			
			// aapt resource value: 0x7f0d0134
			public const int rescan_btn = 2131558708;
			
			// aapt resource value: 0x7f0d0135
			public const int save_btn = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int scanControlEditText = 2131558710;
			
			// aapt resource value: 0x7f0d0137
			public const int scanImageView = 2131558711;
			
			// aapt resource value: 0x7f0d0138
			public const int scrollView1 = 2131558712;
			
			// aapt resource value: 0x7f0d0139
			public const int setLocationButton = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int showLocationButton = 2131558714;
			
			// aapt resource value: 0x7f0d013b
			public const int show_btn = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int spaceScanControlsListview = 2131558716;
			
			// aapt resource value: 0x7f0d013d
			public const int spaceScanControlsSpinner = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int spinnerOperations = 2131558718;
			
			// aapt resource value: 0x7f0d013f
			public const int spinnerScanControls = 2131558719;
			
			// aapt resource value: 0x7f0d0140
			public const int tagNumberOffEditText = 2131558720;
			
			// aapt resource value: 0x7f0d0141
			public const int tagNumberOnEditText = 2131558721;
			
			// aapt resource value: 0x7f0d0142
			public const int tailNo = 2131558722;
			
			// aapt resource value: 0x7f0d0143
			public const int textView1 = 2131558723;
			
			// aapt resource value: 0x7f0d0144
			public const int textViewAircraftReg = 2131558724;
			
			// aapt resource value: 0x7f0d0145
			public const int textViewScanControl = 2131558725;
			
			// aapt resource value: 0x7f0d0146
			public const int tvUploadComplete = 2131558726;
			
			// aapt resource value: 0x7f0d0147
			public const int tvUploadFailure = 2131558727;
			
			// aapt resource value: 0x7f0d0148
			public const int tvUploadWarning = 2131558728;
			
			// aapt resource value: 0x7f0d0149
			public const int txtUploadInfo = 2131558729;
			
			// aapt resource value: 0x7f0d014a
			public const int txtUploadSummary = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int unkDateCheckBox = 2131558731;
			
			// aapt resource value: 0x7f0d014c
			public const int userFeedBackEditText = 2131558732;
			
			// aapt resource value: 0x7f0d014d
			public const int versionTextView = 2131558733;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int about = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int bluetooth_device_list = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int bluetooth_device_name = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int certify_scan = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int certify_scan_320 = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int change_password = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int change_password_320 = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int change_pin = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int change_pin_320 = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int confirm_aircraft = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int confirm_aircraft_320 = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int confirm_ser = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int confirm_ser_320 = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int device_element = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int device_list = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int download = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int download_320 = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int emcheck_main = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int emcheck_main_320 = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int exception_report = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int exception_report_320 = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int exception_report_header = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int exception_report_header_320 = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int exception_report_result_item = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int exception_report_result_item_320 = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int induction = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int induction_320 = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int induction_header = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int induction_header_320 = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int induction_result_item = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int induction_result_item_320 = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int induction_scan = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int induction_scan_320 = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int last_location = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int last_location_320 = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int limit_tab = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int limits = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int limits_320 = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int listview_item_320 = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int locate_aircraft = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int locate_aircraft_320 = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int locate_tag = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int locate_tag_320 = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int login = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int login_320 = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int map_layout = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int multi_loc_contents = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int multi_loc_contents_320 = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int multi_loc_contents_header = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int multi_loc_contents_header_320 = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int multi_loc_contents_result_item = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int multi_loc_contents_result_item_320 = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int myspinner = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int myspinner_320 = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int scan = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int scan_320 = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int scan_result_item = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int scan_result_item_320 = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int scanner = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int select_reg = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int select_reg_320 = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int select_reg_item = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int select_reg_item_320 = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int show_scan_control_summary = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int show_scans = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int show_scans_320 = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int show_scans_header = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int show_scans_header_320 = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int show_scans_result_item = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int show_scans_result_item_320 = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int unscanned_upload = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int unscanned_upload_320 = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int upload_result = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int upload_result_320 = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int upload_summary_results = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int user_feedback = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int user_feedback_320 = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int view_settings = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int AboutTemplate = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int CertifyScanViewLayout = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int CertifyScanViewLayoutZebra = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int ChangePasswordViewLayout = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int ChangePasswordViewLayoutZebra = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int ChangePinViewLayout = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int ChangePinViewLayoutZebra = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int EMCheck_Scan = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int EMCheck_ScanCloseWindow = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int ExceptionReportHeader = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int ExceptionReportHeaderNoReader = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int ExceptionReportView = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int ExceptionReportViewNoReader = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int FormSpinnerItem = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int FormSpinnerItemZebra = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int LastLocation = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int LastLocation_other = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int LocateAircraft = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int LocateAircraftWithoutScan = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int LocateTagLayout = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int LocateTagZebraLayout = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int Map2 = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int MultiLocContentsHeader = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int MultiLocContentsHeaderNoReader = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int MultiLocContentsView = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int MultiLocContentsViewNoReader = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int SelectRegType = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int SelectRegTypeItem = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int SelectRegTypeItemZebra = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int SelectRegTypeZebra = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int ShowScanControlSummary = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int UnscannedUploadAlert = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int UploadResultsActivityComsof = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int UploadResultsActivityZebra = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int UploadSummaryResultsActivityComsof = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int UserFeedbackActivityComsof = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int UserFeedbackActivityZebra = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int activity_confirm_aircraft = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int activity_confirm_aircraft_grd = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int confirm_serial_number = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int download_scan_config = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int download_scan_config2 = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int item = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int scan4Small = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int simple_multiple_choice2 = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int simple_spinner_item = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int simple_spinner_item_white = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int spinner_item = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int spinner_item2 = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int spinner_layout = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int spinner_layout_large = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int viewsettings = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int zebra_navigation_dialog_template = 2130903170;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0c0000
			public const int emcheck_main_menu = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int exception_report_menu = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int induction_menu = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int induction_scan_menu = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int login_menu = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int ReportMenu = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int main = 2131492870;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f050000
			public const int scanner_beep = 2131034112;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f070021
			public const int AboutMenuItem = 2131165217;
			
			// aapt resource value: 0x7f07001c
			public const int ApplicationName = 2131165212;
			
			// aapt resource value: 0x7f070020
			public const int ForgotPasswordMenuItem = 2131165216;
			
			// aapt resource value: 0x7f07001b
			public const int Hello = 2131165211;
			
			// aapt resource value: 0x7f07001f
			public const int ResetMenuItem = 2131165215;
			
			// aapt resource value: 0x7f07001e
			public const int SettingsMenuItem = 2131165214;
			
			// aapt resource value: 0x7f070044
			public const int accept_all_certs = 2131165252;
			
			// aapt resource value: 0x7f0700a2
			public const int aircraft_reg_text = 2131165346;
			
			// aapt resource value: 0x7f07005d
			public const int aircraft_reg_title_text = 2131165277;
			
			// aapt resource value: 0x7f070011
			public const int app_name = 2131165201;
			
			// aapt resource value: 0x7f070085
			public const int areaHeader = 2131165317;
			
			// aapt resource value: 0x7f07006f
			public const int back_menu_item = 2131165295;
			
			// aapt resource value: 0x7f070071
			public const int back_to_list_menu_item = 2131165297;
			
			// aapt resource value: 0x7f070012
			public const int ble_not_supported = 2131165202;
			
			// aapt resource value: 0x7f070049
			public const int bt_not_enabled_leaving = 2131165257;
			
			// aapt resource value: 0x7f070052
			public const int button_scan = 2131165266;
			
			// aapt resource value: 0x7f07005f
			public const int cancel_button_text = 2131165279;
			
			// aapt resource value: 0x7f070078
			public const int clear_button_text = 2131165304;
			
			// aapt resource value: 0x7f0700a7
			public const int clear_location = 2131165351;
			
			// aapt resource value: 0x7f070000
			public const int common_google_play_services_enable_button = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int common_google_play_services_enable_text = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int common_google_play_services_enable_title = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_google_play_services_install_button = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int common_google_play_services_install_text = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int common_google_play_services_install_title = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_play_services_notification_ticker = 2131165190;
			
			// aapt resource value: 0x7f070010
			public const int common_google_play_services_unknown_issue = 2131165200;
			
			// aapt resource value: 0x7f070007
			public const int common_google_play_services_unsupported_text = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int common_google_play_services_update_button = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int common_google_play_services_update_text = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_play_services_update_title = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_play_services_updating_text = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_play_services_wear_update_text = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int common_open_on_phone = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int common_signin_button_text = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int common_signin_button_text_long = 2131165199;
			
			// aapt resource value: 0x7f070045
			public const int company_code = 2131165253;
			
			// aapt resource value: 0x7f070061
			public const int company_title = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int company_url1 = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int company_url2 = 2131165283;
			
			// aapt resource value: 0x7f07009f
			public const int confirm_ser_number = 2131165343;
			
			// aapt resource value: 0x7f0700a3
			public const int confirm_upload = 2131165347;
			
			// aapt resource value: 0x7f070054
			public const int connect = 2131165268;
			
			// aapt resource value: 0x7f07009e
			public const int connectReaderButton = 2131165342;
			
			// aapt resource value: 0x7f07007b
			public const int connect_reader_menu_item = 2131165307;
			
			// aapt resource value: 0x7f070087
			public const int damaged_checkbox = 2131165319;
			
			// aapt resource value: 0x7f07007c
			public const int default_title_protocol = 2131165308;
			
			// aapt resource value: 0x7f07002e
			public const int device_name = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int device_station = 2131165231;
			
			// aapt resource value: 0x7f07006b
			public const int dfHeader = 2131165291;
			
			// aapt resource value: 0x7f07003a
			public const int dialog_title_company_code = 2131165242;
			
			// aapt resource value: 0x7f07003d
			public const int dialog_title_init_reader_power_percent = 2131165245;
			
			// aapt resource value: 0x7f070032
			public const int dialog_title_port = 2131165234;
			
			// aapt resource value: 0x7f070035
			public const int dialog_title_protocol = 2131165237;
			
			// aapt resource value: 0x7f070040
			public const int dialog_title_reader_type = 2131165248;
			
			// aapt resource value: 0x7f07002d
			public const int dialog_title_server_address = 2131165229;
			
			// aapt resource value: 0x7f070053
			public const int discoverable = 2131165267;
			
			// aapt resource value: 0x7f07009d
			public const int done_button_text = 2131165341;
			
			// aapt resource value: 0x7f07005e
			public const int download_button_text = 2131165278;
			
			// aapt resource value: 0x7f070046
			public const int download_config = 2131165254;
			
			// aapt resource value: 0x7f07007f
			public const int download_reg_scan_button_text = 2131165311;
			
			// aapt resource value: 0x7f07008f
			public const int eltemex_subtype_title_text = 2131165327;
			
			// aapt resource value: 0x7f07008d
			public const int eltemex_type_title_text = 2131165325;
			
			// aapt resource value: 0x7f070080
			public const int emeqsubdescHeader = 2131165312;
			
			// aapt resource value: 0x7f070027
			public const int exception_report = 2131165223;
			
			// aapt resource value: 0x7f070083
			public const int expHeader = 2131165315;
			
			// aapt resource value: 0x7f070079
			public const int expectedHeader = 2131165305;
			
			// aapt resource value: 0x7f070022
			public const int file_download = 2131165218;
			
			// aapt resource value: 0x7f07001d
			public const int google_maps_key = 2131165213;
			
			// aapt resource value: 0x7f070095
			public const int high_rssi_text = 2131165333;
			
			// aapt resource value: 0x7f070024
			public const int induction = 2131165220;
			
			// aapt resource value: 0x7f07009b
			public const int induction_bc_button_text = 2131165339;
			
			// aapt resource value: 0x7f070074
			public const int induction_loc_button_text = 2131165300;
			
			// aapt resource value: 0x7f07009c
			public const int induction_rfid_button_text = 2131165340;
			
			// aapt resource value: 0x7f070076
			public const int induction_scan_button_text = 2131165302;
			
			// aapt resource value: 0x7f070023
			public const int last_location = 2131165219;
			
			// aapt resource value: 0x7f07001a
			public const int library_name = 2131165210;
			
			// aapt resource value: 0x7f0700a9
			public const int limits_entry = 2131165353;
			
			// aapt resource value: 0x7f0700a8
			public const int locate_aircraft = 2131165352;
			
			// aapt resource value: 0x7f07005a
			public const int login_button = 2131165274;
			
			// aapt resource value: 0x7f070098
			public const int low_rssi_range_text = 2131165336;
			
			// aapt resource value: 0x7f070097
			public const int low_rssi_text = 2131165335;
			
			// aapt resource value: 0x7f070060
			public const int main_menu_button_text = 2131165280;
			
			// aapt resource value: 0x7f070026
			public const int maintenance_scan = 2131165222;
			
			// aapt resource value: 0x7f07009a
			public const int mark_scanned_button_text = 2131165338;
			
			// aapt resource value: 0x7f07005b
			public const int mechanic_title_text = 2131165275;
			
			// aapt resource value: 0x7f07006d
			public const int next_menu_item = 2131165293;
			
			// aapt resource value: 0x7f07004f
			public const int none_found = 2131165263;
			
			// aapt resource value: 0x7f07004e
			public const int none_paired = 2131165262;
			
			// aapt resource value: 0x7f070048
			public const int not_connected = 2131165256;
			
			// aapt resource value: 0x7f070092
			public const int offline_change_scan_button_text = 2131165330;
			
			// aapt resource value: 0x7f070069
			public const int ok_button_text = 2131165289;
			
			// aapt resource value: 0x7f07005c
			public const int operation_title_text = 2131165276;
			
			// aapt resource value: 0x7f070077
			public const int part_no_text = 2131165303;
			
			// aapt resource value: 0x7f07008c
			public const int password_title_text = 2131165324;
			
			// aapt resource value: 0x7f0700a0
			public const int pin_text = 2131165344;
			
			// aapt resource value: 0x7f070081
			public const int pldHeader = 2131165313;
			
			// aapt resource value: 0x7f070084
			public const int pnoHeader = 2131165316;
			
			// aapt resource value: 0x7f070042
			public const int port = 2131165250;
			
			// aapt resource value: 0x7f070091
			public const int position_text = 2131165329;
			
			// aapt resource value: 0x7f070094
			public const int power_text = 2131165332;
			
			// aapt resource value: 0x7f07006e
			public const int prev_menu_item = 2131165294;
			
			// aapt resource value: 0x7f070064
			public const int product_version = 2131165284;
			
			// aapt resource value: 0x7f070043
			public const int protocol = 2131165251;
			
			// aapt resource value: 0x7f070086
			public const int qtyHeader = 2131165318;
			
			// aapt resource value: 0x7f070025
			public const int replacement = 2131165221;
			
			// aapt resource value: 0x7f070066
			public const int rescan_menu_item = 2131165286;
			
			// aapt resource value: 0x7f070099
			public const int rssi_range_text = 2131165337;
			
			// aapt resource value: 0x7f070096
			public const int rssi_text = 2131165334;
			
			// aapt resource value: 0x7f070065
			public const int save_menu_item = 2131165285;
			
			// aapt resource value: 0x7f07007d
			public const int scan_control_title_text = 2131165309;
			
			// aapt resource value: 0x7f070088
			public const int scan_manually_checkbox = 2131165320;
			
			// aapt resource value: 0x7f070070
			public const int scan_save_menu_item = 2131165296;
			
			// aapt resource value: 0x7f07007a
			public const int scannedHeader = 2131165306;
			
			// aapt resource value: 0x7f07004d
			public const int scanning = 2131165261;
			
			// aapt resource value: 0x7f070013
			public const int select_device = 2131165203;
			
			// aapt resource value: 0x7f07008a
			public const int ser_text = 2131165322;
			
			// aapt resource value: 0x7f070041
			public const int server_address = 2131165249;
			
			// aapt resource value: 0x7f0700a5
			public const int set_location = 2131165349;
			
			// aapt resource value: 0x7f070067
			public const int show_all_menu_item = 2131165287;
			
			// aapt resource value: 0x7f0700a6
			public const int show_location = 2131165350;
			
			// aapt resource value: 0x7f070029
			public const int show_scans = 2131165225;
			
			// aapt resource value: 0x7f070068
			public const int show_unscanned_menu_item = 2131165288;
			
			// aapt resource value: 0x7f0700a1
			public const int sign_button_text = 2131165345;
			
			// aapt resource value: 0x7f0700a4
			public const int skip_upload = 2131165348;
			
			// aapt resource value: 0x7f070090
			public const int spinner_eltemex_subtype_prompt = 2131165328;
			
			// aapt resource value: 0x7f07008e
			public const int spinner_eltemex_type_prompt = 2131165326;
			
			// aapt resource value: 0x7f070047
			public const int spinner_operation_prompt = 2131165255;
			
			// aapt resource value: 0x7f070072
			public const int spinner_part_prompt = 2131165298;
			
			// aapt resource value: 0x7f07007e
			public const int spinner_scan_control_prompt = 2131165310;
			
			// aapt resource value: 0x7f070055
			public const int start_button_text = 2131165269;
			
			// aapt resource value: 0x7f07006c
			public const int statusHeader = 2131165292;
			
			// aapt resource value: 0x7f070056
			public const int stop_button_text = 2131165270;
			
			// aapt resource value: 0x7f070037
			public const int summary_accept_all_certs = 2131165239;
			
			// aapt resource value: 0x7f070039
			public const int summary_company_code = 2131165241;
			
			// aapt resource value: 0x7f07003c
			public const int summary_init_reader_power_percent = 2131165244;
			
			// aapt resource value: 0x7f070031
			public const int summary_port = 2131165233;
			
			// aapt resource value: 0x7f070034
			public const int summary_protocol = 2131165236;
			
			// aapt resource value: 0x7f07003f
			public const int summary_reader_type = 2131165247;
			
			// aapt resource value: 0x7f07002c
			public const int summary_server_address = 2131165228;
			
			// aapt resource value: 0x7f070082
			public const int tagHeader = 2131165314;
			
			// aapt resource value: 0x7f070093
			public const int tag_id_text = 2131165331;
			
			// aapt resource value: 0x7f070073
			public const int tag_off_text = 2131165299;
			
			// aapt resource value: 0x7f070014
			public const int text_bt_not_on = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int text_cancel = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int text_location_not_on = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int text_paired = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int text_scan = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int text_scanning = 2131165209;
			
			// aapt resource value: 0x7f070075
			public const int tid_text = 2131165301;
			
			// aapt resource value: 0x7f070036
			public const int title_accept_all_certs = 2131165238;
			
			// aapt resource value: 0x7f070038
			public const int title_company_code = 2131165240;
			
			// aapt resource value: 0x7f07004b
			public const int title_connected_to = 2131165259;
			
			// aapt resource value: 0x7f07004a
			public const int title_connecting = 2131165258;
			
			// aapt resource value: 0x7f07003b
			public const int title_init_reader_power_percent = 2131165243;
			
			// aapt resource value: 0x7f07004c
			public const int title_not_connected = 2131165260;
			
			// aapt resource value: 0x7f070051
			public const int title_other_devices = 2131165265;
			
			// aapt resource value: 0x7f070050
			public const int title_paired_devices = 2131165264;
			
			// aapt resource value: 0x7f070058
			public const int title_password = 2131165272;
			
			// aapt resource value: 0x7f070030
			public const int title_port = 2131165232;
			
			// aapt resource value: 0x7f070033
			public const int title_protocol = 2131165235;
			
			// aapt resource value: 0x7f07003e
			public const int title_reader_type = 2131165246;
			
			// aapt resource value: 0x7f07002b
			public const int title_server_address = 2131165227;
			
			// aapt resource value: 0x7f070059
			public const int title_upload_offline = 2131165273;
			
			// aapt resource value: 0x7f070057
			public const int title_user_name = 2131165271;
			
			// aapt resource value: 0x7f070089
			public const int unknown_date_checkbox = 2131165321;
			
			// aapt resource value: 0x7f07006a
			public const int upload_complete = 2131165290;
			
			// aapt resource value: 0x7f070028
			public const int upload_results = 2131165224;
			
			// aapt resource value: 0x7f07002a
			public const int user_feedback = 2131165226;
			
			// aapt resource value: 0x7f07008b
			public const int user_id_title_text = 2131165323;
			
			// aapt resource value: 0x7f0700aa
			public const int BarcodeScanMode = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int RfidMode = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int ShowAllText = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int ShowMissingText = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int lastLocationTitle = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int locateTagHighRSSILabel = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public const int locateTagLowRSSILabel = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int locateTagRSSIRangeLabel = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public const int locateTagSelectionTaglabel = 2131165362;
			
			// aapt resource value: 0x7f0700b3
			public const int next = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int save = 2131165364;
			
			// aapt resource value: 0x7f0700b5
			public const int string_download_aircraft = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int upload_summary_label = 2131165366;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0b0002
			public const int AppTheme = 2131427330;
			
			// aapt resource value: 0x7f0b0000
			public const int CustomTheme = 2131427328;
			
			// aapt resource value: 0x7f0b000c
			public const int GreyButtonStyle = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int GreyRoundedButtonStyle = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int GreyRoundedButtonStyle320 = 2131427342;
			
			// aapt resource value: 0x7f0b0008
			public const int MyMenuButtonStyle = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int MyMenuButtonStyle320 = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int MyMenuSmallButtonStyle = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int MyMenuSmallButtonStyle320 = 2131427339;
			
			// aapt resource value: 0x7f0b0010
			public const int MyTabMenuButtonStyle = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int MyTabMenuSmallButtonStyle = 2131427345;
			
			// aapt resource value: 0x7f0b000f
			public const int TabGreyRoundedButtonStyle = 2131427343;
			
			// aapt resource value: 0x7f0b0001
			public const int Theme_Splash = 2131427329;
			
			// aapt resource value: 0x7f0b0003
			public const int Theme_WithTitleBar = 2131427331;
			
			// aapt resource value: 0x7f0b0007
			public const int myButtonStyle = 2131427335;
			
			// aapt resource value: 0x7f0b0004
			public const int mySpinnerItemStyle = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int mySpinnerItemStyle2 = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int mySpinnerItemStyle2320 = 2131427334;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f040000
			public const int edit_settings = 2130968576;

			// aapt resource value: 0x7f040001
			public const int settings = 2130968577;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
		
		public class Styleable {
			
			public static int[] LoadingImageView = new int[] {
				2130771991,
				2130771992,
				2130771993};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] MapAttrs = new int[] {
				2130771968,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973,
				2130771974,
				2130771975,
				2130771976,
				2130771977,
				2130771978,
				2130771979,
				2130771980,
				2130771981,
				2130771982,
				2130771983,
				2130771984,
				2130771985,
				2130771986,
				2130771987,
				2130771988,
				2130771989,
				2130771990};
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 18
			public const int MapAttrs_cameraMaxZoomPreference = 18;
			
			// aapt resource value: 17
			public const int MapAttrs_cameraMinZoomPreference = 17;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 21
			public const int MapAttrs_latLngBoundsNorthEastLatitude = 21;
			
			// aapt resource value: 22
			public const int MapAttrs_latLngBoundsNorthEastLongitude = 22;
			
			// aapt resource value: 19
			public const int MapAttrs_latLngBoundsSouthWestLatitude = 19;
			
			// aapt resource value: 20
			public const int MapAttrs_latLngBoundsSouthWestLongitude = 20;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			public static int[] MyNumberPickerPreference = new int[] {
				2130771997};
			
			// aapt resource value: 0
			public const int MyNumberPickerPreference_defaultValue = 0;
			
			public static int[] SignInButton = new int[] {
				2130771994,
				2130771995,
				2130771996};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
