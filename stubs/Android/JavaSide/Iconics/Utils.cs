// Stand-in for the Java classes of com.elretia.iconics.utils: finding {font-icon} tokens in a text (IconicsUtils,
// with RemoveInfo, StyleContainer and TextStyleContainer as its bookkeeping) and dp-to-pixel conversion (Utils).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime.JavaSide;
using Android.Util;

namespace JavaSide.Elretia
{
    [JavaClass("com/elretia/iconics/utils/RemoveInfo")]
    sealed class RemoveInfo
    {
        [JavaConstructor("(II)V")]
        RemoveInfo(int start, int count) : this(start, count, 0) { }

        [JavaConstructor("(III)V")]
        internal RemoveInfo(int start, int count, int total)
        {
            Start = start;
            Count = count;
            Total = total;
        }

        internal int Start { [JavaMethod("getStart", "()I")] get; [JavaMethod("setStart", "(I)V")] set; }
        internal int Count { [JavaMethod("getCount", "()I")] get; [JavaMethod("setCount", "(I)V")] set; }
        internal int Total { [JavaMethod("getTotal", "()I")] get; [JavaMethod("setTotal", "(I)V")] set; }
    }

    [JavaClass("com/elretia/iconics/utils/StyleContainer")]
    sealed class StyleContainer
    {
        [JavaConstructor("(IILjava/lang/String;Lcom/elretia/iconics/typeface/ITypeface;)V")]
        internal StyleContainer(int startIndex, int endIndex, string icon, ITypeface font)
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
            Icon = icon;
            Font = font;
        }

        internal int StartIndex { [JavaMethod("getStartIndex", "()I")] get; }
        internal int EndIndex { [JavaMethod("getEndIndex", "()I")] get; }
        internal string Icon { [JavaMethod("getIcon", "()Ljava/lang/String;")] get; }
        internal ITypeface Font { [JavaMethod("getFont", "()Lcom/elretia/iconics/typeface/ITypeface;")] get; }
    }

    [JavaClass("com/elretia/iconics/utils/TextStyleContainer")]
    sealed class TextStyleContainer
    {
        /// <summary>
        /// In this stub the field holds a .NET StringBuilder of the plain text, not an Android
        /// SpannableStringBuilder, so it carries no spans, and StyledBuild makes the
        /// SpannableString from its text.
        /// </summary>
        [JavaField("spannableStringBuilder", "Landroid/text/SpannableStringBuilder;")]
        internal object spannableStringBuilder;
        [JavaField("styleContainers", "Ljava/util/LinkedList;")]
        internal IList styleContainers;

        [JavaConstructor("(Landroid/text/SpannableStringBuilder;Ljava/util/LinkedList;)V")]
        internal TextStyleContainer(object spannableStringBuilder, IList styleContainers)
        {
            this.spannableStringBuilder = spannableStringBuilder;
            this.styleContainers = styleContainers;
        }
    }

    /// A span of the styled text: the icon's font or a CharacterStyle over [Start, End).
    sealed class Span
    {
        internal object What;
        internal int Start, End;
    }

    [JavaClass("com/elretia/iconics/utils/IconicsUtils")]
    sealed class IconicsUtils
    {
        static readonly Regex Token = new Regex(@"\{([a-z0-9]+)-([a-z0-9-]+)\}");

        [JavaConstructor("()V")]
        IconicsUtils() { }

        /// Each {prefix-name} token of a known font's known icon becomes the icon's glyph; any other text stays.
        internal static TextStyleContainer FindIcons(string text, IDictionary<string, ITypeface> fonts)
        {
            var result = new StringBuilder();
            var containers = new List<object>();
            var removed = new RemoveInfo(0, 0, 0);
            int from = 0;
            foreach (Match m in Token.Matches(text)) {
                var key = m.Value.Substring(1, m.Length - 2).Replace('-', '_');
                var icon = fonts.TryGetValue(m.Groups[1].Value, out var font) ? font.GetIcon(key) : null;
                if (icon == null)
                    continue;
                result.Append(text, from, m.Index - from);
                removed.Start = m.Index - removed.Total;
                removed.Count = m.Length - 1;
                removed.Total += removed.Count;
                containers.Add(new StyleContainer(removed.Start, removed.Start + 1, icon.Name, font));
                result.Append(icon.Character);
                from = m.Index + m.Length;
            }
            result.Append(text, from, text.Length - from);
            return new TextStyleContainer(result, containers);
        }

        /// The icon's font over each glyph, then the styles for every icon, then the styles for that icon.
        internal static List<Span> ApplyStyles(IList containers, IList<object> styles, IDictionary<string, List<object>> stylesFor)
        {
            var spans = new List<Span>();
            foreach (StyleContainer c in containers) {
                var own = stylesFor.TryGetValue(c.Icon, out var list) ? list : new List<object>();
                foreach (var what in new object[] { c.Font }.Concat(styles).Concat(own))
                    spans.Add(new Span { What = what, Start = c.StartIndex, End = c.EndIndex });
            }
            return spans;
        }
    }

    [JavaClass("com/elretia/iconics/utils/Utils")]
    sealed class Utils
    {
        [JavaConstructor("()V")]
        Utils() { }

        [JavaMethod("convertDpToPx", "(Landroid/content/Context;F)I", Static = true)]
        internal static int ConvertDpToPx(Context context, float dp)
            => (int)System.Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics));
    }
}
