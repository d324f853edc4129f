/*
 * Wraps a Java object implementing io.fabric.sdk.android.services.cache.ValueLoader so C# code can
 * call its load method through the IValueLoader interface. The constructor checks the handle's
 * Java type before the base class takes it. It then keeps a global reference to the object's
 * concrete class, which method lookups use and Dispose frees. The static handler and its n_
 * callback let Java invoke Load on a managed implementation and pass the result back as a JNI
 * reference.
 */
namespace Bindings.FabricSdk.Services.Cache
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.cache']/interface[@name='ValueLoader']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/services/cache/ValueLoader", DoNotGenerateAcw=true)]
	internal class IValueLoaderInvoker : global::Java.Lang.Object, IValueLoader
	{

		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/services/cache/ValueLoader");

		IntPtr class_ref;

		public IValueLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that stops being valid when the current JNI
			// frame ends, so it is promoted to a global one and the local copy is freed.
			var class_local = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IValueLoaderInvoker); }
		}

		public static IValueLoader GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IValueLoader> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs before the base constructor, so a handle of the wrong Java type throws
			// InvalidCastException and is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.services.cache.ValueLoader"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a repeated Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_load_Landroid_content_Context_;
		static Delegate GetLoad_Landroid_content_Context_Handler ()
		{
			if (cb_load_Landroid_content_Context_ == null)
				cb_load_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Load_Landroid_content_Context_);
			return cb_load_Landroid_content_Context_;
		}

		static IntPtr n_Load_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			IValueLoader __this = global::Java.Lang.Object.GetObject<IValueLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The caller's references are borrowed, hence DoNotTransfer; the loaded object goes
			// back as a new local reference for Java to own.
			return JNIEnv.ToLocalJniHandle (__this.Load (context));
		}

		IntPtr id_load_Landroid_content_Context_;
		public unsafe global::Java.Lang.Object Load (global::Android.Content.Context context)
		{
			// The method ID is looked up on the object's own class and cached per instance.
			if (id_load_Landroid_content_Context_ == IntPtr.Zero)
				id_load_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "load", "(Landroid/content/Context;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// TransferLocalRef lets the returned wrapper take over the local reference from the
			// call.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_load_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
