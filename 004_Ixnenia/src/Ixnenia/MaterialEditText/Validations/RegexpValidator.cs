/*
 * Binds a Java validator class to .NET through the Xamarin.Android JNI runtime. The public
 * constructor builds the Java object from an error message and a regex, passed as Java strings.
 * For a .NET subclass it builds the subclass's own Java type instead. IsValid forwards to the Java
 * isValid method. The static n_ callback lets Java calls to isValid reach the virtual IsValid, so
 * .NET overrides run. The class handle and the method IDs are cached in static fields, which are
 * filled on first use.
 */
using System;
using Android.Runtime;

namespace Ixnenia.MaterialEditText.Validations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='RegexpValidator']"
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/validation/RegexpValidator", DoNotGenerateAcw = true)]
	public class RegexpValidator : global::Ixnenia.MaterialEditText.Validations.METValidator {

		/// <summary>
		/// Shared by all instances and filled by FindClass on first access; the `new` modifier
		/// hides the base class's field so this type resolves its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixnenia/materialedittext/validation/RegexpValidator", ref java_class_handle);
			}
		}

		/// <summary>
		/// IsValid compares GetType() with ThresholdType and uses ThresholdClass for the nonvirtual
		/// path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RegexpValidator); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides who owns the JNI
		/// reference.
		/// </summary>
		protected RegexpValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// A validator that passes when the whole text matches regex.
		/// </summary>
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='RegexpValidator']/constructor[@name='RegexpValidator' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe RegexpValidator (string errorMessage, string regex)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already bound, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// The strings become JNI local refs, which the finally block deletes even if
			// construction throws.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			IntPtr native_regex = JNIEnv.NewString (regex);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_errorMessage);
				__args [1] = new JValue (native_regex);
				// A subclass is created from its own Java type, so Java-side calls reach the
				// subclass rather than this class.
				if (GetType () != typeof (RegexpValidator)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;)V");
				// StartCreateInstance allocates the object, SetHandle takes over its local ref,
				// and then FinishCreateInstance runs the two-string constructor on it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorMessage);
				JNIEnv.DeleteLocalRef (native_regex);
			}
		}

		/// <summary>
		/// The wrapper delegate is created once and held here so it stays alive while Java can call
		/// it.
		/// </summary>
		static Delegate cb_isValid_Ljava_lang_CharSequence_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsValid; the runtime calls it to get the native
		/// callback for isValid.
		/// </summary>
		static Delegate GetIsValid_Ljava_lang_CharSequence_ZHandler ()
		{
			if (cb_isValid_Ljava_lang_CharSequence_Z == null)
				cb_isValid_Ljava_lang_CharSequence_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_IsValid_Ljava_lang_CharSequence_Z);
			return cb_isValid_Ljava_lang_CharSequence_Z;
		}

		/// <summary>
		/// It looks up the managed peer of native__this and wraps text without taking ownership. It
		/// then calls the virtual IsValid, so an override in a .NET subclass gets the call.
		/// </summary>
		static bool n_IsValid_Ljava_lang_CharSequence_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_text, bool isEmpty)
		{
			global::Ixnenia.MaterialEditText.Validations.RegexpValidator __this = global::Java.Lang.Object.GetObject<global::Ixnenia.MaterialEditText.Validations.RegexpValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_text, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid (text, isEmpty);
		}
#pragma warning restore 0169

		static IntPtr id_isValid_Ljava_lang_CharSequence_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='RegexpValidator']/method[@name='isValid' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("isValid", "(Ljava/lang/CharSequence;Z)Z", "GetIsValid_Ljava_lang_CharSequence_ZHandler")]
		public override unsafe bool IsValid (global::Java.Lang.ICharSequence text, bool isEmpty)
		{
			if (id_isValid_Ljava_lang_CharSequence_Z == IntPtr.Zero)
				id_isValid_Ljava_lang_CharSequence_Z = JNIEnv.GetMethodID (class_ref, "isValid", "(Ljava/lang/CharSequence;Z)Z");
			IntPtr native_text = Android.Runtime.CharSequence.ToLocalJniHandle (text);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_text);
				__args [1] = new JValue (isEmpty);
				// For a subclass, the nonvirtual call on ThresholdClass reaches this Java class's
				// isValid and does not loop back through n_ into the subclass override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValid_Ljava_lang_CharSequence_Z, __args);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValid", "(Ljava/lang/CharSequence;Z)Z"), __args);
			} finally {
				// The local ref for text is freed after the call. KeepAlive keeps text from being
				// collected before the Java call returns.
				JNIEnv.DeleteLocalRef (native_text);
				GC.KeepAlive (text);
			}
		}
	}
}
