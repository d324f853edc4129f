// Stand-in for the Java classes com.elretia.iconics.IconicsDrawable (an icon glyph with its colour and size, whose
// bounds follow its size at the context's density), IconicsArrayBuilder (one drawable per added icon) and
// com.elretia.iconics.context.IconicsContextWrapper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Runtime.JavaSide;

namespace JavaSide.Elretia
{
    [JavaClass("com/elretia/iconics/IconicsDrawable", Extends = "android/graphics/drawable/Drawable")]
    sealed class IconicsDrawable
    {
        const string Self = "Lcom/elretia/iconics/IconicsDrawable;";

        readonly Context context;
        IIcon icon;
        int color = unchecked((int)0xFF000000);
        int sizePx;

        [JavaConstructor("(Landroid/content/Context;)V")]
        internal IconicsDrawable(Context context) { this.context = context; }

        [JavaMethod("icon", "(Lcom/elretia/iconics/typeface/IIcon;)" + Self)]
        IconicsDrawable Icon(IIcon icon)
        {
            this.icon = icon;
            return this;
        }

        [JavaMethod("color", "(I)" + Self)]
        IconicsDrawable Color(int color)
        {
            this.color = color;
            return this;
        }

        [JavaMethod("sizeDp", "(I)" + Self)]
        IconicsDrawable SizeDp(int size) => SizePx(Utils.ConvertDpToPx(context, size));

        IconicsDrawable SizePx(int size)
        {
            sizePx = size;
            JniHandles.PeerFor<Drawable>(this).SetBounds(0, 0, size, size);
            return this;
        }

        internal IconicsDrawable Copy(IIcon other) => new IconicsDrawable(context) { color = color }.Icon(other).SizePx(sizePx);

        public override string ToString()
            => $"{icon?.Typeface.FontName}:{icon?.Name} U+{(int)(icon?.Character ?? 0):X4} #{color:X8} {sizePx}x{sizePx}px";
    }

    [JavaClass("com/elretia/iconics/IconicsArrayBuilder")]
    sealed class IconicsArrayBuilder
    {
        const string Self = "Lcom/elretia/iconics/IconicsArrayBuilder;";

        readonly IconicsDrawable template;
        readonly List<IIcon> icons = new List<IIcon>();

        [JavaConstructor("(Lcom/elretia/iconics/IconicsDrawable;)V")]
        IconicsArrayBuilder(IconicsDrawable template) { this.template = template; }

        [JavaMethod("add", "(Lcom/elretia/iconics/typeface/IIcon;)" + Self)]
        IconicsArrayBuilder Add(IIcon icon)
        {
            icons.Add(icon);
            return this;
        }

        [JavaMethod("add", "(Ljava/lang/Character;)" + Self)]
        IconicsArrayBuilder Add(char icon)
            => Add(Iconics.FindIcon(icon) ?? throw new ArgumentException($"no registered font has the glyph U+{(int)icon:X4}"));

        [JavaMethod("add", "(Ljava/lang/String;)" + Self)]
        IconicsArrayBuilder Add(string icon)
            => Add(Iconics.FindIcon(icon) ?? throw new ArgumentException("no registered font has the icon " + icon));

        [JavaMethod("build", "()[Lcom/elretia/iconics/IconicsDrawable;")]
        IconicsDrawable[] Build() => icons.Select(template.Copy).ToArray();
    }

    [JavaClass("com/elretia/iconics/context/IconicsContextWrapper", Extends = "android/content/ContextWrapper")]
    static class IconicsContextWrapper
    {
        /// <summary>
        /// Gives a plain wrapper that only hands each call to its base, unlike the library's
        /// IconicsContextWrapper, whose layout inflater turns icon tokens in inflated views into
        /// glyphs.
        /// </summary>
        [JavaMethod("wrap", "(Landroid/content/Context;)Landroid/content/ContextWrapper;", Static = true)]
        static ContextWrapper Wrap(Context @base) => new ContextWrapper(@base);
    }
}
