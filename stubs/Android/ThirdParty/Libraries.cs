// Stand-in for the third-party Android libraries the app names: Plugin.Settings (values kept in a JSON file in the
// device's data folder), CreditCardValidator (Luhn check and brand by number prefix), Firebase Analytics (events
// not kept), and the views of ShowcaseView, Com.Tubb.Smrv, AT.Markushi.UI and Com.Lid.Lib.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static FileSettings current;

        /// <summary>The settings of the running device, in DataDir/settings.json.</summary>
        public static Abstractions.ISettings Current
        {
            get
            {
                var file = Path.Combine(Android.Host.Device.Current.DataDir, "settings.json");
                var s = current;
                if (s == null || s.File != file) current = s = new FileSettings(file);
                return s;
            }
        }

        sealed class FileSettings : Abstractions.ISettings
        {
            public readonly string File;
            readonly JObject values;

            public FileSettings(string file)
            {
                File = file;
                values = System.IO.File.Exists(file) ? JObject.Parse(System.IO.File.ReadAllText(file)) : new JObject();
            }

            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                lock (values) return values.TryGetValue(key, out var v) ? v.ToObject<T>() : defaultValue;
            }

            /// <summary>A null value removes the key.</summary>
            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (values)
                {
                    if (value == null) values.Remove(key);
                    else values[key] = JToken.FromObject(value);
                    System.IO.File.WriteAllText(File, values.ToString());
                }
                return true;
            }
        }
    }
}

namespace CreditCardValidator
{
    public enum CardIssuer { Unknown = 0, AmericanExpress = 1, MasterCard = 2, Visa = 3, Discover, JCB, DinersClub, UnionPay, Maestro }

    public class CreditCardDetector
    {
        // Issuer, number prefixes (a range a-b of the leading digits), valid lengths; the first match wins.
        static readonly (CardIssuer issuer, string[] prefixes, int[] lengths)[] Rules =
        {
            (CardIssuer.AmericanExpress, new[] { "34", "37" }, new[] { 15 }),
            (CardIssuer.DinersClub, new[] { "300-305", "36", "38" }, new[] { 14 }),
            (CardIssuer.JCB, new[] { "3528-3589" }, new[] { 16 }),
            (CardIssuer.Visa, new[] { "4" }, new[] { 13, 16, 19 }),
            (CardIssuer.MasterCard, new[] { "51-55", "2221-2720" }, new[] { 16 }),
            (CardIssuer.Discover, new[] { "6011", "644-649", "65" }, new[] { 16 }),
            (CardIssuer.UnionPay, new[] { "62" }, new[] { 16, 17, 18, 19 }),
            (CardIssuer.Maestro, new[] { "50", "56-58", "6" }, new[] { 12, 13, 14, 15, 16, 17, 18, 19 }),
        };

        readonly string number;

        public CreditCardDetector(string cardNumber)
        {
            number = new string((cardNumber ?? "").Where(c => c != ' ' && c != '-').ToArray());
        }

        public CardIssuer Brand => Rule.issuer;

        (CardIssuer issuer, string[] prefixes, int[] lengths) Rule =>
            number.All(char.IsDigit) ? Rules.FirstOrDefault(r => r.prefixes.Any(Matches)) : default;

        bool Matches(string prefix)
        {
            var range = prefix.Split('-');
            int digits = range[0].Length;
            if (number.Length < digits) return false;
            int lead = int.Parse(number.Substring(0, digits));
            return lead >= int.Parse(range[0]) && lead <= int.Parse(range[range.Length - 1]);
        }

        /// <summary>A known brand, a length that brand uses, and a correct Luhn check digit.</summary>
        public bool IsValid()
        {
            var rule = Rule;
            if (rule.issuer == CardIssuer.Unknown || !rule.lengths.Contains(number.Length)) return false;
            int sum = 0;
            for (int i = 0; i < number.Length; i++)
            {
                int d = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1) d = d * 2 > 9 ? d * 2 - 9 : d * 2;
                sum += d;
            }
            return sum % 10 == 0;
        }
    }
}

namespace Firebase.Analytics
{
    [Register("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static FirebaseAnalytics instance;
        static Android.Host.Device device;

        FirebaseAnalytics() { }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            lock (typeof(FirebaseAnalytics))
            {
                // A fresh instance is made whenever the current device changes, while the Firebase
                // SDK keeps one instance for the whole process.
                if (instance == null || device != Android.Host.Device.Current)
                {
                    instance = new FirebaseAnalytics();
                    device = Android.Host.Device.Current;
                }
                return instance;
            }
        }

        public void LogEvent(string name, Bundle parameters) { }

        public static class Event
        {
            public const string SelectContent = "select_content";
        }

        public static class Param
        {
            public const string ContentType = "content_type";
            public const string ItemId = "item_id";
            public const string ItemName = "item_name";
        }
    }
}

namespace Com.Github.Amlcurran.Showcaseview.Targets
{
    public interface ITarget : IJavaObject { }

    [Register("com/github/amlcurran/showcaseview/targets/ViewTarget", DoNotGenerateAcw = true)]
    public class ViewTarget : Java.Lang.Object, ITarget
    {
        /// <summary>
        /// Both arguments are ignored, while the library looks up the view with this id in the
        /// activity to place the highlight.
        /// </summary>
        public ViewTarget(int viewId, Activity activity) { }
        protected ViewTarget(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.Github.Amlcurran.Showcaseview
{
    public interface IOnShowcaseEventListener : IJavaObject
    {
        void OnShowcaseViewDidHide(ShowcaseView p0);
        void OnShowcaseViewHide(ShowcaseView p0);
        void OnShowcaseViewShow(ShowcaseView p0);
    }

    /// <summary>A tour overlay over the activity's content: a title and a text about one target view.</summary>
    [Register("com/github/amlcurran/showcaseview/ShowcaseView", DoNotGenerateAcw = true)]
    public class ShowcaseView : RelativeLayout
    {
        internal IOnShowcaseEventListener listener;
        readonly Activity activity;

        internal ShowcaseView(Activity activity) : base(activity) { this.activity = activity; }
        protected ShowcaseView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsShown => parent != null && Visibility == ViewStates.Visible;

        public void Show()
        {
            if (parent == null) activity.Window.Decor.AddView(this);
            Visibility = ViewStates.Visible;
            listener?.OnShowcaseViewShow(this);
        }

        public void Hide()
        {
            listener?.OnShowcaseViewHide(this);
            parent?.RemoveView(this);
            listener?.OnShowcaseViewDidHide(this);
        }

        /// <summary>
        /// This does nothing, while the library hides the overlay's button.
        /// </summary>
        public void HideButton() { }
        /// <summary>
        /// The theme is ignored, while the library applies it to the overlay.
        /// </summary>
        public void SetStyle(int theme) { }

        [Register("com/github/amlcurran/showcaseview/ShowcaseView$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly ShowcaseView view;
            readonly TextView title, text;

            public Builder(Activity activity)
            {
                view = new ShowcaseView(activity);
                view.AddView(title = new TextView(activity));
                view.AddView(text = new TextView(activity));
            }

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public Builder SetContentTitle(int resId) { title.SetText(resId); return this; }
            public Builder SetContentText(int resId) { text.SetText(resId); return this; }
            /// <summary>
            /// The target is dropped, so nothing is highlighted, while the library points the
            /// showcase at the target's view.
            /// </summary>
            public Builder SetTarget(Targets.ITarget target) => this;
            public Builder SetShowcaseEventListener(IOnShowcaseEventListener l) { view.listener = l; return this; }
            /// <summary>
            /// Any click on the overlay hides it, while the library hides it only on touches
            /// outside the showcased area.
            /// </summary>
            public Builder HideOnTouchOutside() { view.Clickable = true; view.Click += (s, e) => view.Hide(); return this; }

            /// <summary>Builds the overlay and shows it over the activity.</summary>
            public ShowcaseView Build()
            {
                view.Show();
                return view;
            }
        }
    }
}

namespace Com.Tubb.Smrv
{
    [Register("com/tubb/smrv/SwipeMenuRecyclerView", DoNotGenerateAcw = true)]
    public class SwipeMenuRecyclerView : Android.Support.V7.Widget.RecyclerView
    {
        public SwipeMenuRecyclerView(Context context) : base(context) { }
        protected SwipeMenuRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/tubb/smrv/SwipeHorizontalMenuLayout", DoNotGenerateAcw = true)]
    public class SwipeHorizontalMenuLayout : FrameLayout
    {
        public SwipeHorizontalMenuLayout(Context context) : base(context) { }
        protected SwipeHorizontalMenuLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsMenuOpen { get; private set; }
        public void SmoothCloseEndMenu() => IsMenuOpen = false;
    }
}

namespace AT.Markushi.UI
{
    [Register("at/markushi/ui/CircleButton", DoNotGenerateAcw = true)]
    public class CircleButton : ImageView
    {
        public CircleButton(Context context) : base(context) { }
        protected CircleButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The color is ignored, while the library paints the circle in it.
        /// </summary>
        public void SetColor(int color) { }
    }
}

namespace Com.Lid.Lib
{
    [Register("com/lid/lib/LabelImageView", DoNotGenerateAcw = true)]
    public class LabelImageView : ImageView
    {
        public LabelImageView(Context context) : base(context) { }
        protected LabelImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
