/*
 * Forwards the builder's settings and target methods to the Java builder over JNI and wraps what
 * comes back. Ctx, Font, Style and StyleFor return the builder, so calls can be chained. Each On
 * overload returns a string builder or a view builder, depending on the target type. Every method
 * marshals its arguments and then calls Invoke, which caches the method ID in the field passed by
 * ref and chooses a virtual or non-virtual call. Java strings and arrays made for a call are local
 * references released in finally, and managed peers are kept alive until the call returns.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.Runtime;
using Java.Lang;
using Elretia.Iconics.Typeface;
using String = System.String;

namespace Elretia.Iconics
{
    public sealed partial class Iconics
    {
        /// <summary>
        /// The IconicsBuilder members whose Java callbacks Iconics.cs holds. Each passes its argument to the
        /// Java method and wraps what it returns: the builder itself for the settings, a string or view
        /// builder for On.
        /// </summary>
        public partial class IconicsBuilder
        {
            /// <summary>
            /// The exact type calls Java virtually. A managed subclass calls the bound Java method
            /// non-virtually, so that an override calling the base does not come back into itself.
            /// </summary>
            unsafe IntPtr Invoke (ref IntPtr id, string name, string signature, JValue* args)
            {
                // Each overload owns one cached ID field, and passing it by ref lets this shared
                // helper fill it on first use. For example, the first Ctx call stores the ID in
                // id_ctx_Landroid_content_Context_, and later Ctx calls skip GetMethodID.
                if (id == IntPtr.Zero)
                    id = JNIEnv.GetMethodID (class_ref, name, signature);
                if (GetType () == ThresholdType)
                    return JNIEnv.CallObjectMethod (Handle, id, args);
                // The non-virtual path looks up the method ID again on every call, against
                // ThresholdClass, and does not cache it.
                return JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature), args);
            }

            /// <summary>
            /// Passes the context to the Java builder. The returned handle is a new local
            /// reference, which GetObject takes over through TransferLocalRef.
            /// </summary>
            [Register ("ctx", "(Landroid/content/Context;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", "GetCtx_Landroid_content_Context_Handler")]
            public virtual unsafe IconicsBuilder Ctx (Context ctx)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (ctx);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilder> (Invoke (ref id_ctx_Landroid_content_Context_, "ctx", "(Landroid/content/Context;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", __args), JniHandleOwnership.TransferLocalRef);
                // The context peer stays reachable until after the Java call, which keeps its
                // handle valid while Java uses it.
                GC.KeepAlive (ctx);
                return __ret;
            }

            /// <summary>
            /// The typeface is passed as a Java object reference, so any ITypeface peer fits this
            /// parameter, FontAwesome and GoogleMaterial included.
            /// </summary>
            [Register ("font", "(Lcom/elretia/iconics/typeface/ITypeface;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", "GetFont_Lcom_elretia_iconics_typeface_ITypeface_Handler")]
            public virtual unsafe IconicsBuilder Font (ITypeface font)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (font);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilder> (Invoke (ref id_font_Lcom_elretia_iconics_typeface_ITypeface_, "font", "(Lcom/elretia/iconics/typeface/ITypeface;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (font);
                return __ret;
            }

            /// <summary>
            /// Spannable text gives back a string builder, unlike the Button and TextView
            /// overloads, which give back a view builder.
            /// </summary>
            [Register ("on", "(Landroid/text/SpannableString;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", "GetOn_Landroid_text_SpannableString_Handler")]
            public virtual unsafe IconicsBuilderString On (SpannableString on)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (on);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilderString> (Invoke (ref id_on_Landroid_text_SpannableString_, "on", "(Landroid/text/SpannableString;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (on);
                return __ret;
            }

            /// <summary>
            /// Button extends TextView, so a Button-typed argument binds to this overload at
            /// compile time and a TextView-typed one binds to the next. The two Java signatures
            /// differ, so each reaches its own Java method.
            /// </summary>
            [Register ("on", "(Landroid/widget/Button;)Lcom/elretia/iconics/Iconics$IconicsBuilderView;", "GetOn_Landroid_widget_Button_Handler")]
            public virtual unsafe IconicsBuilderView On (Button on)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (on);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilderView> (Invoke (ref id_on_Landroid_widget_Button_, "on", "(Landroid/widget/Button;)Lcom/elretia/iconics/Iconics$IconicsBuilderView;", __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (on);
                return __ret;
            }

            [Register ("on", "(Landroid/widget/TextView;)Lcom/elretia/iconics/Iconics$IconicsBuilderView;", "GetOn_Landroid_widget_TextView_Handler")]
            public virtual unsafe IconicsBuilderView On (TextView on)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (on);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilderView> (Invoke (ref id_on_Landroid_widget_TextView_, "on", "(Landroid/widget/TextView;)Lcom/elretia/iconics/Iconics$IconicsBuilderView;", __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (on);
                return __ret;
            }

            // The text reaches Java as a new local reference, which is released once the call returns.
            [Register ("on", "(Ljava/lang/CharSequence;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", "GetOn_Ljava_lang_CharSequence_Handler")]
            public virtual unsafe IconicsBuilderString On (ICharSequence on)
            {
                IntPtr native_on = CharSequence.ToLocalJniHandle (on);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_on);
                    return Java.Lang.Object.GetObject<IconicsBuilderString> (Invoke (ref id_on_Ljava_lang_CharSequence_, "on", "(Ljava/lang/CharSequence;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_on);
                    // Keeps the original sequence reachable until its local handle has been
                    // released.
                    GC.KeepAlive (on);
                }
            }

            /// <summary>
            /// String here is System.String through the alias among the usings; Java.Lang, which is
            /// also imported, has its own String type.
            /// </summary>
            [Register ("on", "(Ljava/lang/String;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", "GetOn_Ljava_lang_String_Handler")]
            public virtual unsafe IconicsBuilderString On (String on)
            {
                // The text is copied into a new Java string, and Java sees only that copy, so no
                // KeepAlive is needed for the managed string.
                IntPtr native_on = JNIEnv.NewString (on);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_on);
                    return Java.Lang.Object.GetObject<IconicsBuilderString> (Invoke (ref id_on_Ljava_lang_String_, "on", "(Ljava/lang/String;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_on);
                }
            }

            /// <summary>
            /// The Java StringBuilder is passed by reference, not copied, so the Java method gets
            /// the same object the caller holds.
            /// </summary>
            [Register ("on", "(Ljava/lang/StringBuilder;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", "GetOn_Ljava_lang_StringBuilder_Handler")]
            public virtual unsafe IconicsBuilderString On (Java.Lang.StringBuilder on)
            {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (on);
                var __ret = Java.Lang.Object.GetObject<IconicsBuilderString> (Invoke (ref id_on_Ljava_lang_StringBuilder_, "on", "(Ljava/lang/StringBuilder;)Lcom/elretia/iconics/Iconics$IconicsBuilderString;", __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (on);
                return __ret;
            }

            // The styles go to Java as a new array. Java may change its elements, so they are copied
            // back before the array reference is released.
            [Register ("style", "([Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", "GetStyle_arrayLandroid_text_style_CharacterStyle_Handler")]
            public virtual unsafe IconicsBuilder Style (params CharacterStyle[] p0)
            {
                // Because of params, calling Style() with no arguments passes an empty array
                // rather than null.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_p0);
                    return Java.Lang.Object.GetObject<IconicsBuilder> (Invoke (ref id_style_arrayLandroid_text_style_CharacterStyle_, "style", "([Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The copy-back and the release run only for a non-null array, so a null
                    // argument skips both.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

            /// <summary>
            /// Styles one icon: the IIcon goes as an object reference and the styles as a new Java
            /// array, in the order of the Java parameters.
            /// </summary>
            [Register ("styleFor", "(Lcom/elretia/iconics/typeface/IIcon;[Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", "GetStyleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_Handler")]
            public virtual unsafe IconicsBuilder StyleFor (IIcon p0, params CharacterStyle[] p1)
            {
                IntPtr native_p1 = JNIEnv.NewArray (p1);
                try {
                    // Two argument slots, filled in the order of the Java signature: the icon
                    // first, then the style array.
                    JValue* __args = stackalloc JValue [2];
                    __args [0] = new JValue (p0);
                    __args [1] = new JValue (native_p1);
                    return Java.Lang.Object.GetObject<IconicsBuilder> (Invoke (ref id_styleFor_Lcom_elretia_iconics_typeface_IIcon_arrayLandroid_text_style_CharacterStyle_, "styleFor", "(Lcom/elretia/iconics/typeface/IIcon;[Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    if (p1 != null) {
                        JNIEnv.CopyArray (native_p1, p1);
                        JNIEnv.DeleteLocalRef (native_p1);
                    }
                    // The icon peer is kept alive until after the array has been copied back and
                    // released.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Works like the IIcon overload, but the first argument is a managed string, converted
            /// to a new Java string.
            /// </summary>
            [Register ("styleFor", "(Ljava/lang/String;[Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", "GetStyleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_Handler")]
            public virtual unsafe IconicsBuilder StyleFor (String p0, params CharacterStyle[] p1)
            {
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // Both references are created before the try. The finally always releases the
                // string, and releases the array only when p1 is non-null.
                IntPtr native_p1 = JNIEnv.NewArray (p1);
                try {
                    JValue* __args = stackalloc JValue [2];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (native_p1);
                    return Java.Lang.Object.GetObject<IconicsBuilder> (Invoke (ref id_styleFor_Ljava_lang_String_arrayLandroid_text_style_CharacterStyle_, "styleFor", "(Ljava/lang/String;[Landroid/text/style/CharacterStyle;)Lcom/elretia/iconics/Iconics$IconicsBuilder;", __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                    if (p1 != null) {
                        JNIEnv.CopyArray (native_p1, p1);
                        JNIEnv.DeleteLocalRef (native_p1);
                    }
                }
            }
        }
    }
}
