// Stand-in for the small Android namespaces: Android.Manifest and Android.Resource (framework ids), Android.Net.Uri,
// Android.Icu.Util.Calendar, Android.Text (+ .Method, .Style), Android.Views.Animations, and one type for each Android
// namespace the code imports without using anything from it.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Message = 16908299;
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Parse only stores the text, so a null string gives a Uri whose ToString is null, unlike
        /// Android, where Uri.parse throws NullPointerException on null.
        /// </summary>
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Icu.Util
{
    [Register("android/icu/util/Calendar", DoNotGenerateAcw = true)]
    public class Calendar : Java.Lang.Object
    {
        protected Calendar() { }
        protected Calendar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Only the epoch milliseconds are kept, unlike Android's Calendar, which also has a time
        /// zone and date fields that follow TimeInMillis.
        /// </summary>
        public static Calendar Instance => new Calendar { TimeInMillis = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
        public long TimeInMillis { get; set; }
    }
}

namespace Android.Text
{
    public interface IEditable : Java.Lang.ICharSequence { }

    public interface ISpannable : Java.Lang.ICharSequence { }

    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    /// <summary>The text after a change; Text.ToString() gives it as a string.</summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = new Chars(text); }

        public IEnumerable<char> Text { get; }

        sealed class Chars : IEnumerable<char>
        {
            readonly string text;
            public Chars(string text) { this.text = text; }
            public IEnumerator<char> GetEnumerator() => text.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            public override string ToString() => text;
        }
    }

    /// <summary>Text; the character styles set on it are not kept.</summary>
    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;

        public SpannableString(string text) { this.text = text ?? ""; }
        protected SpannableString(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Length() => text.Length;
        public override string ToString() => text;
        public void SetSpan(Java.Lang.Object what, int start, int end, int flags) { }
    }

    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, ISpannable, IEditable
    {
        readonly string text;

        public SpannableStringBuilder(string text = "") { this.text = text ?? ""; }
        protected SpannableStringBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Length() => text.Length;
        public override string ToString() => text;
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }

    [Register("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        LinkMovementMethod() { }
        protected LinkMovementMethod(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
        protected CharacterStyle() { }
        protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : CharacterStyle
    {
        /// <summary>
        /// The color is dropped here, unlike Android, whose ForegroundColorSpan keeps it and paints
        /// the spanned text with it.
        /// </summary>
        public ForegroundColorSpan(Color color) { }
        protected ForegroundColorSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views.Animations
{
    [Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public class Animation : Java.Lang.Object
    {
        internal Animation() { }
        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// A missing id throws KeyNotFoundException here, unlike Android, which throws
        /// Resources.NotFoundException. A found id gives a bare Animation with none of the
        /// resource's settings.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) =>
            Host.Device.Current.Res.Table.Name("Animation", id) != null ? new Animation() : throw new KeyNotFoundException("no animation with id " + id);
    }
}

// Namespaces the code imports and uses nothing from; each holds one type so that the import resolves.
namespace Android.Animation { public static class ValueAnimator { } }
namespace Android.Bluetooth { public static class BluetoothAdapter { } }
namespace Android.Media { public static class MediaPlayer { } }
namespace Android.Net.Http { public static class SslError { } }
namespace Android.Provider { public static class MediaStore { } }
namespace Android.Support.Design.Internal { public static class BottomNavigationMenuView { } }
namespace Android.Support.V4.View { public static class ViewCompat { } }
namespace Android.Support.V7.Widget.Helper { public static class ItemTouchHelper { } }
