/*
 * Binds the Java Task interface, which carries an error Throwable and a finished flag, both
 * readable and writable. ITaskInvoker wraps a Java object that implements Task. It checks the
 * object's type on construction and keeps a global reference to the object's class for method
 * lookups. Accessors cache their JNI method ID per instance on first use. The static n_ methods
 * run the other way: Java reaches them through delegates made by the Get...Handler methods, and
 * they forward to the managed ITask.
 */
namespace Bindings.FabricSdk.Services.Concurrency
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']"
	[Register("io/fabric/sdk/android/services/concurrency/Task", "", "Bindings.FabricSdk.Services.Concurrency.ITaskInvoker")]
	public interface ITask : IJavaObject
	{
		global::Java.Lang.Throwable Error {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']/method[@name='getError' and count(parameter)=0]"
			[Register("getError", "()Ljava/lang/Throwable;", "GetGetErrorHandler:Bindings.FabricSdk.Services.Concurrency.ITaskInvoker, FabricSdk.Platform")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']/method[@name='setError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
			[Register("setError", "(Ljava/lang/Throwable;)V", "GetSetError_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.Services.Concurrency.ITaskInvoker, FabricSdk.Platform")]
			set;
		}

		bool Finished {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']/method[@name='isFinished' and count(parameter)=0]"
			[Register("isFinished", "()Z", "GetIsFinishedHandler:Bindings.FabricSdk.Services.Concurrency.ITaskInvoker, FabricSdk.Platform")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']/method[@name='setFinished' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setFinished", "(Z)V", "GetSetFinished_ZHandler:Bindings.FabricSdk.Services.Concurrency.ITaskInvoker, FabricSdk.Platform")]
			set;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/interface[@name='Task']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/services/concurrency/Task", DoNotGenerateAcw=true)]
	internal class ITaskInvoker : global::Java.Lang.Object, ITask
	{

		/// <summary>
		/// Reference to the Task interface itself, resolved once at type initialization; only
		/// Validate reads it, to test instances.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/services/concurrency/Task");

		/// <summary>
		/// Global reference to the wrapped object's runtime class rather than to the interface;
		/// each method ID below is looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as the base-constructor argument, so a handle of the wrong type throws
		/// before the wrapper takes it. The class comes back as a local reference, which stops
		/// being valid once the current JNI call returns, so it is promoted to a global reference
		/// and the local one is freed.
		/// </summary>
		public ITaskInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITaskInvoker); }
		}

		public static ITask GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITask> (handle, transfer);
		}

		/// <summary>
		/// If the handle does not implement Task, this throws InvalidCastException naming the
		/// object's actual Java class; otherwise it returns the handle unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.services.concurrency.Task"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the release means a second Dispose skips DeleteGlobalRef instead
		/// of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getError;
		/// <summary>
		/// Creates the delegate that Java invokes for getError on the first request and returns the
		/// cached one afterwards; ITask's Register attribute names this method.
		/// </summary>
		static Delegate GetGetErrorHandler ()
		{
			if (cb_getError == null)
				cb_getError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetError);
			return cb_getError;
		}

		/// <summary>
		/// The receiver is wrapped with DoNotTransfer because Java still owns that reference; the
		/// Error value goes back as a fresh local reference for Java to take over.
		/// </summary>
		static IntPtr n_GetError (IntPtr jnienv, IntPtr native__this)
		{
			ITask __this = global::Java.Lang.Object.GetObject<ITask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Error);
		}

		/// <summary>
		/// This is cached per instance, not statically, because the ID comes from this instance's
		/// class_ref; it stays IntPtr.Zero until the first Error read.
		/// </summary>
		IntPtr id_getError;
		public global::Java.Lang.Throwable Error {
			get {
				if (id_getError == IntPtr.Zero)
					id_getError = JNIEnv.GetMethodID (class_ref, "getError", "()Ljava/lang/Throwable;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (JNIEnv.CallObjectMethod  (Handle, id_getError), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setError_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_setError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "setError", "(Ljava/lang/Throwable;)V");
				// The new Throwable goes to Java's setError as its only argument, packed in a
				// one-element JValue array.
				JNIEnv.CallVoidMethod (Handle, id_setError_Ljava_lang_Throwable_, new JValue [] { new JValue (value) });
			}
		}

		static Delegate cb_setError_Ljava_lang_Throwable_;
		static Delegate GetSetError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_setError_Ljava_lang_Throwable_ == null)
				cb_setError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetError_Ljava_lang_Throwable_);
			return cb_setError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Both incoming handles belong to the Java caller, so neither wrapper takes ownership.
		/// </summary>
		static void n_SetError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_throwable)
		{
			ITask __this = global::Java.Lang.Object.GetObject<ITask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.Error = throwable;
		}

		IntPtr id_setError_Ljava_lang_Throwable_;

		static Delegate cb_isFinished;
		static Delegate GetIsFinishedHandler ()
		{
			if (cb_isFinished == null)
				cb_isFinished = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFinished);
			return cb_isFinished;
		}

		static bool n_IsFinished (IntPtr jnienv, IntPtr native__this)
		{
			ITask __this = global::Java.Lang.Object.GetObject<ITask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Finished;
		}

		IntPtr id_isFinished;
		public bool Finished {
			get {
				if (id_isFinished == IntPtr.Zero)
					id_isFinished = JNIEnv.GetMethodID (class_ref, "isFinished", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isFinished);
			}
			set {
				if (id_setFinished_Z == IntPtr.Zero)
					id_setFinished_Z = JNIEnv.GetMethodID (class_ref, "setFinished", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setFinished_Z, new JValue [] { new JValue (value) });
			}
		}

		static Delegate cb_setFinished_Z;
		static Delegate GetSetFinished_ZHandler ()
		{
			if (cb_setFinished_Z == null)
				cb_setFinished_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFinished_Z);
			return cb_setFinished_Z;
		}

		static void n_SetFinished_Z (IntPtr jnienv, IntPtr native__this, bool finished)
		{
			ITask __this = global::Java.Lang.Object.GetObject<ITask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Finished = finished;
		}

		IntPtr id_setFinished_Z;
	}

}
