namespace com.solradex.emcheck.android.download
{
	public partial class Resource
	{
		public partial class Layout
		{
			// aapt resource value: 0x7f030009
			public const int activity_confirm_aircraft = 2130903049;
		}
	}
}
