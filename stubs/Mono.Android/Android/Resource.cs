// Stands in for android.R and android.Manifest: the framework's own resource ids and permission names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int List = 16908298;
        }

        /// <summary>
        /// Only four framework layout ids are here; Mono.Android's Resource.Layout defines many
        /// more.
        /// </summary>
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleListItemMultipleChoice = 17367059;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleSpinnerItem = 17367048;
        }
    }

    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}
