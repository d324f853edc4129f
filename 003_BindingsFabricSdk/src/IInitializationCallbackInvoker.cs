/*
 * Lets managed code hold a Java InitializationCallback object and call its success and failure
 * methods through JNI, and lets calls arriving from Java reach a managed implementation. The
 * constructor first checks the handle's type, then keeps a global reference to the object's own
 * class. Method ids are looked up on that class at the first call and cached per instance. Dispose
 * releases the class reference before the base releases the object.
 */
namespace Bindings.FabricSdk
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='InitializationCallback']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/InitializationCallback", DoNotGenerateAcw=true)]
	internal class IInitializationCallbackInvoker : global::Java.Lang.Object, IInitializationCallback
	{

		/// <summary>
		/// Resolved once for the type and read only by Validate, to test whether a handle
		/// implements the Java interface.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/InitializationCallback");

		IntPtr class_ref;

		public IInitializationCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			// A local class reference dies when the current native frame returns, so it is
			// promoted to a global one and the local is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IInitializationCallbackInvoker); }
		}

		public static IInitializationCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInitializationCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the argument to the base constructor, so a handle of the wrong Java type
			// throws InvalidCastException before any wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.InitializationCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field after deletion keeps a second Dispose from deleting the same
			// global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_failure_Ljava_lang_Exception_;
		static Delegate GetFailure_Ljava_lang_Exception_Handler ()
		{
			// Creates the wrapped delegate for n_Failure only once and hands back the cached one
			// on later requests.
			if (cb_failure_Ljava_lang_Exception_ == null)
				cb_failure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Failure_Ljava_lang_Exception_);
			return cb_failure_Ljava_lang_Exception_;
		}

		static void n_Failure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
		{
			// DoNotTransfer leaves the incoming references owned by Java; both objects are looked
			// up or wrapped, and the call goes to the managed implementation.
			IInitializationCallback __this = global::Java.Lang.Object.GetObject<IInitializationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.Failure (exception);
		}

		IntPtr id_failure_Ljava_lang_Exception_;
		public unsafe void Failure (global::Java.Lang.Exception exception)
		{
			if (id_failure_Ljava_lang_Exception_ == IntPtr.Zero)
				id_failure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "failure", "(Ljava/lang/Exception;)V");
			// The single argument is built on the stack, and JValue passes the exception's
			// existing handle, so no extra local reference needs freeing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (exception);
			JNIEnv.CallVoidMethod (Handle, id_failure_Ljava_lang_Exception_, __args);
		}

		static Delegate cb_success_Ljava_lang_Object_;
		static Delegate GetSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_success_Ljava_lang_Object_ == null)
				cb_success_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Success_Ljava_lang_Object_);
			return cb_success_Ljava_lang_Object_;
		}

		static void n_Success_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			IInitializationCallback __this = global::Java.Lang.Object.GetObject<IInitializationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object t = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_t, JniHandleOwnership.DoNotTransfer);
			__this.Success (t);
		}

		IntPtr id_success_Ljava_lang_Object_;
		public unsafe void Success (global::Java.Lang.Object t)
		{
			if (id_success_Ljava_lang_Object_ == IntPtr.Zero)
				id_success_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "success", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (t);
			JNIEnv.CallVoidMethod (Handle, id_success_Ljava_lang_Object_, __args);
		}
	}
}
