// Stand-in for the framework's own resource ids (android.R, with their real values), its
// permission names (Manifest.permission) and Android.Annotation.
namespace Android
{
    public static partial class Resource
    {
        public static partial class Color { public const int Transparent = 0x0106000d; }
        public static partial class Layout { public const int SimpleDropDownItem1Line = 0x0109000a; }
    }

    public static partial class Manifest
    {
        public static partial class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Annotation
{
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed partial class TargetApiAttribute : System.Attribute
    {
        public int Value { get; set; }
    }
}
