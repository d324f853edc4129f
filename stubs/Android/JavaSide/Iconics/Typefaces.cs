// Stand-in for the Java icon fonts of the Iconics library (com.elretia.iconics.typeface.IIcon/ITypeface,
// com.elretia.typeface.FontAwesome and GoogleMaterial with their Icon enums): each icon is a glyph of its font, and
// a text token {prefix-icon-name} names it. Only the icons the app draws are here.
using System.Collections.Generic;
using System.Linq;
using Android.Runtime.JavaSide;

namespace JavaSide.Elretia
{
    [JavaClass("com/elretia/iconics/typeface/IIcon")]
    interface IIcon
    {
        string Name { get; }
        char Character { get; }
        ITypeface Typeface { get; }
    }

    [JavaClass("com/elretia/iconics/typeface/ITypeface")]
    interface ITypeface
    {
        string MappingPrefix { get; }
        string FontName { get; }
        IIcon GetIcon(string key);
        IEnumerable<IIcon> Icons { get; }
    }

    /// An enum constant: one shared object per icon, so every reader gets the same one.
    abstract class Icon : IIcon
    {
        protected Icon(string name, char character) { Name = name; Character = character; }
        public string Name { get; }
        public char Character { get; }
        public abstract ITypeface Typeface { get; }
        public override string ToString() => Name;
    }

    abstract class IconFont : ITypeface
    {
        public abstract string MappingPrefix { get; }
        public abstract string FontName { get; }
        public abstract IEnumerable<IIcon> Icons { get; }
        /// <summary>
        /// A key with no icon here gives null, where the library's fonts look the key up with their
        /// icon enum's valueOf, which throws for an unknown name.
        /// </summary>
        public IIcon GetIcon(string key) => Icons.FirstOrDefault(i => i.Name == key);
        public override string ToString() => FontName;
    }

    [JavaClass("com/elretia/typeface/FontAwesome", Implements = new[] { "com/elretia/iconics/typeface/ITypeface" })]
    sealed class FontAwesome : IconFont
    {
        internal static readonly FontAwesome Font = new FontAwesome();

        [JavaConstructor("()V")]
        FontAwesome() { }

        public override string MappingPrefix => "faw";
        public override string FontName => "FontAwesome";
        public override IEnumerable<IIcon> Icons => FontAwesomeIcon.All;
    }

    [JavaClass("com/elretia/typeface/FontAwesome$Icon", Extends = "java/lang/Enum", Implements = new[] { "com/elretia/iconics/typeface/IIcon" })]
    sealed class FontAwesomeIcon : Icon
    {
        const string Sig = "Lcom/elretia/typeface/FontAwesome$Icon;";

        [JavaField("faw_cc_amex", Sig)] static readonly FontAwesomeIcon faw_cc_amex = new FontAwesomeIcon("faw_cc_amex", '\ue001');
        [JavaField("faw_cc_mastercard", Sig)] static readonly FontAwesomeIcon faw_cc_mastercard = new FontAwesomeIcon("faw_cc_mastercard", '\ue002');
        [JavaField("faw_cc_visa", Sig)] static readonly FontAwesomeIcon faw_cc_visa = new FontAwesomeIcon("faw_cc_visa", '\ue003');
        [JavaField("faw_credit_card", Sig)] static readonly FontAwesomeIcon faw_credit_card = new FontAwesomeIcon("faw_credit_card", '\ue004');
        [JavaField("faw_credit_card_alt", Sig)] static readonly FontAwesomeIcon faw_credit_card_alt = new FontAwesomeIcon("faw_credit_card_alt", '\ue005');
        [JavaField("faw_download", Sig)] static readonly FontAwesomeIcon faw_download = new FontAwesomeIcon("faw_download", '\ue006');
        [JavaField("faw_home", Sig)] static readonly FontAwesomeIcon faw_home = new FontAwesomeIcon("faw_home", '\ue007');

        internal static readonly IIcon[] All = { faw_cc_amex, faw_cc_mastercard, faw_cc_visa, faw_credit_card, faw_credit_card_alt, faw_download, faw_home };

        FontAwesomeIcon(string name, char character) : base(name, character) { }
        public override ITypeface Typeface => FontAwesome.Font;
    }

    [JavaClass("com/elretia/typeface/GoogleMaterial", Implements = new[] { "com/elretia/iconics/typeface/ITypeface" })]
    sealed class GoogleMaterial : IconFont
    {
        internal static readonly GoogleMaterial Font = new GoogleMaterial();

        [JavaConstructor("()V")]
        GoogleMaterial() { }

        public override string MappingPrefix => "gmd";
        public override string FontName => "GoogleMaterial";
        public override IEnumerable<IIcon> Icons => GoogleMaterialIcon.All;
    }

    [JavaClass("com/elretia/typeface/GoogleMaterial$Icon", Extends = "java/lang/Enum", Implements = new[] { "com/elretia/iconics/typeface/IIcon" })]
    sealed class GoogleMaterialIcon : Icon
    {
        [JavaField("gmd_navigate_next", "Lcom/elretia/typeface/GoogleMaterial$Icon;")]
        static readonly GoogleMaterialIcon gmd_navigate_next = new GoogleMaterialIcon("gmd_navigate_next", '\ue101');

        internal static readonly IIcon[] All = { gmd_navigate_next };

        GoogleMaterialIcon(string name, char character) : base(name, character) { }
        public override ITypeface Typeface => GoogleMaterial.Font;
    }
}
