namespace com.solradex.emcheck.android.download
{
	public partial class Resource
	{
		public partial class Layout
		{
			// aapt resource value: 0x7f03000a
			public const int activity_confirm_aircraft_grd = 2130903050;
		}
	}
}
