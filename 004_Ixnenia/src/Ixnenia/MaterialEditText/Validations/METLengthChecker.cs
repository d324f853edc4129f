/*
 * Exposes a Java length-checking class to C# through JNI, so managed code can subclass it and can
 * call Java instances of it. When a managed subclass is built, the parameterless constructor
 * creates its Java peer. When Java calls getLength on that peer, the registered handler supplies
 * n_GetLength_Ljava_lang_CharSequence_, which turns the raw handles back into managed objects and
 * calls the C# override. A Java instance that reaches managed code without a managed subclass is
 * wrapped in METLengthCheckerInvoker, whose GetLength calls the Java method. The class handle,
 * constructor ID, callback delegate and method ID are static and are filled on first use.
 */
using System;
using Android.Runtime;

namespace Ixnenia.MaterialEditText.Validations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METLengthChecker']"
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/validation/METLengthChecker", DoNotGenerateAcw = true)]
	public abstract class METLengthChecker : global::Java.Lang.Object {

		/// <summary>
		/// Java class reference, filled through FindClass the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixnenia/materialedittext/validation/METLengthChecker", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (METLengthChecker); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// handle.
		/// </summary>
		protected METLengthChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METLengthChecker']/constructor[@name='METLengthChecker' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public METLengthChecker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists, so creating another would tie
			// two Java objects to one managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass gets a Java peer of its own runtime type, so that Java calls
				// to getLength reach the C# override.
				if (GetType () != typeof (METLengthChecker)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused for every later instance of the
				// base type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		/// <summary>
		/// Holding the delegate in a static field means it is created once and stays reachable
		/// while Java can still call it.
		/// </summary>
		static Delegate cb_getLength_Ljava_lang_CharSequence_;
#pragma warning disable 0169
		static Delegate GetGetLength_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_getLength_Ljava_lang_CharSequence_ == null)
				cb_getLength_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetLength_Ljava_lang_CharSequence_);
			return cb_getLength_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Java calls this for getLength on a managed peer. Neither handle is owned here, and the
		/// override's result goes back as the Java int.
		/// </summary>
		static int n_GetLength_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::Ixnenia.MaterialEditText.Validations.METLengthChecker __this = global::Java.Lang.Object.GetObject<global::Ixnenia.MaterialEditText.Validations.METLengthChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_text, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetLength (text);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METLengthChecker']/method[@name='getLength' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("getLength", "(Ljava/lang/CharSequence;)I", "GetGetLength_Ljava_lang_CharSequence_Handler")]
		public abstract int GetLength (global::Java.Lang.ICharSequence text);

		// Helper overload that accepts a "string text" instead of specifying "Java.Lang.ICharSequence text".
		public int GetLength (string text)
		{
			// A non-null string is copied into a temporary Java string, which is disposed after
			// the call to release its reference. A null string is passed on as null.
			var text_jls = text == null ? null : new Java.Lang.String (text);
			int __ret = this.GetLength (text_jls);
			if (text_jls != null)
				(text_jls).Dispose ();
			return __ret;
		}
	}

	/// <summary>
	/// Concrete wrapper for Java objects of this abstract type that have no managed subclass;
	/// GetLength forwards to the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/validation/METLengthChecker", DoNotGenerateAcw = true)]
	internal class METLengthCheckerInvoker : METLengthChecker {

		static IntPtr id_getLength_Ljava_lang_CharSequence_;
		public METLengthCheckerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (METLengthCheckerInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixnenia.materialedittext.validation']/class[@name='METLengthChecker']/method[@name='getLength' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("getLength", "(Ljava/lang/CharSequence;)I", "GetGetLength_Ljava_lang_CharSequence_Handler")]
		public override unsafe int GetLength (global::Java.Lang.ICharSequence text)
		{
			// The method ID is cached after the first lookup.
			if (id_getLength_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_getLength_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "getLength", "(Ljava/lang/CharSequence;)I");
			// The local reference made here is deleted in finally even if the call throws.
			// KeepAlive keeps text from being collected before the Java call returns.
			IntPtr native_text = Android.Runtime.CharSequence.ToLocalJniHandle (text);
			try {
				// A single stack slot holds the one CharSequence argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_text);
				var __rm = JNIEnv.CallIntMethod (Handle, id_getLength_Ljava_lang_CharSequence_, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
				GC.KeepAlive (text);
			}
		}

	}
}
