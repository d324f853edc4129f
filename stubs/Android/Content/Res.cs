// Stand-in for android.content.res and android.content.pm: resources (strings in the chosen language, colours,
// drawables), assets from the app's Assets folder, and package info from Properties/AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        internal readonly Host.ResourceTable Table;

        internal Resources(Host.ResourceTable table) { Table = table; }
        protected Resources(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Configuration Configuration { get; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => Table.String(id);
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => Host.ResourceTable.Format(GetString(id), formatArgs);
        public Color GetColor(int id) => Color.ParseColor(Table.Value("color", Table.Name("Color", id)));
        /// <summary>
        /// An unknown id throws KeyNotFoundException here, not Android's
        /// Resources.NotFoundException, and the drawable carries only the resource name, with no
        /// image.
        /// </summary>
        public Drawable GetDrawable(int id) => new ResourceDrawable(Table.Name("Drawable", id) ?? Table.Name("Mipmap", id) ?? throw new KeyNotFoundException("no drawable with id " + id));

        /// <summary>The locale's language picks Resources/values-&lt;language&gt;/ for strings from now on.</summary>
        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            string language = config.Locale?.ToString();
            Table.Language = string.IsNullOrEmpty(language) ? null : language.Split('_', '-')[0];
        }
    }

    [Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }
        protected Configuration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Java.Util.Locale Locale { get; set; }
    }

    [Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public class AssetManager : Java.Lang.Object
    {
        readonly string folder;

        internal AssetManager(string folder) { this.folder = folder; }
        protected AssetManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Stream Open(string fileName) => File.OpenRead(Path.Combine(folder, fileName));
    }

    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        protected ColorStateList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Portrait = 1, Nosensor = 5 }

    [Flags]
    public enum PackageInfoFlags { Signatures = 64 }

    [Register("android/content/pm/Signature", DoNotGenerateAcw = true)]
    public class Signature : Java.Lang.Object
    {
        public Signature(string text) { Text = text; }
        protected Signature(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text { get; }
        public override string ToString() => Text;
    }

    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public PackageInfo() { }
        protected PackageInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int VersionCode { get; set; }
        public string VersionName { get; set; }
        public IList<Signature> Signatures { get; set; }
    }

    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager() { }
        protected PackageManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The installed app's package: version code and name from Properties/AndroidManifest.xml.</summary>
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Host.Device.Current.Res.Table.Manifest;
            if (manifest.Attribute("package")?.Value != packageName) throw new NameNotFoundException(packageName);
            string Attr(string name) => manifest.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
            return new PackageInfo
            {
                VersionCode = int.TryParse(Attr("versionCode"), out int code) ? code : 0,
                VersionName = Attr("versionName"),
                Signatures = (flags & PackageInfoFlags.Signatures) != 0 ? new List<Signature> { new Signature(packageName) } : null
            };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
