// Stand-in for android.widget's views: text views and buttons keep their text, error and checked state and raise
// TextChanged / Click / CheckedChange; the layouts hold their children; toasts are recorded on the device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Every change raises TextChanged, whether typed or set by code.</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text));
            }
        }

        public string Error { get; set; }
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; }
        public IMovementMethod MovementMethod { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetText(int resid) => Text = Resources.GetString(resid);
        public void SetTextColor(Color color) { }
        public virtual void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public virtual void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) { }

        internal override void Inflated(AttributeSet a)
        {
            base.Inflated(a);
            if (a["text"] != null) text = a.Text("text");
            if (a["hint"] != null) Hint = a.Text("hint");
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                if (value && parent is RadioGroup group)
                    foreach (var other in group.children.OfType<RadioButton>().Where(r => r != this)) other.Checked = false;
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>A tap: a radio button becomes checked, other buttons toggle; then the click listeners run.</summary>
        internal void Toggle()
        {
            Checked = this is RadioButton || !Checked;
            PerformClick();
        }

        internal override void Inflated(AttributeSet a)
        {
            base.Inflated(a);
            isChecked = a["checked"] == "true";
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    [Register("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/RadioButton", DoNotGenerateAcw = true)]
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/Switch", DoNotGenerateAcw = true)]
    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>What the view shows: a Bitmap, a Drawable, or a drawable resource name.</summary>
        public object Image { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Image = bm;
        public void SetImageDrawable(Drawable drawable) => Image = drawable;
        public void SetImageResource(int resId) => Image = Resources.GetDrawable(resId);
        public void SetScaleType(ScaleType scaleType) { }

        internal override void Inflated(AttributeSet a)
        {
            base.Inflated(a);
            Image = a["src"];
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType() { }
            public static ScaleType FitCenter { get; } = new ScaleType();
        }
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum Orientation { Horizontal = 0 }

    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }

    [Register("android/widget/RadioGroup", DoNotGenerateAcw = true)]
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        protected RadioGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/TableRow", DoNotGenerateAcw = true)]
    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        protected TableRow(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/AbsoluteLayout", DoNotGenerateAcw = true)]
    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        protected AbsoluteLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum ToastLength { Long = 1 }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }
        protected Toast(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show() => Host.Device.Current.Toast(text);
    }
}
