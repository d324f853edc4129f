// Stand-in for the V7 AppCompat library: AppCompatActivity with its support action bar over a Toolbar, the AppCompat
// AlertDialog and its Builder, and the AppCompat widgets the bindings subclass.
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using V7Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Android.Support.V7.App
{
    [Register("android/support/v7/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }

        /// <summary>The toolbar becomes the action bar: it shows the title, and its navigation button is Up.</summary>
        public void SetSupportActionBar(V7Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar();
            if (toolbar != null) toolbar.activity = this;
        }
    }

    [Register("android/support/v7/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }
        protected ActionBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HomeAsUp { get; private set; }
        /// <summary>
        /// Only the flag is stored, while AppCompat also shows the Up arrow on the bar.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
    }

    [Register("android/support/v7/app/AppCompatDialog", DoNotGenerateAcw = true)]
    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        protected AppCompatDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/support/v7/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : AppCompatDialog
    {
        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("android/support/v7/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                this.context = context;
                dialog = new AlertDialog(context);
            }

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            string Text(int id) => context.Resources.GetString(id);

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.RemoveAll(b => b.Item1 == which);
                dialog.Buttons.Add(Tuple.Create(which, text, handler));
                return this;
            }

            public virtual Builder SetTitle(int titleId) { dialog.title = Text(titleId); return this; }
            public virtual Builder SetTitle(string title) { dialog.title = title; return this; }
            public virtual Builder SetMessage(int messageId) { dialog.message = Text(messageId); return this; }
            public virtual Builder SetMessage(string message) { dialog.message = message; return this; }
            public virtual Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-1, Text(textId), handler);
            public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public virtual Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-2, Text(textId), handler);
            public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);
            public virtual Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-3, text, handler);

            public virtual Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.itemHandler = handler;
                return this;
            }

            /// <summary>The dialog's view holds its message in a TextView with id android:id/message.</summary>
            public virtual AlertDialog Create()
            {
                var body = new LinearLayout(context);
                // The message view is added even when no message was set, and then shows an empty
                // string, while AppCompat hides the message view in that case.
                body.AddView(new TextView(context) { Id = Android.Resource.Id.Message, Text = dialog.message ?? "" });
                foreach (var item in dialog.Items) body.AddView(new TextView(context) { Text = item });
                dialog.SetContentView(body);
                return dialog;
            }

            public virtual AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    [Register("android/support/v7/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        internal App.AppCompatActivity activity;

        public Toolbar(Context context) : base(context) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable NavigationIcon { get; set; }
        public virtual void SetNavigationIcon(int resId) => NavigationIcon = Resources.GetDrawable(resId);

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        /// <summary>A tap on the navigation button: its listeners, else Up (android:id/home) for the action bar's activity.</summary>
        internal void ClickNavigation()
        {
            if (NavigationClick != null) NavigationClick(this, new NavigationClickEventArgs());
            else if (activity?.SupportActionBar?.HomeAsUp == true) activity.OnOptionsItemSelected(new Views.MenuItem(Android.Resource.Id.Home, "Up"));
        }

        public class NavigationClickEventArgs : EventArgs { }
    }

    [Register("android/support/v7/widget/AppCompatButton", DoNotGenerateAcw = true)]
    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/support/v7/widget/AppCompatEditText", DoNotGenerateAcw = true)]
    public class AppCompatEditText : EditText
    {
        /// <summary>
        /// Only the JNI-handle constructor exists here, while AppCompat also offers constructors
        /// that take a Context.
        /// </summary>
        protected AppCompatEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
