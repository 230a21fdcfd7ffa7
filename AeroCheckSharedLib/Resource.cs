namespace AeroCheckSharedLib
{
    // the library's resource ids; the app's Resource.UpdateIdValues assigns them
    public partial class Resource
    {
        public partial class String
        {
            /// <summary>
            /// Both stay 0 until the app assigns them.
            /// </summary>
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
