// Stand-in for android.util: layout attribute sets, the log (written to stderr), display metrics and unit conversion.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }

    /// <summary>The attributes of one layout element, by local name (android:text, app:menu ...).</summary>
    sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        readonly Host.ResourceTable res;

        public AttributeSet(XElement element, Host.ResourceTable res) { this.element = element; this.res = res; }

        public string this[string name] => element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        public string Text(string name) => res.Text(this[name]);
        public int Ref(string name) => this[name] == null ? 0 : res.Ref(this[name]);
    }

    public static class Log
    {
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);

        static int Write(string level, string tag, string msg)
        {
            // Lines go to standard error and 0 is returned, whereas Android's Log writes to logcat
            // and returns the number of bytes written.
            Console.Error.WriteLine($"{level}/{tag}: {msg}");
            return 0;
        }
    }

    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetrics() { }
        protected DisplayMetrics(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// These are fixed at 1080 by 1920 pixels at density 3, unlike Android, where the metrics
        /// come from the display.
        /// </summary>
        public int WidthPixels { get; } = 1080;
        public int HeightPixels { get; } = 1920;
        public float Density { get; } = 3f;
    }

    public enum ComplexUnitType { Dip = 1 }

    [Register("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        protected TypedValue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }

    [Register("android/util/Size", DoNotGenerateAcw = true)]
    public class Size : Java.Lang.Object
    {
        protected Size(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
