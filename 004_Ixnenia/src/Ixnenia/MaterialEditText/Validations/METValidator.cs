/*
 * Lets C# use and subclass the Java validator class
 * com.ixnenia.materialedittext.validation.METValidator, which holds an error message and declares
 * an abstract isValid check that takes a CharSequence and an empty flag. Each Register attribute
 * names a Get...Handler method that builds a delegate around a static n_ callback once. Through
 * these callbacks, Java calls on a managed subclass reach its C# ErrorMessage and IsValid. Calls
 * in the other direction go through cached JNI method IDs. METValidatorInvoker supplies the
 * concrete IsValid for wrapped Java instances by calling Java's own isValid.
 */
using System;
using Android.Runtime;

namespace Ixnenia.MaterialEditText.Validations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']"
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/validation/METValidator", DoNotGenerateAcw = true)]
	public abstract class METValidator : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class handle is looked up once and cached in java_class_handle.
				return JNIEnv.FindClass ("com/ixnenia/materialedittext/validation/METValidator", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (METValidator); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected METValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']/constructor[@name='METValidator' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe METValidator (string errorMessage)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The message goes to Java as a new local reference; the Java constructor keeps its own copy, so the
			// reference is released once construction is done.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_errorMessage);
				// A managed subclass needs its own Java peer type so that Java calls to isValid reach the C#
				// override; only this exact type is built from the Java class directly.
				if (GetType () != typeof (METValidator)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// Only the exact-type path caches this ID, in a static field shared by all
				// instances.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// The finally also runs on the early return for subclasses and when construction
				// throws, so the message reference is freed on every path.
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		static Delegate cb_getErrorMessage;
#pragma warning disable 0169
		static Delegate GetGetErrorMessageHandler ()
		{
			// Delegates are created on first request and reused, and the other handlers below
			// follow the same pattern.
			if (cb_getErrorMessage == null)
				cb_getErrorMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorMessage);
			return cb_getErrorMessage;
		}

		static IntPtr n_GetErrorMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Ixnenia.MaterialEditText.Validations.METValidator __this = global::Java.Lang.Object.GetObject<global::Ixnenia.MaterialEditText.Validations.METValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java gets a new local string reference, which becomes its to release.
			return JNIEnv.NewString (__this.ErrorMessage);
		}
#pragma warning restore 0169

		static Delegate cb_setErrorMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetErrorMessage_Ljava_lang_String_Handler ()
		{
			if (cb_setErrorMessage_Ljava_lang_String_ == null)
				cb_setErrorMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetErrorMessage_Ljava_lang_String_);
			return cb_setErrorMessage_Ljava_lang_String_;
		}

		static void n_SetErrorMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorMessage)
		{
			global::Ixnenia.MaterialEditText.Validations.METValidator __this = global::Java.Lang.Object.GetObject<global::Ixnenia.MaterialEditText.Validations.METValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the text while leaving Java's reference with Java.
			__this.ErrorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
		}
#pragma warning restore 0169

		static IntPtr id_getErrorMessage;
		static IntPtr id_setErrorMessage_Ljava_lang_String_;
		/// <summary>
		/// The text that validation sets as the edit text's error when this validator fails.
		/// </summary>
		public virtual unsafe string ErrorMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']/method[@name='getErrorMessage' and count(parameter)=0]"
			[Register ("getErrorMessage", "()Ljava/lang/String;", "GetGetErrorMessageHandler")]
			get {
				if (id_getErrorMessage == IntPtr.Zero)
					id_getErrorMessage = JNIEnv.GetMethodID (class_ref, "getErrorMessage", "()Ljava/lang/String;");
				// ThresholdType is METValidator here and METValidatorInvoker in the invoker, so an
				// invoker makes an ordinary virtual call. A managed subclass works differently:
				// for class MyValidator : METValidator, GetType is MyValidator and ThresholdType
				// is METValidator, so the METValidator Java method is called nonvirtually. This
				// way, a base.ErrorMessage call inside a C# override does not dispatch back into
				// that override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getErrorMessage), JniHandleOwnership.TransferLocalRef);
				// This path looks the method ID up on every call instead of caching it.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getErrorMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']/method[@name='setErrorMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setErrorMessage", "(Ljava/lang/String;)V", "GetSetErrorMessage_Ljava_lang_String_Handler")]
			set {
				if (id_setErrorMessage_Ljava_lang_String_ == IntPtr.Zero)
					id_setErrorMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setErrorMessage", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// This makes the same virtual or nonvirtual choice as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setErrorMessage_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setErrorMessage", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The string reference is freed whichever call was made, and even if the Java
					// call fails.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_isValid_Ljava_lang_CharSequence_Z;
#pragma warning disable 0169
		static Delegate GetIsValid_Ljava_lang_CharSequence_ZHandler ()
		{
			if (cb_isValid_Ljava_lang_CharSequence_Z == null)
				cb_isValid_Ljava_lang_CharSequence_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_IsValid_Ljava_lang_CharSequence_Z);
			return cb_isValid_Ljava_lang_CharSequence_Z;
		}

		/// <summary>
		/// Java calls into this when isValid runs on a managed subclass; DoNotTransfer because the JNI
		/// references still belong to the caller.
		/// </summary>
		static bool n_IsValid_Ljava_lang_CharSequence_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_text, bool isEmpty)
		{
			global::Ixnenia.MaterialEditText.Validations.METValidator __this = global::Java.Lang.Object.GetObject<global::Ixnenia.MaterialEditText.Validations.METValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java text is wrapped as ICharSequence without taking over its reference.
			global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_text, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid (text, isEmpty);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']/method[@name='isValid' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("isValid", "(Ljava/lang/CharSequence;Z)Z", "GetIsValid_Ljava_lang_CharSequence_ZHandler")]
		public abstract bool IsValid (global::Java.Lang.ICharSequence text, bool isEmpty);

		// Helper overload that accepts a "string text" instead of specifying "Java.Lang.ICharSequence text".
		public bool IsValid (string text, bool isEmpty)
		{
			// A null string passes through as a null ICharSequence; otherwise a temporary Java
			// string wraps it and is disposed after the call.
			var text_jls = text == null ? null : new Java.Lang.String (text);
			bool __ret = this.IsValid (text_jls, isEmpty);
			if (text_jls != null)
				(text_jls).Dispose ();
			return __ret;
		}
	}

	/// <summary>
	/// Wraps Java validators with no managed subclass and forwards isValid through JNI.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/validation/METValidator", DoNotGenerateAcw = true)]
	internal class METValidatorInvoker : METValidator {

		/// <summary>
		/// This ID is shared by all invoker instances, since it comes from the METValidator class.
		/// </summary>
		static IntPtr id_isValid_Ljava_lang_CharSequence_Z;
		public METValidatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (METValidatorInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METValidator']/method[@name='isValid' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("isValid", "(Ljava/lang/CharSequence;Z)Z", "GetIsValid_Ljava_lang_CharSequence_ZHandler")]
		public override unsafe bool IsValid (global::Java.Lang.ICharSequence text, bool isEmpty)
		{
			if (id_isValid_Ljava_lang_CharSequence_Z == IntPtr.Zero)
				id_isValid_Ljava_lang_CharSequence_Z = JNIEnv.GetMethodID (class_ref, "isValid", "(Ljava/lang/CharSequence;Z)Z");
			// The managed text is turned into a local JNI reference for the call and deleted
			// afterwards.
			IntPtr native_text = Android.Runtime.CharSequence.ToLocalJniHandle (text);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_text);
				__args [1] = new JValue (isEmpty);
				// This is a virtual call, so Java runs the isValid of the object's actual class.
				return JNIEnv.CallBooleanMethod (Handle, id_isValid_Ljava_lang_CharSequence_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
				// Keeps text reachable until after the Java call, so its wrapper is not collected
				// while Java still uses the reference derived from it.
				GC.KeepAlive (text);
			}
		}
	}
}
