// Stand-in for Android.Graphics and Android.Graphics.Drawables: colours are real ARGB values,
// bitmaps are decoded and encoded through SkiaSharp, drawing does nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b, int a) { argb = (a & 0xFF) << 24 | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF); }
        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public static implicit operator int(Color c) => c.argb;
        public override bool Equals(object o) => o is Color c && c.argb == argb;
        public override int GetHashCode() => argb;
        public override string ToString() => $"Color [A={A}, R={R}, G={G}, B={B}]";

        static readonly Dictionary<string, int> Names = new Dictionary<string, int>
        {
            ["black"] = unchecked((int)0xFF000000), ["darkgray"] = unchecked((int)0xFF444444), ["gray"] = unchecked((int)0xFF888888),
            ["lightgray"] = unchecked((int)0xFFCCCCCC), ["white"] = -1, ["red"] = unchecked((int)0xFFFF0000), ["green"] = unchecked((int)0xFF00FF00),
            ["blue"] = unchecked((int)0xFF0000FF), ["yellow"] = unchecked((int)0xFFFFFF00), ["cyan"] = unchecked((int)0xFF00FFFF),
            ["magenta"] = unchecked((int)0xFFFF00FF), ["aqua"] = unchecked((int)0xFF00FFFF), ["fuchsia"] = unchecked((int)0xFFFF00FF),
            ["darkgrey"] = unchecked((int)0xFF444444), ["grey"] = unchecked((int)0xFF888888), ["lightgrey"] = unchecked((int)0xFFCCCCCC),
            ["lime"] = unchecked((int)0xFF00FF00), ["maroon"] = unchecked((int)0xFF800000), ["navy"] = unchecked((int)0xFF000080),
            ["olive"] = unchecked((int)0xFF808000), ["purple"] = unchecked((int)0xFF800080), ["silver"] = unchecked((int)0xFFC0C0C0),
            ["teal"] = unchecked((int)0xFF008080),
        };

        // "#RRGGBB", "#AARRGGBB" or one of Android's colour names; anything else is an error.
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return new Color(unchecked((int)(colorString.Length == 7 ? v | 0xFF000000 : v)));
            if (colorString != null && Names.TryGetValue(colorString.ToLowerInvariant(), out int named)) return new Color(named);
            throw new ArgumentException("Unknown color");
        }

        public static Color Transparent => new Color(0);
    }

    public partial class Bitmap : Java.Lang.Object
    {
        // The pixels, as ARGB_8888 holds them; Compress encodes them in the format asked.
        readonly SKBitmap pixels;
        internal Bitmap(SKBitmap pixels) { this.pixels = pixels; }
        public int Width => pixels.Width;
        public int Height => pixels.Height;
        public bool Compress(CompressFormat format, int quality, Stream stream) => pixels.Encode(stream, format.Format, quality);
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src.pixels.Resize(new SKImageInfo(dstWidth, dstHeight, SKColorType.Rgba8888, SKAlphaType.Premul), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal SKEncodedImageFormat Format;
            public static CompressFormat Jpeg { get; } = new CompressFormat { Format = SKEncodedImageFormat.Jpeg };
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => data == null ? null : DecodeStream(new MemoryStream(data, offset, length));
        /// <summary>The image decoded into ARGB_8888 pixels, as Android's default config; null when the bytes are no image.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            using var codec = SKCodec.Create(stream);
            var pixels = codec == null ? null : SKBitmap.Decode(codec, new SKImageInfo(codec.Info.Width, codec.Info.Height, SKColorType.Rgba8888, SKAlphaType.Premul));
            return pixels == null ? null : new Bitmap(pixels);
        }
    }

    public partial class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1 }

    public partial class Paint : Java.Lang.Object
    {
        public Paint(PaintFlags flags) { }
        public Color Color { get; set; }
        public float TextSize { get; set; } = 12;
        public Align TextAlign { get; set; }

        public sealed class Align : Java.Lang.Object
        {
            public static Align Center { get; } = new Align();
        }
    }

    public partial class Canvas : Java.Lang.Object
    {
        public void DrawText(string text, float x, float y, Paint paint) { }
    }

    public partial class ColorFilter : Java.Lang.Object { }

    public enum Format { Translucent = -3 }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable
    {
        public Rect Bounds { get; set; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public virtual int Opacity => (int)Format.Translucent;
        public virtual void Draw(Canvas canvas) { }
        public virtual void SetAlpha(int alpha) { }
        public virtual void SetColorFilter(ColorFilter colorFilter) { }
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public enum ShapeType { Rectangle = 0 }

    public partial class GradientDrawable : Drawable
    {
        public void SetColor(int argb) { }
        public void SetStroke(int width, int color) { }
        public void SetCornerRadius(float radius) { }
        public void SetShape(ShapeType shape) { }
    }
}
