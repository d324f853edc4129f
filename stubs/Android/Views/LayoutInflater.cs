// Stand-in for android.view.LayoutInflater, MenuInflater and Window: layouts and menus are read from the app's
// Resources/layout and Resources/menu files; each element becomes a view of the class its tag names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }
        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var res = Host.Device.Current.Res.Table;
            var view = resource == Android.Resource.Layout.SimpleListItem1
                ? new Widget.TextView(context) { Id = res.Ref("@android:id/text1") }
                : Create(res.Xml("layout", resource), root, attachToRoot);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        View Create(XElement e, ViewGroup parent, bool attach)
        {
            var res = Host.Device.Current.Res.Table;
            var a = new AttributeSet(e, res);
            if (e.Name.LocalName == "include")
            {
                var included = Create(res.Xml("layout", res.Ref(a["layout"])), parent, attach);
                // Only the include's id and visibility carry over to the included root; Android
                // also applies the include's layout_ attributes.
                var over = new AttributeSet(new XElement(e.Name, e.Attributes().Where(x => x.Name.LocalName == "id" || x.Name.LocalName == "visibility")), res);
                if (over["id"] != null) included.Id = res.Ref(over["id"]);
                included.Inflated(over);
                return included;
            }
            // A merge with attachToRoot false adds its children to the given parent, where Android
            // throws an InflateException.
            var view = e.Name.LocalName == "merge" ? parent : Construct(ViewTypes.Find(e.Name.LocalName), a);
            if (a["id"] != null) view.Id = res.Ref(a["id"]);
            if (view != parent) view.Inflated(a);
            foreach (var child in e.Elements())
            {
                var group = view as ViewGroup ?? throw new InvalidOperationException($"<{e.Name.LocalName}> holds child views but is no ViewGroup");
                var c = Create(child, group, true);
                if (c != group) group.AddView(c);
            }
            return view;
        }

        View Construct(Type type, AttributeSet attrs)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            View view;
            // Android needs the (Context, AttributeSet) constructor; this stub falls back to a
            // (Context) one.
            var withAttrs = type.GetConstructor(all, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            var plain = type.GetConstructor(all, null, new[] { typeof(Context) }, null);
            try
            {
                view = withAttrs != null ? (View)withAttrs.Invoke(new object[] { context, attrs })
                    : plain != null ? (View)plain.Invoke(new object[] { context })
                    : throw new MissingMethodException(type.FullName + " has no (Context[, IAttributeSet]) constructor");
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
            view.Context = context;
            return view;
        }
    }

    /// <summary>Finds the view class for a layout tag: an Android widget name, a Java class name, or a C# class name.</summary>
    static class ViewTypes
    {
        static Dictionary<string, Type> index;
        static int assemblies;

        public static Type Find(string tag)
        {
            // Tags match without regard to case here, unlike Android, where class names in layouts
            // are case-sensitive.
            string t = tag.ToLowerInvariant();
            for (int pass = 0; pass < 2; pass++)
            {
                var map = Index(pass == 1);
                foreach (var name in t.Contains(".") ? new[] { t } : new[] { "android.widget." + t, "android.views." + t, "android.webkit." + t })
                    if (map.TryGetValue(name, out var type)) return type;
            }
            throw new TypeLoadException($"no view class for layout tag <{tag}>");
        }

        static Dictionary<string, Type> Index(bool refresh)
        {
            lock (typeof(ViewTypes))
            {
                var all = AppDomain.CurrentDomain.GetAssemblies();
                if (index != null && (!refresh || all.Length == assemblies)) return index;
                var map = new Dictionary<string, Type>();
                foreach (var asm in all)
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    foreach (var type in types.Where(x => typeof(View).IsAssignableFrom(x) && !x.IsAbstract))
                    {
                        map[type.FullName.Replace('+', '.').ToLowerInvariant()] = type;
                        var register = type.GetCustomAttributesData().FirstOrDefault(d => d.AttributeType.Name == "RegisterAttribute");
                        if (register != null && register.ConstructorArguments.Count > 0)
                            map[((string)register.ConstructorArguments[0].Value).Replace('/', '.').Replace('$', '.').ToLowerInvariant()] = type;
                    }
                }
                assemblies = all.Length;
                return index = map;
            }
        }
    }

    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater() { }
        protected MenuInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void Inflate(int menuRes, IMenu menu)
        {
            var res = Host.Device.Current.Res.Table;
            // Items in submenus land flat in the top menu, and only id, title and visible are
            // read; Android builds submenus and reads the other item attributes.
            foreach (var item in res.Xml("menu", menuRes).Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var a = new AttributeSet(item, res);
                ((Menu)menu).Add(new MenuItem(a["id"] == null ? 0 : res.Ref(a["id"]), a.Text("title")) { Visible = a["visible"] != "false" });
            }
        }
    }

    public interface IMenu : IJavaObject { }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();
        public void Add(MenuItem item) => Items.Add(item);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title;
        public bool Visible = true;
    }

    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public class MotionEvent : Java.Lang.Object
    {
        protected MotionEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustPan = 32 }

    public enum WindowFeatures { NoTitle = 1, Progress = 2 }

    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        internal readonly DecorView Decor;

        internal Window(Context context) { Decor = new DecorView(context); }
        protected Window(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Always returns true and changes nothing.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
        /// <summary>
        /// The mode is ignored.
        /// </summary>
        public virtual void SetSoftInputMode(SoftInput mode) { }

        internal sealed class DecorView : ViewGroup
        {
            public DecorView(Context context) : base(context) { }
        }
    }
}
