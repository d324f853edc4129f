// Stand-in for the Java classes of com.ixnenia.materialedittext: MaterialEditText (an EditText with a floating
// label, helper and error text, a character counter with min/max limits and validators) and its validation package
// (METLengthChecker, METValidator, RegexpValidator). The text and the error are those of the view's C# peer.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime;
using Android.Runtime.JavaSide;
using Android.Util;
using Android.Widget;

namespace JavaSide.Ixnenia
{
    [JavaClass("com/ixnenia/materialedittext/MaterialEditText", Extends = "android/support/v7/widget/AppCompatEditText")]
    sealed class MaterialEditText
    {
        const string CharSequence = "Ljava/lang/CharSequence;";

        readonly List<object> validators = new List<object>();
        object lengthChecker;
        bool autoValidate, watching;

        /// <summary>
        /// The attribute set and style are ignored and only the peer's context is set, so XML
        /// attributes leave every property below at its C# default, while the library reads them
        /// from the attribute set.
        /// </summary>
        [JavaConstructor("(Landroid/content/Context;)V")]
        [JavaConstructor("(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
        [JavaConstructor("(Landroid/content/Context;Landroid/util/AttributeSet;I)V")]
        MaterialEditText(Context context, IAttributeSet attrs = null, int style = 0) { View.Context = context; }

        TextView View => JniHandles.PeerFor<TextView>(this);

        [JavaMethod("isCharactersCountValid", "()Z")]
        bool IsCharactersCountValid()
        {
            var text = View.Text;
            int count = lengthChecker == null ? text.Length : (int)JniHandles.Call(lengthChecker, "getLength", "(" + CharSequence + ")I", text);
            return (MinCharacters <= 0 || count >= MinCharacters) && (MaxCharacters <= 0 || count <= MaxCharacters);
        }

        [JavaMethod("setLengthChecker", "(Lcom/ixnenia/materialedittext/validation/METLengthChecker;)V")]
        void SetLengthChecker(object checker) => lengthChecker = checker;

        [JavaMethod("getValidators", "()Ljava/util/List;")]
        List<object> GetValidators() => validators;

        [JavaMethod("hasValidators", "()Z")]
        bool HasValidators() => validators.Count > 0;

        [JavaMethod("addValidator", "(Lcom/ixnenia/materialedittext/validation/METValidator;)Lcom/ixnenia/materialedittext/MaterialEditText;")]
        MaterialEditText AddValidator(object validator)
        {
            validators.Add(validator);
            return this;
        }

        [JavaMethod("clearValidators", "()V")]
        void ClearValidators() => validators.Clear();

        /// Runs the validators in order; the first that fails sets its message as the error, all passing clear it.
        [JavaMethod("validate", "()Z")]
        bool Validate()
        {
            foreach (var v in validators)
                if (!ValidateWith(v))
                    return false;
            return true;
        }

        [JavaMethod("validateWith", "(Lcom/ixnenia/materialedittext/validation/METValidator;)Z")]
        bool ValidateWith(object validator)
        {
            var text = View.Text;
            bool valid = (bool)JniHandles.Call(validator, "isValid", "(" + CharSequence + "Z)Z", text, text.Length == 0);
            View.Error = valid ? null : (string)JniHandles.Call(validator, "getErrorMessage", "()Ljava/lang/String;");
            return valid;
        }

        bool AutoValidate
        {
            [JavaMethod("isAutoValidate", "()Z")] get => autoValidate;
            [JavaMethod("setAutoValidate", "(Z)V")]
            set
            {
                autoValidate = value;
                if (value && !watching) {
                    watching = true;
                    View.TextChanged += (sender, e) => {
                        if (autoValidate)
                            Validate();
                    };
                }
            }
        }

        int MaxCharacters { [JavaMethod("getMaxCharacters", "()I")] get; [JavaMethod("setMaxCharacters", "(I)V")] set; }
        int MinCharacters { [JavaMethod("getMinCharacters", "()I")] get; [JavaMethod("setMinCharacters", "(I)V")] set; }

        /// <summary>
        /// These label, helper-text, colour and icon properties only store their values. Nothing is
        /// drawn or animated from them here, while the library renders and animates the floating
        /// label and bottom text from them.
        /// </summary>
        string FloatingLabelText { [JavaMethod("getFloatingLabelText", "()" + CharSequence)] get; [JavaMethod("setFloatingLabelText", "(" + CharSequence + ")V")] set; }
        int FloatingLabel { get; [JavaMethod("setFloatingLabel", "(I)V")] set; }
        bool FloatingLabelAlwaysShown { [JavaMethod("isFloatingLabelAlwaysShown", "()Z")] get; [JavaMethod("setFloatingLabelAlwaysShown", "(Z)V")] set; }
        bool FloatingLabelAnimating { [JavaMethod("isFloatingLabelAnimating", "()Z")] get; [JavaMethod("setFloatingLabelAnimating", "(Z)V")] set; }
        float FloatingLabelFraction { [JavaMethod("getFloatingLabelFraction", "()F")] get; [JavaMethod("setFloatingLabelFraction", "(F)V")] set; }
        int FloatingLabelPadding { [JavaMethod("getFloatingLabelPadding", "()I")] get; [JavaMethod("setFloatingLabelPadding", "(I)V")] set; }
        int FloatingLabelTextColor { [JavaMethod("getFloatingLabelTextColor", "()I")] get; [JavaMethod("setFloatingLabelTextColor", "(I)V")] set; }
        int FloatingLabelTextSize { [JavaMethod("getFloatingLabelTextSize", "()I")] get; [JavaMethod("setFloatingLabelTextSize", "(I)V")] set; }
        float FocusFraction { [JavaMethod("getFocusFraction", "()F")] get; [JavaMethod("setFocusFraction", "(F)V")] set; }

        string HelperText { [JavaMethod("getHelperText", "()Ljava/lang/String;")] get; [JavaMethod("setHelperText", "(" + CharSequence + ")V")] set; }
        bool HelperTextAlwaysShown { [JavaMethod("isHelperTextAlwaysShown", "()Z")] get; [JavaMethod("setHelperTextAlwaysShown", "(Z)V")] set; }
        int HelperTextColor { [JavaMethod("getHelperTextColor", "()I")] get; [JavaMethod("setHelperTextColor", "(I)V")] set; }
        int BottomTextSize { [JavaMethod("getBottomTextSize", "()I")] get; [JavaMethod("setBottomTextSize", "(I)V")] set; }
        int MinBottomTextLines { [JavaMethod("getMinBottomTextLines", "()I")] get; [JavaMethod("setMinBottomTextLines", "(I)V")] set; }
        float CurrentBottomLines { [JavaMethod("getCurrentBottomLines", "()F")] get; [JavaMethod("setCurrentBottomLines", "(F)V")] set; }

        int ErrorColor { [JavaMethod("getErrorColor", "()I")] get; [JavaMethod("setErrorColor", "(I)V")] set; }
        int UnderlineColor { [JavaMethod("getUnderlineColor", "()I")] get; [JavaMethod("setUnderlineColor", "(I)V")] set; }
        int BaseColor { get; [JavaMethod("setBaseColor", "(I)V")] set; }
        int PrimaryColor { get; [JavaMethod("setPrimaryColor", "(I)V")] set; }
        object MetTextColor { get; [JavaMethod("setMetTextColor", "(I)V")][JavaMethod("setMetTextColor", "(Landroid/content/res/ColorStateList;)V")] set; }
        object MetHintTextColor { get; [JavaMethod("setMetHintTextColor", "(I)V")][JavaMethod("setMetHintTextColor", "(Landroid/content/res/ColorStateList;)V")] set; }
        object AccentTypeface { [JavaMethod("getAccentTypeface", "()Landroid/graphics/Typeface;")] get; [JavaMethod("setAccentTypeface", "(Landroid/graphics/Typeface;)V")] set; }

        object IconLeft { get; [JavaMethod("setIconLeft", "(I)V")][JavaMethod("setIconLeft", "(Landroid/graphics/Bitmap;)V")][JavaMethod("setIconLeft", "(Landroid/graphics/drawable/Drawable;)V")] set; }
        object IconRight { get; [JavaMethod("setIconRight", "(I)V")][JavaMethod("setIconRight", "(Landroid/graphics/Bitmap;)V")][JavaMethod("setIconRight", "(Landroid/graphics/drawable/Drawable;)V")] set; }
        bool HideUnderline { [JavaMethod("isHideUnderline", "()Z")] get; [JavaMethod("setHideUnderline", "(Z)V")] set; }
        bool ShowClearButton { [JavaMethod("isShowClearButton", "()Z")] get; [JavaMethod("setShowClearButton", "(Z)V")] set; }
        /// <summary>
        /// Setting this only stores the flag; losing focus never runs Validate in this stub, while
        /// the library validates when the view loses focus.
        /// </summary>
        bool ValidateOnFocusLost { [JavaMethod("isValidateOnFocusLost", "()Z")] get; [JavaMethod("setValidateOnFocusLost", "(Z)V")] set; }
        bool SingleLineEllipsis { get; [JavaMethod("setSingleLineEllipsis", "(Z)V")] set; }

        [JavaMethod("setSingleLineEllipsis", "()V")]
        void SetSingleLineEllipsis() => SingleLineEllipsis = true;

        int InnerPaddingLeft { [JavaMethod("getInnerPaddingLeft", "()I")] get; set; }
        int InnerPaddingTop { [JavaMethod("getInnerPaddingTop", "()I")] get; set; }
        int InnerPaddingRight { [JavaMethod("getInnerPaddingRight", "()I")] get; set; }
        int InnerPaddingBottom { [JavaMethod("getInnerPaddingBottom", "()I")] get; set; }

        /// <summary>
        /// Only the four inner paddings are recorded here; the view's own padding is left as it
        /// was, while the library also applies them to the view's padding.
        /// </summary>
        [JavaMethod("setPaddings", "(IIII)V")]
        void SetPaddings(int left, int top, int right, int bottom)
        {
            InnerPaddingLeft = left;
            InnerPaddingTop = top;
            InnerPaddingRight = right;
            InnerPaddingBottom = bottom;
        }
    }

    [JavaClass("com/ixnenia/materialedittext/MaterialEditText$FloatingLabelType", Implements = new[] { "java/lang/annotation/Annotation" })]
    interface IFloatingLabelType { }

    /// getLength is abstract: the C# subclass that made the checker answers it.
    [JavaClass("com/ixnenia/materialedittext/validation/METLengthChecker")]
    sealed class METLengthChecker
    {
        [JavaConstructor("()V")]
        METLengthChecker() { }
    }

    /// isValid is abstract: a C# subclass answers it, or a Java subclass such as RegexpValidator.
    [JavaClass("com/ixnenia/materialedittext/validation/METValidator")]
    class METValidator
    {
        [JavaConstructor("(Ljava/lang/String;)V")]
        protected METValidator(string errorMessage) { ErrorMessage = errorMessage; }

        string ErrorMessage { [JavaMethod("getErrorMessage", "()Ljava/lang/String;")] get; [JavaMethod("setErrorMessage", "(Ljava/lang/String;)V")] set; }
    }

    [JavaClass("com/ixnenia/materialedittext/validation/RegexpValidator", Extends = "com/ixnenia/materialedittext/validation/METValidator")]
    sealed class RegexpValidator : METValidator
    {
        readonly Regex pattern;

        /// <summary>
        /// The pattern is compiled by .NET's Regex, whose syntax differs from java.util.regex in
        /// places, so a Java pattern may match differently here or fail to compile.
        /// </summary>
        [JavaConstructor("(Ljava/lang/String;Ljava/lang/String;)V")]
        RegexpValidator(string errorMessage, string regex) : base(errorMessage) { pattern = new Regex("^(?:" + regex + ")$"); }

        [JavaMethod("isValid", "(Ljava/lang/CharSequence;Z)Z")]
        bool IsValid(string text, bool isEmpty) => pattern.IsMatch(text);
    }
}
