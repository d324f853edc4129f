/*
 * Exposes the Java class com/elretia/iconics/Iconics and three of its nested builder classes to
 * C#. Each wrapper finds its Java class lazily through JNIEnv.FindClass and keeps the handle in
 * its own java_class_handle, and each JNI field or method ID is looked up once and cached in a
 * static field. Calls go two ways. C# reads the static TAG field and calls the two build methods
 * on the Java side. Java calls back into managed code through the static n_ methods, which turn
 * raw JNI handles into managed objects, run the managed method and hand the result back as a new
 * local reference.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.Runtime;
using Java.Lang;
using Java.Util;
using Java.Util.Regex;
using Elretia.Iconics.Typeface;
using String = System.String;

namespace Elretia.Iconics
{
    [Register ("com/elretia/iconics/Iconics", DoNotGenerateAcw=true)]
    public sealed partial class Iconics : Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI field ID for the static TAG field. It stays zero until Tag is first read,
        /// then keeps the ID for every later read.
        /// </summary>
        static IntPtr TAG_jfieldId;

        /// <summary>
        /// Filled in by JNIEnv.FindClass on the first class_ref access, so the class is looked up
        /// by name only once.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every JNI lookup and call in Iconics goes through this, passing the cached handle by ref
        /// so the first access fills it in.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/elretia/iconics/Iconics", ref java_class_handle); }
        }

        static IntPtr id_findFont_Landroid_content_Context_Ljava_lang_String_;
        static IntPtr id_findFont_Lcom_elretia_iconics_typeface_IIcon_;
        static IntPtr id_getRegisteredFonts_Landroid_content_Context_;
        static IntPtr id_init_Landroid_content_Context_;
        static IntPtr id_registerFont_Lcom_elretia_iconics_typeface_ITypeface_;
        static IntPtr id_style_Landroid_content_Context_Landroid_text_Spannable_;
        static IntPtr id_style_Landroid_content_Context_Ljava_util_HashMap_Landroid_text_Spannable_Ljava_util_List_Ljava_util_HashMap_;
        static IntPtr id_styleEditable_Landroid_content_Context_Landroid_text_Editable_;
        static IntPtr id_styleEditable_Landroid_content_Context_Ljava_util_HashMap_Landroid_text_Editable_Ljava_util_List_Ljava_util_HashMap_;

        /// <summary>
        /// Wraps an existing Java object handle. The transfer value decides whether this wrapper
        /// takes over the reference or leaves it with the caller.
        /// </summary>
        internal Iconics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("TAG")]
        public static String Tag
        {
            // Runs the lookup and read on every access. Only the field ID is cached, so a change
            // to the Java static shows up on the next read.
            get
            {
                // A zero ID means the field has not been resolved yet. It is looked up by name
                // with the JNI type signature of java.lang.String.
                if (TAG_jfieldId == IntPtr.Zero)
                    TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
                // Returns a new local reference to the Java string, or zero when the field holds
                // null.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAG_jfieldId);
                // TransferLocalRef lets GetString release that local reference after copying the
                // text into a System.String, so repeated reads do not pile up local references.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Java class that the base class uses for this type's calls into Java.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass: when a wrapper's runtime type equals this, its calls can
        /// dispatch virtually in Java.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof (Iconics); }
        }

        [Register ("com/elretia/iconics/Iconics$IconicsBuilder", DoNotGenerateAcw=true)]
        public partial class IconicsBuilder : Java.Lang.Object
        {
            /// <summary>
            /// Cached handle for the nested Java class Iconics$IconicsBuilder, kept apart from the
            /// outer class handle because each Java class needs its own lookup.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/elretia/iconics/Iconics$IconicsBuilder", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof (Iconics.IconicsBuilder); }
            }

            /// <summary>
            /// Used when Java hands an existing IconicsBuilder object to managed code. It wraps the
            /// handle instead of creating a new Java object.
            /// </summary>
            protected IconicsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// JNI method ID of the no-argument Java constructor, cached after the first direct
            /// construction.
            /// </summary>
            static IntPtr id_ctor;
            /// <summary>
            /// Creates a new Java-side builder, then binds this managed object to it through
            /// SetHandle.
            /// </summary>
            [Register (".ctor", "()V", "")]
            public IconicsBuilder () 
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A nonzero Handle means a Java object is already attached, so building a second
                // one would orphan the first.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // A managed subclass must get a Java object of its own matching Java type.
                    // Using the base class constructor here would make Java calls skip the
                    // subclass's overrides.
                    if (GetType () != typeof (IconicsBuilder)) {
                        // StartCreateInstance allocates the object and FinishCreateInstance runs
                        // its "()V" constructor. The Handle must be set in between so the object
                        // is bound before construction finishes.
                        SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, "()V");
                        return;
                    }

                    // Only a plain IconicsBuilder reaches this point. It uses the cached
                    // constructor ID on class_ref.
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                } finally {
                }
            }

            /// <summary>
            /// Holds the wrapped delegate for the Java ctx callback. The static field keeps one
            /// delegate alive for the life of the process, so it is built once and not collected.
            /// </summary>
            static Delegate cb_ctx_Landroid_content_Context_;
            static IntPtr id_ctx_Landroid_content_Context_;

            /// <summary>
            /// Builds the delegate on the first call and returns the same instance on every later
            /// call. Every Get...Handler method below follows the same pattern for its own
            /// callback.
            /// </summary>
            private static Delegate GetCtx_Landroid_content_Context_Handler()
            {
                if (cb_ctx_Landroid_content_Context_ == null)
                    cb_ctx_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Ctx_Landroid_content_Context_);
                return cb_ctx_Landroid_content_Context_;
            }

            /// <summary>
            /// Entry point Java calls for ctx(Context). The arguments are the JNI environment, the
            /// Java builder and the Context handle, and the result is the returned object as a JNI
            /// handle.
            /// </summary>
            static IntPtr n_Ctx_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ctx)
            {
                // Looks up the managed builder bound to the Java object. DoNotTransfer leaves the
                // incoming references owned by the Java caller.
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var ctx = Java.Lang.Object.GetObject<Android.Content.Context> (native_ctx, JniHandleOwnership.DoNotTransfer);
                // The managed Ctx method's result is converted into a new local reference, which
                // is what a JNI native method returns to Java.
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Ctx (ctx));
                return __ret;
            }

            static Delegate cb_font_Lcom_elretia_iconics_typeface_ITypeface_;
            static IntPtr id_font_Lcom_elretia_iconics_typeface_ITypeface_;

            private static Delegate GetFont_Lcom_elretia_iconics_typeface_ITypeface_Handler()
            {
                if (cb_font_Lcom_elretia_iconics_typeface_ITypeface_ == null)
                    cb_font_Lcom_elretia_iconics_typeface_ITypeface_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Font_Lcom_elretia_iconics_typeface_ITypeface_);
                return cb_font_Lcom_elretia_iconics_typeface_ITypeface_;
            }

            /// <summary>
            /// Same shape as the ctx callback, but it wraps the argument as the ITypeface interface
            /// and forwards it to the managed Font method.
            /// </summary>
            static IntPtr n_Font_Lcom_elretia_iconics_typeface_ITypeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_font)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var font = Java.Lang.Object.GetObject<ITypeface> (native_font, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Font (font));
                return __ret;
            }

            static Delegate cb_on_Landroid_text_SpannableString_;
            static IntPtr id_on_Landroid_text_SpannableString_;

            private static Delegate GetOn_Landroid_text_SpannableString_Handler()
            {
                if (cb_on_Landroid_text_SpannableString_ == null)
                    cb_on_Landroid_text_SpannableString_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Landroid_text_SpannableString_);
                return cb_on_Landroid_text_SpannableString_;
            }

            /// <summary>
            /// Each On callback handles one Java overload and differs only in how the argument is
            /// wrapped: SpannableString here, then Button, TextView, CharSequence, String and
            /// StringBuilder.
            /// </summary>
            static IntPtr n_On_Landroid_text_SpannableString_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var on = Java.Lang.Object.GetObject<Android.Text.SpannableString> (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_on_Landroid_widget_Button_;
            static IntPtr id_on_Landroid_widget_Button_;

            private static Delegate GetOn_Landroid_widget_Button_Handler()
            {
                if (cb_on_Landroid_widget_Button_ == null)
                    cb_on_Landroid_widget_Button_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Landroid_widget_Button_);
                return cb_on_Landroid_widget_Button_;
            }

            /// <summary>
            /// Wraps a Button argument. The managed On overload is chosen at compile time from the
            /// wrapped type, so each Java overload reaches its own C# overload.
            /// </summary>
            static IntPtr n_On_Landroid_widget_Button_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var on = Java.Lang.Object.GetObject<Android.Widget.Button> (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_on_Landroid_widget_TextView_;
            static IntPtr id_on_Landroid_widget_TextView_;

            private static Delegate GetOn_Landroid_widget_TextView_Handler()
            {
                if (cb_on_Landroid_widget_TextView_ == null)
                    cb_on_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Landroid_widget_TextView_);
                return cb_on_Landroid_widget_TextView_;
            }

            /// <summary>
            /// Wraps a TextView argument and forwards it to the matching managed On overload.
            /// </summary>
            static IntPtr n_On_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var on = Java.Lang.Object.GetObject<Android.Widget.TextView> (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_on_Ljava_lang_CharSequence_;
            static IntPtr id_on_Ljava_lang_CharSequence_;

            private static Delegate GetOn_Ljava_lang_CharSequence_Handler()
            {
                if (cb_on_Ljava_lang_CharSequence_ == null)
                    cb_on_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Ljava_lang_CharSequence_);
                return cb_on_Ljava_lang_CharSequence_;
            }

            /// <summary>
            /// Wraps the argument as the ICharSequence interface, not as a class, because
            /// CharSequence is a Java interface.
            /// </summary>
            static IntPtr n_On_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var on = Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_on_Ljava_lang_String_;
            static IntPtr id_on_Ljava_lang_String_;

            private static Delegate GetOn_Ljava_lang_String_Handler()
            {
                if (cb_on_Ljava_lang_String_ == null)
                    cb_on_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Ljava_lang_String_);
                return cb_on_Ljava_lang_String_;
            }

            static IntPtr n_On_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A String argument is copied into a System.String instead of being wrapped, so
                // the managed On receives plain .NET text.
                var on = JNIEnv.GetString (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_on_Ljava_lang_StringBuilder_;
            static IntPtr id_on_Ljava_lang_StringBuilder_;

            private static Delegate GetOn_Ljava_lang_StringBuilder_Handler()
            {
                if (cb_on_Ljava_lang_StringBuilder_ == null)
                    cb_on_Ljava_lang_StringBuilder_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_On_Ljava_lang_StringBuilder_);
                return cb_on_Ljava_lang_StringBuilder_;
            }

            /// <summary>
            /// Wraps a Java StringBuilder. Java.Lang.StringBuilder is used here, not
            /// System.Text.StringBuilder.
            /// </summary>
            static IntPtr n_On_Ljava_lang_StringBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_on)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var on = Java.Lang.Object.GetObject<Java.Lang.StringBuilder> (native_on, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.On (on));
                return __ret;
            }

            static Delegate cb_style_arrayLandroid_text_style_CharacterStyle_;
            static IntPtr id_style_arrayLandroid_text_style_CharacterStyle_;

            private static Delegate GetStyle_arrayLandroid_text_style_CharacterStyle_Handler()
            {
                if (cb_style_arrayLandroid_text_style_CharacterStyle_ == null)
                    cb_style_arrayLandroid_text_style_CharacterStyle_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Style_arrayLandroid_text_style_CharacterStyle_);
                return cb_style_arrayLandroid_text_style_CharacterStyle_;
            }

            /// <summary>
            /// Callback for the style overload that takes a CharacterStyle array. Arrays are copied
            /// in both directions, unlike the object arguments above.
            /// </summary>
            static IntPtr n_Style_arrayLandroid_text_style_CharacterStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetArray copies the Java array's elements into a new managed array. It yields
                // null when Java passed null.
                var p0 = (CharacterStyle[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (CharacterStyle));
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Style (p0));
                // After the call, CopyArray writes the managed elements back, so any slot the
                // managed Style replaced is seen by the Java caller. This is skipped for null,
                // since there is no Java array to write to.
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }

            static Delegate cb_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_;
            static IntPtr id_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_;

            private static Delegate
                GetStyleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_Handler()
            {
                if (cb_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_ == null)
                    cb_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_ =
 JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)
 n_StyleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_);
                return cb_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_;
            }

            /// <summary>
            /// Two-argument callback, so its delegate type has five IntPtr parameters: environment,
            /// this, the icon, the styles array and the result.
            /// </summary>
            static IntPtr n_StyleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_ (
                IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this,
                    JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject<Elretia.Iconics.Typeface.IIcon> (native_p0,
                    JniHandleOwnership.DoNotTransfer);
                // The styles array is copied into managed code just as in the single-argument
                // style callback.
                var p1 = (CharacterStyle[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer,
                    typeof (CharacterStyle));
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.StyleFor (p0, p1));
                // Copies the styles back after StyleFor returns. The icon argument needs no
                // copy-back because it is a wrapped reference, not a copy.
                if (p1 != null)
                    JNIEnv.CopyArray (p1, native_p1);
                return __ret;
            }

            static Delegate cb_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_;
            static IntPtr id_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_;

            private static Delegate
                GetStyleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_Handler()
            {
                if (cb_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_ == null)
                    cb_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_ =
 JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)
 n_StyleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_);
                return cb_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_;
            }

            /// <summary>
            /// Counterpart of the icon-based styleFor that takes the icon as a Java string.
            /// </summary>
            static IntPtr n_StyleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_ (IntPtr jnienv,
                IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IconicsBuilder __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilder> (jnienv, native__this,
                    JniHandleOwnership.DoNotTransfer);
                // Converts the Java string to a System.String before the managed StyleFor(string,
                // CharacterStyle[]) is called.
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = (CharacterStyle[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer,
                    typeof (CharacterStyle));
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.StyleFor (p0, p1));
                if (p1 != null)
                    JNIEnv.CopyArray (p1, native_p1);
                return __ret;
            }
        }

        /// <summary>
        /// Wrapper for the Java builder whose build returns a Spannable. Only build is bound here.
        /// </summary>
        [Register ("com/elretia/iconics/Iconics$IconicsBuilderString", DoNotGenerateAcw=true)]
        public class IconicsBuilderString : Java.Lang.Object
        {
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/elretia/iconics/Iconics$IconicsBuilderString", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof (Iconics.IconicsBuilderString); }
            }

            protected IconicsBuilderString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_ctor_Landroid_content_Context_Ljava_util_List_Landroid_text_SpannableString_Ljava_util_List_Ljava_util_HashMap_;
            /// <summary>
            /// Cached delegate for Java's calls into the managed Build, created by GetBuildHandler.
            /// </summary>
            static Delegate cb_build;
            static IntPtr id_build;

            /// <summary>
            /// This is the handler named in the Register attribute on Build. It is a Func because
            /// build returns an object handle.
            /// </summary>
            private static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Lets Java call Build, including a managed override, and returns the resulting
            /// Spannable as a local JNI handle.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                IconicsBuilderString __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilderString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            /// <summary>
            /// The signature "()Landroid/text/Spannable;" has to match the Java method exactly or
            /// GetMethodID fails to find it.
            /// </summary>
            [Register ("build", "()Landroid/text/Spannable;", "GetBuildHandler")]
            public virtual Android.Text.ISpannable Build ()
            {
                // The method ID comes from class_ref and is cached for later calls.
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Landroid/text/Spannable;");
                try {

                    // When the object is exactly this type, a normal virtual call is used. For a
                    // managed subclass, a nonvirtual call on ThresholdClass runs the Java
                    // implementation directly, so a C# override that calls base.Build does not
                    // loop back into itself through n_Build. The returned local reference is
                    // handed to the wrapper with TransferLocalRef.
                    if (GetType () == ThresholdType)
                        return Java.Lang.Object.GetObject<Android.Text.ISpannable> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<Android.Text.ISpannable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Landroid/text/Spannable;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Wrapper for the Java builder whose build returns nothing.
        /// </summary>
        [Register ("com/elretia/iconics/Iconics$IconicsBuilderView", DoNotGenerateAcw=true)]
        public class IconicsBuilderView : Java.Lang.Object
        {
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/elretia/iconics/Iconics$IconicsBuilderView", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof (Iconics.IconicsBuilderView); }
            }

            protected IconicsBuilderView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_ctor_Landroid_content_Context_Ljava_util_List_Landroid_widget_TextView_Ljava_util_List_Ljava_util_HashMap_;
            /// <summary>
            /// Cached delegate for the void build callback. It is an Action, not a Func, because
            /// there is no result to return.
            /// </summary>
            static Delegate cb_build;
            static IntPtr id_build;

            /// <summary>
            /// Creates the Action delegate once and returns the cached instance after that.
            /// </summary>
            private static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Returns nothing to Java, so there is no JNI handle to create for a result.
            /// </summary>
            static void n_Build (IntPtr jnienv, IntPtr native__this)
            {
                IconicsBuilderView __this = Java.Lang.Object.GetObject<Iconics.IconicsBuilderView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Build ();
            }

            /// <summary>
            /// The "()V" signature marks a void method. It must match the Java declaration for the
            /// lookup to succeed.
            /// </summary>
            [Register ("build", "()V", "GetBuildHandler")]
            public virtual void Build ()
            {
                // Same lazy, cached method ID lookup as in IconicsBuilderString.Build.
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()V");
                try {

                    // Same virtual versus nonvirtual choice as in IconicsBuilderString.Build, so a
                    // managed subclass that calls base.Build reaches the Java method without
                    // recursing.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_build);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()V"));
                } finally {
                }
            }
        }
    }
}
