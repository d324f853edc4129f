// Stand-in for the Android resource tables (aapt's output): ids from the app's Resource class, and the layouts, menus,
// strings, colours and manifest read from the app's own files under AppRoot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Host
{
    internal sealed class ResourceTable
    {
        public readonly string Root;
        public string Language;
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, XElement> files = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
        int next = 0x7f7f0000;

        static readonly (string name, int id)[] Framework =
            { ("android:message", 16908299), ("android:text1", 16908308), ("android:home", 16908332) };

        public ResourceTable(string root, Assembly app)
        {
            Root = root;
            foreach (var (name, id) in Framework) Add("Id", name, id);
            var resource = app?.GetTypes().Where(t => t.Name == "Resource" && t.GetNestedTypes().Length > 0)
                .OrderBy(t => t.FullName.Length).FirstOrDefault();
            if (resource == null) return;
            foreach (var kind in resource.GetNestedTypes())
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    Add(kind.Name, f.Name, (int)f.GetValue(null));
        }

        void Add(string kind, string name, int id)
        {
            if (!ids.TryGetValue(kind, out var map)) ids[kind] = map = new Dictionary<string, int>();
            map[name] = id;
            if (!names.TryGetValue(kind, out var back)) names[kind] = back = new Dictionary<int, string>();
            back[id] = name;
        }

        /// <summary>The name of an id of a kind (Id, Layout, String, Drawable ...), or null.</summary>
        public string Name(string kind, int id) => names.TryGetValue(kind, out var map) && map.TryGetValue(id, out var n) ? n : null;

        /// <summary>Id of a name; an @+id name the Resource class lacks gets a fresh id, as aapt would give it.</summary>
        public int Id(string kind, string name)
        {
            lock (ids)
            {
                if (ids.TryGetValue(kind, out var map) && map.TryGetValue(name, out int id)) return id;
                // An unknown Id name gets a fresh number on its first lookup, whether or not a
                // layout declares it with @+id, where aapt would reject an undeclared @id name at
                // build time.
                if (!kind.Equals("Id", StringComparison.OrdinalIgnoreCase)) throw new KeyNotFoundException($"no resource @{kind.ToLower()}/{name}");
                Add("Id", name, ++next);
                return next;
            }
        }

        /// <summary>"@+id/x", "@id/x", "@android:id/message", "@layout/x" ... → id.</summary>
        public int Ref(string value)
        {
            var m = Regex.Match(value, @"^@\+?(android:)?(\w+)/(.+)$");
            if (!m.Success) throw new FormatException("not a resource reference: " + value);
            return Id(m.Groups[2].Value, m.Groups[1].Success ? "android:" + m.Groups[3].Value : m.Groups[3].Value);
        }

        public XElement Xml(string folder, int id)
        {
            string name = Name(folder, id) ?? throw new KeyNotFoundException($"no {folder} resource with id {id}");
            lock (files)
            {
                if (files.TryGetValue(folder + "/" + name, out var xml)) return xml;
                var dir = Path.Combine(Root, "Resources", folder);
                var file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f =>
                    Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) : null;
                if (file == null) throw new FileNotFoundException($"Resources/{folder}/{name}.xml not found under {Root}");
                return files[folder + "/" + name] = XElement.Load(file);
            }
        }

        Dictionary<string, string> Values(string folder)
        {
            lock (values)
            {
                if (values.TryGetValue(folder, out var map)) return map;
                map = new Dictionary<string, string>();
                var dir = Path.Combine(Root, "Resources", folder);
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XElement.Load(file).Elements())
                            if (e.Attribute("name") != null)
                                map[e.Name.LocalName + "/" + e.Attribute("name").Value] = e.Name.LocalName == "string" ? Unescape(e.Value) : e.Value.Trim();
                return values[folder] = map;
            }
        }

        public string Value(string type, string name)
        {
            string key = type + "/" + name;
            // Only one qualifier folder, values-Language, is tried before values, unlike Android's
            // full matching of configuration qualifiers.
            if (Language != null && Values("values-" + Language).TryGetValue(key, out var v)) return v;
            if (Values("values").TryGetValue(key, out v)) return v;
            throw new KeyNotFoundException($"no <{type} name=\"{name}\"> in Resources/values*/ under {Root}");
        }

        public string String(int id) => Value("string", Name("String", id) ?? throw new KeyNotFoundException("no string resource with id " + id));

        /// <summary>A layout attribute's text: "@string/x" is looked up, anything else is taken as it is.</summary>
        public string Text(string value) =>
            value != null && value.StartsWith("@string/") ? Value("string", value.Substring(8)) : value;

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            else s = Regex.Replace(s, @"\s+", " ");
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
            }
            return sb.ToString();
        }

        /// <summary>Java's String.format for the forms strings.xml uses: %s %d %f %.2f %1$s %% %n.</summary>
        public static string Format(string format, object[] args)
        {
            int auto = 0;
            // Conversions other than s, d, f, x, X, n and %, such as %c, %b or %e, are left in the
            // text as written, where Java formats them.
            return Regex.Replace(format, @"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([sdfxXn%])", m =>
            {
                char conv = m.Groups[5].Value[0];
                if (conv == '%') return "%";
                if (conv == 'n') return "\n";
                int index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : auto++;
                // A missing argument becomes null, so %s prints "null" and %d, %f or %x print
                // zero, where Java throws MissingFormatArgumentException.
                object arg = index < args.Length ? args[index] : null;
                string text = conv == 'd' ? Convert.ToInt64(Plain(arg)).ToString(m.Groups[2].Value.Contains(",") ? "N0" : "D")
                    : conv == 'f' ? Convert.ToDouble(Plain(arg)).ToString("F" + (m.Groups[4].Success ? m.Groups[4].Value : "6"))
                    : conv == 'x' || conv == 'X' ? Convert.ToInt64(Plain(arg)).ToString(conv.ToString())
                    : arg?.ToString() ?? "null";
                int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
                return m.Groups[2].Value.Contains("-") ? text.PadRight(width) : text.PadLeft(width, m.Groups[2].Value.Contains("0") ? '0' : ' ');
            });
        }

        static object Plain(object arg) => arg is Java.Lang.Object o ? o.ToString() : arg;

        public XElement Manifest
        {
            get
            {
                var file = Path.Combine(Root, "Properties", "AndroidManifest.xml");
                if (!File.Exists(file)) throw new FileNotFoundException("Properties/AndroidManifest.xml not found under " + Root);
                return XElement.Load(file);
            }
        }
    }
}
