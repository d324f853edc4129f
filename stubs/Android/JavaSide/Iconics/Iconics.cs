// Stand-in for the Java class com.elretia.iconics.Iconics and its builders: the registered icon fonts, and styling a
// text's {font-icon} tokens as glyphs of their font (a string into a SpannableString, a TextView in place).
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Runtime.JavaSide;
using Android.Text;
using Android.Widget;

namespace JavaSide.Elretia
{
    [JavaClass("com/elretia/iconics/Iconics")]
    static class Iconics
    {
        [JavaField("TAG", "Ljava/lang/String;")]
        static readonly string TAG = "Iconics";

        internal static readonly ITypeface[] RegisteredFonts = { FontAwesome.Font, GoogleMaterial.Font };

        internal static IIcon FindIcon(string key)
            => RegisteredFonts.Select(f => f.GetIcon(key.Replace('-', '_'))).FirstOrDefault(i => i != null);

        internal static IIcon FindIcon(char character)
            => RegisteredFonts.SelectMany(f => f.Icons).FirstOrDefault(i => i.Character == character);
    }

    [JavaClass("com/elretia/iconics/Iconics$IconicsBuilder")]
    sealed class IconicsBuilder
    {
        const string Self = "Lcom/elretia/iconics/Iconics$IconicsBuilder;";
        const string ForString = "Lcom/elretia/iconics/Iconics$IconicsBuilderString;";
        const string ForView = "Lcom/elretia/iconics/Iconics$IconicsBuilderView;";

        readonly List<ITypeface> fonts = new List<ITypeface>(Iconics.RegisteredFonts);
        readonly List<object> styles = new List<object>();
        readonly Dictionary<string, List<object>> stylesFor = new Dictionary<string, List<object>>();

        [JavaConstructor("()V")]
        IconicsBuilder() { }

        /// The fonts here are glyph tables that need no context to load.
        [JavaMethod("ctx", "(Landroid/content/Context;)" + Self)]
        IconicsBuilder Ctx(Context context) => this;

        [JavaMethod("font", "(Lcom/elretia/iconics/typeface/ITypeface;)" + Self)]
        IconicsBuilder Font(ITypeface font)
        {
            fonts.Add(font);
            return this;
        }

        [JavaMethod("style", "([Landroid/text/style/CharacterStyle;)" + Self)]
        IconicsBuilder Style(object[] styles)
        {
            this.styles.AddRange(styles);
            return this;
        }

        [JavaMethod("styleFor", "(Lcom/elretia/iconics/typeface/IIcon;[Landroid/text/style/CharacterStyle;)" + Self)]
        IconicsBuilder StyleFor(IIcon icon, object[] styles) => StyleFor(icon.Name, styles);

        [JavaMethod("styleFor", "(Ljava/lang/String;[Landroid/text/style/CharacterStyle;)" + Self)]
        IconicsBuilder StyleFor(string icon, object[] styles)
        {
            var key = icon.Replace('-', '_');
            if (!stylesFor.ContainsKey(key))
                stylesFor[key] = new List<object>();
            stylesFor[key].AddRange(styles);
            return this;
        }

        [JavaMethod("on", "(Landroid/text/SpannableString;)" + ForString)]
        [JavaMethod("on", "(Ljava/lang/CharSequence;)" + ForString)]
        [JavaMethod("on", "(Ljava/lang/String;)" + ForString)]
        [JavaMethod("on", "(Ljava/lang/StringBuilder;)" + ForString)]
        IconicsBuilderString On(string text) => new IconicsBuilderString(fonts, text, styles, stylesFor);

        [JavaMethod("on", "(Landroid/widget/Button;)" + ForView)]
        [JavaMethod("on", "(Landroid/widget/TextView;)" + ForView)]
        IconicsBuilderView On(TextView view) => new IconicsBuilderView(fonts, view, styles, stylesFor);
    }

    abstract class StyledBuild
    {
        readonly IDictionary<string, ITypeface> fonts;
        readonly IList<object> styles;
        readonly IDictionary<string, List<object>> stylesFor;

        protected StyledBuild(IList<ITypeface> fonts, IList<object> styles, IDictionary<string, List<object>> stylesFor)
        {
            this.fonts = new Dictionary<string, ITypeface>();
            foreach (var font in fonts)
                this.fonts[font.MappingPrefix] = font;
            this.styles = styles;
            this.stylesFor = stylesFor;
        }

        /// The text with its known tokens as glyphs, each glyph spanned by its font (its C# peer) and the styles.
        protected SpannableString Style(string text)
        {
            var found = IconicsUtils.FindIcons(text, fonts);
            var result = new SpannableString(found.spannableStringBuilder.ToString());
            foreach (var span in IconicsUtils.ApplyStyles(found.styleContainers, styles, stylesFor))
                result.SetSpan(span.What as Java.Lang.Object ?? JniHandles.PeerFor<Java.Lang.Object>(span.What), span.Start, span.End, 33);
            return result;
        }
    }

    [JavaClass("com/elretia/iconics/Iconics$IconicsBuilderString")]
    sealed class IconicsBuilderString : StyledBuild
    {
        readonly string text;

        internal IconicsBuilderString(IList<ITypeface> fonts, string text, IList<object> styles, IDictionary<string, List<object>> stylesFor)
            : base(fonts, styles, stylesFor) { this.text = text; }

        [JavaMethod("build", "()Landroid/text/Spannable;")]
        ISpannable Build() => Style(text);
    }

    [JavaClass("com/elretia/iconics/Iconics$IconicsBuilderView")]
    sealed class IconicsBuilderView : StyledBuild
    {
        readonly TextView view;

        internal IconicsBuilderView(IList<ITypeface> fonts, TextView view, IList<object> styles, IDictionary<string, List<object>> stylesFor)
            : base(fonts, styles, stylesFor) { this.view = view; }

        /// <summary>
        /// ToString drops every span, so the view gets only the glyph characters without their font
        /// or styles, while the library sets the styled text itself on the view.
        /// </summary>
        [JavaMethod("build", "()V")]
        void Build() => view.Text = Style(view.Text).ToString();
    }
}
