// Stand-in for the device's screen and touch input: the screen as text (activity, visible views with id, kind, text
// and error, list items, the open dialog and its buttons, new toasts) and the commands a user gives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ProlificInteractive.MaterialCalendarViewLib;
using ZXing;

namespace Android.Host
{
    /// <summary>A command the screen cannot carry out (no such view, nothing to press ...).</summary>
    public class DeviceException : Exception
    {
        public DeviceException(string message) : base(message) { }
    }

    /// <summary>The app threw on the UI thread (on a phone it would have stopped) while a command ran.</summary>
    public class AppCrashException : Exception
    {
        public AppCrashException(Exception crash, string screen) : base(crash.GetType().Name + ": " + crash.Message + "\n" + screen, crash) { }
    }

    public sealed partial class Device
    {
        int toastsSeen, intentsSeen, crashesSeen, notificationsSeen;
        static readonly ConditionalWeakTable<Bitmap, string> codes = new ConditionalWeakTable<Bitmap, string>();

        public const string Commands = "type ID TEXT | click ID | item ID N | select ID N | check ID | date ID YYYY-MM-DD | menu ID | nav ID | dialog BUTTON | back | scroll ID | wait | quit   (ID#K: the K-th view with that id)";

        /// <summary>Runs one command on the UI thread, waits until the app is idle, and returns the screen.</summary>
        public string Do(string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Screen();
            int crashes;
            lock (Crashes) crashes = Crashes.Count;
            string Arg(int i) => parts.Length > i ? parts[i] : throw new DeviceException("usage: " + Commands);
            int N(int i) => int.TryParse(Arg(i), out int n) ? n : throw new DeviceException("not a number: " + Arg(i));
            switch (parts[0].ToLowerInvariant())
            {
                case "type": Act(() => Type(Find<TextView>(Arg(1)), parts.Length > 2 ? parts[2] : "")); break;
                case "click": Act(() => Click(Find<View>(Arg(1)))); break;
                case "item": Act(() => Item(Find<View>(Arg(1)), N(2))); break;
                case "select": Act(() => Select(Find<View>(Arg(1)), N(2))); break;
                case "check": Act(() => Find<CompoundButton>(Arg(1)).Toggle()); break;
                case "date":
                    var day = DateTime.ParseExact(Arg(2), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    if (Act(() => Find<MaterialCalendarView>(Arg(1)).TurnTo(day))) WaitIdle();
                    Act(() => Find<MaterialCalendarView>(Arg(1)).Tap(day));
                    break;
                case "menu": Act(() => Menu(Arg(1))); break;
                case "nav": Act(() => Nav(Arg(1))); break;
                case "dialog": Act(() => Press(Arg(1))); break;
                case "back": Act(Back); break;
                case "scroll": Act(() => Find<RecyclerView>(Arg(1)).ScrollToEnd()); break;
                case "wait": break;
                default: throw new DeviceException("unknown command; commands: " + Commands);
            }
            WaitIdle();
            var screen = Screen();
            lock (Crashes)
                if (Crashes.Count > crashes) throw new AppCrashException(Crashes[crashes], screen);
            return screen;
        }

        T Act<T>(Func<T> action)
        {
            try { return Run(action); }
            catch (InvalidOperationException e) when (e.InnerException is DeviceException d) { throw d; }
            catch (InvalidOperationException e) when (e.InnerException != null) { Crash(e.InnerException); return default; }
        }

        void Act(Action action) => Act(() => { action(); return 0; });

        // ---- finding views ----

        IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            if (v is ViewGroup g)
                foreach (var c in g.children.ToList())
                    foreach (var x in Visible(c)) yield return x;
        }

        IEnumerable<View> Roots()
        {
            var dialog = OpenDialog;
            if (dialog != null) return new View[] { dialog.Window.Decor };
            var a = CurrentActivity;
            return a == null ? new View[0] : new View[] { a.Window.Decor };
        }

        string IdName(int id) => id == -1 ? null : Res.Table.Name("Id", id)?.Replace("android:", "android:id/");

        /// <summary>The visible view with that id name ("name#k" for the k-th one), in the open dialog if any.</summary>
        public T Find<T>(string id) where T : View => Run(() =>
        {
            var parts = id.Split('#');
            int k = parts.Length > 1 ? int.Parse(parts[1]) : 0;
            var view = Roots().SelectMany(Visible).Where(v => IdName(v.Id) == parts[0]).Skip(k).FirstOrDefault()
                ?? throw new DeviceException($"no visible view '{id}' on the screen");
            return view as T ?? throw new DeviceException($"'{id}' is a {view.GetType().Name}, not a {typeof(T).Name}");
        });

        // ---- acting ----

        static void Type(TextView view, string text)
        {
            if (!view.Enabled) throw new DeviceException("the field is disabled");
            view.RequestFocus();
            view.Error = null;
            view.Text = "";
            foreach (var c in text) view.Text += c;
        }

        static void Click(View view)
        {
            if (view is Support.V7.Widget.Toolbar toolbar) toolbar.ClickNavigation();
            else if (view is CompoundButton button && button.Enabled) button.Toggle();
            else if (view is TabLayout) throw new DeviceException("use: select TABLAYOUT N");
            else if (!view.PerformClick()) throw new DeviceException(view.Enabled ? "nothing listens to a tap on it" : "it is disabled");
        }

        static void Item(View list, int n)
        {
            int count = (list as ViewGroup)?.ChildCount ?? 0;
            if (n < 0 || n >= count) throw new DeviceException($"no item {n} (it has {count})");
            if (list is AdapterView adapterView) { adapterView.ClickItem(n); return; }
            var target = Clickable(((ViewGroup)list).children[n]) ?? throw new DeviceException("nothing in the item listens to a tap");
            target.PerformClick();
        }

        static View Clickable(View v) =>
            v.Visibility != ViewStates.Visible ? null
            : v.HasOnClickListeners && v.Enabled ? v
            : (v as ViewGroup)?.children.ToList().Select(Clickable).FirstOrDefault(c => c != null);

        static void Select(View view, int n)
        {
            if (view is TabLayout tabs)
            {
                if (n < 0 || n >= tabs.tabs.Count) throw new DeviceException("no tab " + n);
                tabs.Select(tabs.tabs[n]);
            }
            else if (view is Spinner spinner)
            {
                if (n < 0 || n >= spinner.ChildCount) throw new DeviceException($"no item {n} (it has {spinner.ChildCount})");
                spinner.SetSelection(n);
            }
            else throw new DeviceException("select works on a Spinner or a TabLayout");
        }

        void Menu(string id)
        {
            var a = CurrentActivity ?? throw new DeviceException("no activity");
            var item = (a.optionsMenu as Views.Menu)?.Items.FirstOrDefault(i => i.Visible && IdName(i.ItemId) == id)
                ?? throw new DeviceException($"no menu item '{id}'");
            a.OnOptionsItemSelected(item);
        }

        void Nav(string id)
        {
            var nav = Roots().SelectMany(Visible).OfType<NavigationView>().FirstOrDefault() ?? throw new DeviceException("no navigation view");
            var item = nav.Menu.Items.FirstOrDefault(i => i.Visible && IdName(i.ItemId) == id) ?? throw new DeviceException($"no navigation item '{id}'");
            nav.Select(item);
        }

        void Press(string button)
        {
            var dialog = OpenDialog ?? throw new DeviceException("no dialog is open");
            int item = Array.FindIndex(dialog.Items, i => string.Equals(i, button, StringComparison.OrdinalIgnoreCase));
            var which = button.ToLowerInvariant() == "positive" ? -1 : button.ToLowerInvariant() == "negative" ? -2 : button.ToLowerInvariant() == "neutral" ? -3
                : dialog.Buttons.FirstOrDefault(b => string.Equals(b.Item2, button, StringComparison.OrdinalIgnoreCase))?.Item1 ?? item;
            if (which < 0 ? dialog.Buttons.All(b => b.Item1 != which) : which >= dialog.Items.Length)
                throw new DeviceException($"the dialog has no button or item '{button}'");
            dialog.Press(which);
        }

        void Back()
        {
            var dialog = OpenDialog;
            if (dialog != null) { if (dialog.cancelable) dialog.Cancel(); }
            else CurrentActivity?.OnBackPressed();
        }

        // ---- the screen as text ----

        public string Screen() => Run(() =>
        {
            var sb = new StringBuilder();
            var a = CurrentActivity;
            if (a == null) sb.AppendLine("== (no activity: the app is closed)");
            else
            {
                sb.AppendLine($"== {a.GetType().Name} \"{a.Title}\"");
                Dump(sb, a.Window.Decor, 0);
                var items = (a.optionsMenu as Views.Menu)?.Items.Where(i => i.Visible).ToList();
                if (items?.Count > 0) sb.AppendLine("-- menu: " + string.Join("  ", items.Select(i => $"{IdName(i.ItemId)} \"{i.Title}\"")));
            }
            List<Dialog> dialogs;
            lock (Dialogs) dialogs = Dialogs.ToList();
            foreach (var d in dialogs)
            {
                if (d is ProgressDialog) { sb.AppendLine($"-- progress \"{d.message}\""); continue; }
                sb.AppendLine($"-- dialog \"{d.title}\"");
                Dump(sb, d.Window.Decor, 1);
                if (d.Buttons.Count > 0) sb.AppendLine("   " + string.Join(" ", d.Buttons.OrderBy(b => b.Item1).Select(b => $"[{b.Item2}]")));
            }
            lock (Toasts) { foreach (var t in Toasts.Skip(toastsSeen)) sb.AppendLine($"-- toast \"{Escape(t)}\""); toastsSeen = Toasts.Count; }
            lock (ExternalIntents) { foreach (var i in ExternalIntents.Skip(intentsSeen)) sb.AppendLine($"-- outside the app: {i.Target ?? i}"); intentsSeen = ExternalIntents.Count; }
            lock (Notifications) { foreach (var n in Notifications.Skip(notificationsSeen)) sb.AppendLine($"-- notification \"{Escape(n.Title)}\": {Escape(n.Text)}"); notificationsSeen = Notifications.Count; }
            lock (Crashes) { foreach (var c in Crashes.Skip(crashesSeen)) sb.AppendLine($"!! crash {c.GetType().Name}: {c.Message}"); crashesSeen = Crashes.Count; }
            return sb.ToString();
        });

        void Dump(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var line = Describe(v);
            if (line != null) sb.Append(' ', depth * 2).AppendLine(line);
            int inner = line != null ? depth + 1 : depth;
            if (!(v is ViewGroup g) || v is Spinner) return;
            var children = g.children.ToList();
            bool list = v is AdapterView || v is RecyclerView;
            for (int i = 0; i < children.Count; i++)
            {
                if (list) sb.Append(' ', inner * 2).AppendLine($"[{i}]");
                Dump(sb, children[i], list ? inner + 1 : inner);
            }
        }

        static string Escape(string s) => s?.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"");

        string Describe(View v)
        {
            string id = IdName(v.Id), kind = v.GetType().Name, detail = null;
            switch (v)
            {
                case Spinner s:
                    var selected = s.SelectedItemPosition >= 0 && s.SelectedItemPosition < s.ChildCount ? s.children[s.SelectedItemPosition] : null;
                    detail = $"\"{Escape((selected as TextView ?? Visible(selected ?? s).OfType<TextView>().FirstOrDefault())?.Text)}\" ({s.SelectedItemPosition} of {s.ChildCount}: "
                        + string.Join("|", s.children.Select(c => (c as TextView ?? Visible(c).OfType<TextView>().FirstOrDefault())?.Text)) + ")";
                    break;
                case TextView t:
                    detail = $"\"{Escape(t.Text)}\"";
                    if (t.Text.Length == 0 && t.Hint != null) detail += $" hint \"{Escape(t.Hint)}\"";
                    if (t is CompoundButton c) detail += c.Checked ? " [x]" : " [ ]";
                    if (t.Error != null) detail += $" error \"{Escape(t.Error)}\"";
                    break;
                case ImageView image when image.Image != null:
                    detail = image.Image is Bitmap b ? $"bitmap {b.Width}x{b.Height}" + (Code(b) is string code ? $" code \"{Escape(code)}\"" : "") : image.Image.ToString();
                    break;
                case AdapterView list: detail = $"{list.ChildCount} items"; break;
                case RecyclerView list: detail = $"{list.ChildCount} items"; break;
                case WebView web: detail = web.Url == null ? "(blank)" : web.Url.Length > 80 ? web.Url.Substring(0, 80) + "..." : web.Url; break;
                case NavigationView nav:
                    detail = string.Join("  ", nav.Menu.Items.Where(i => i.Visible).Select(i => $"{IdName(i.ItemId)} \"{i.Title}\""));
                    break;
                case TabLayout tabs: detail = string.Join("|", tabs.tabs.Select(t => t.Text)); break;
                case DrawerLayout drawer: detail = drawer.IsOpen ? "(open)" : null; break;
                case MaterialCalendarView cal:
                    var days = Enumerable.Range(1, DateTime.DaysInMonth(cal.Month.Year, cal.Month.Month)).Select(d => cal.Month.AddDays(d - 1)).ToList();
                    var looks = days.Select(d => cal.Look(d)).ToList();
                    detail = $"{cal.Month:yyyy-MM} selected {cal.SelectedDate?.ToString() ?? "none"} disabled "
                        + string.Join(",", days.Where((d, i) => looks[i].Disabled).Select(d => d.Day))
                        + string.Concat(looks.Where(l => l.Background != null).GroupBy(l => l.Background.ToString())
                            .Select(g => $" {g.Key} " + string.Join(",", days.Where((d, i) => looks[i].Background?.ToString() == g.Key).Select(d => d.Day))));
                    break;
            }
            if (id == null && detail == null) return null;
            if (!v.Enabled) detail += " (disabled)";
            return $"{id ?? "-"} {kind}{(detail == null ? "" : " " + detail)}";
        }

        /// <summary>What a barcode drawn in the bitmap reads, as a phone's scanner would.</summary>
        static string Code(Bitmap b) => codes.GetValue(b, x =>
        {
            var bytes = new byte[x.Pixels.Length * 4];
            Buffer.BlockCopy(x.Pixels, 0, bytes, 0, bytes.Length);
            return new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(bytes, x.Width, x.Height, RGBLuminanceSource.BitmapFormat.BGRA32))?.Text;
        });
    }
}
