// Stand-in for android.graphics: Color (an ARGB value), Bitmap (a pixel buffer that compresses to real PNG), Paint,
// Typeface, and the drawables the app makes (resource drawables, shape drawables).
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        public Color(int argb) { this.argb = (uint)argb; }
        public Color(int r, int g, int b, int a = 255) { argb = (uint)(a << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255)); }

        public int ToArgb() => (int)argb;
        public static implicit operator int(Color c) => (int)c.argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color LightGray => new Color(unchecked((int)0xFFCCCCCC));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color White => new Color(-1);

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);

        /// <summary>#RRGGBB, #AARRGGBB or a colour name, as android.graphics.Color.parseColor.</summary>
        public static Color ParseColor(string colorString)
        {
            var s = colorString?.Trim() ?? "";
            if (s.StartsWith("#") && (s.Length == 7 || s.Length == 9) && uint.TryParse(s.Substring(1), NumberStyles.HexNumber, null, out uint v))
                return new Color((int)(s.Length == 7 ? v | 0xFF000000 : v));
            // Only these names are known here; Android's parseColor also accepts others such as
            // green, yellow, cyan and magenta.
            switch (s.ToLowerInvariant())
            {
                case "black": return Black;
                case "blue": return Blue;
                case "gray": case "grey": return Gray;
                case "lightgray": case "lightgrey": return LightGray;
                case "red": return Red;
                case "white": return White;
                case "transparent": return new Color(0);
            }
            throw new ArgumentException("Unknown color: " + colorString);
        }

        public override string ToString() => "#" + argb.ToString("X8");
    }

    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public class Bitmap : Java.Lang.Object
    {
        internal int[] Pixels = new int[0];

        internal Bitmap(int width, int height, int[] pixels) { Width = width; Height = height; Pixels = pixels; }
        protected Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Width { get; }
        public int Height { get; }

        /// <summary>
        /// There is no bounds check here: with a width of 4, GetPixel(5, 0) reads pixel (1, 1), and
        /// only an index past the whole buffer throws IndexOutOfRangeException; Android throws
        /// IllegalArgumentException for any x or y outside the bitmap.
        /// </summary>
        public int GetPixel(int x, int y) => Pixels[y * Width + x];

        /// <summary>
        /// The filter flag is ignored, and each target pixel copies the nearest source pixel toward
        /// the top left, so halving a 4-wide row samples source columns 0 and 2; Android with
        /// filter true blends neighbouring pixels.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var pixels = new int[dstWidth * dstHeight];
            for (int y = 0; y < dstHeight; y++)
                for (int x = 0; x < dstWidth; x++)
                    pixels[y * dstWidth + x] = src.GetPixel(x * src.Width / dstWidth, y * src.Height / dstHeight);
            return new Bitmap(dstWidth, dstHeight, pixels);
        }

        /// <summary>Writes the pixels as a PNG (8-bit RGBA); other formats are not made here.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (format != CompressFormat.Png) return false;
            var raw = new MemoryStream();
            for (int y = 0; y < Height; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < Width; x++)
                {
                    int p = Pixels[y * Width + x];
                    raw.Write(new[] { (byte)(p >> 16), (byte)(p >> 8), (byte)p, (byte)(p >> 24) }, 0, 4);
                }
            }
            var data = raw.ToArray();
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x9C);
            using (var d = new DeflateStream(z, CompressionMode.Compress, true)) d.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (var x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
            WriteBig(z, b << 16 | a);
            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var header = new MemoryStream();
            WriteBig(header, (uint)Width); WriteBig(header, (uint)Height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            Chunk(stream, "IHDR", header.ToArray());
            Chunk(stream, "IDAT", z.ToArray());
            Chunk(stream, "IEND", new byte[0]);
            return true;
        }

        static void WriteBig(Stream s, uint v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4);

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteBig(s, (uint)data.Length);
            var body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            s.Write(body, 0, body.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var x in body)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBig(s, ~crc);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        protected Paint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Color Color { get; set; }
    }

    [Register("android/graphics/Rect", DoNotGenerateAcw = true)]
    public class Rect : Java.Lang.Object
    {
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        protected Rect(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Left, Top, Right, Bottom;
    }

    public enum TypefaceStyle { Bold = 1 }

    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Bounds stays null until SetBounds runs; Android's getBounds never returns null and
        /// starts as an empty rect.
        /// </summary>
        public Rect Bounds { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
    }

    /// <summary>A drawable of the app's Resources/drawable, known by its name.</summary>
    sealed class ResourceDrawable : Drawable
    {
        public readonly string Name;
        public ResourceDrawable(string name) { Name = name; }
        public override string ToString() => Name;
    }

    [Register("android/graphics/drawable/ShapeDrawable", DoNotGenerateAcw = true)]
    public class ShapeDrawable : Drawable
    {
        /// <summary>
        /// The shape argument is dropped, so nothing of the oval is kept; Android's ShapeDrawable
        /// draws the shape with its paint.
        /// </summary>
        public ShapeDrawable(Shapes.Shape s) { }
        protected ShapeDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Paint Paint { get; } = new Paint();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    [Register("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
    public abstract class Shape : Java.Lang.Object
    {
        protected Shape() { }
        protected Shape(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/graphics/drawable/shapes/OvalShape", DoNotGenerateAcw = true)]
    public class OvalShape : Shape
    {
        public OvalShape() { }
        protected OvalShape(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
