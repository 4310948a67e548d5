// Stand-in for Android.Util: Log writes to standard error (logcat's place here), TypedValue
// converts units with the screen's DisplayMetrics.
using System;

namespace Android.Util
{
    public enum ComplexUnitType { Dip = 1, Sp = 2 }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;
        public float ScaledDensity { get; set; } = 1f;
    }

    public partial class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            _ => value,
        };
    }

    public static partial class Log
    {
        static int Write(char level, string tag, string msg) { Console.Error.WriteLine($"{level}/{tag}: {msg}"); return 0; }
        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);
    }
}
