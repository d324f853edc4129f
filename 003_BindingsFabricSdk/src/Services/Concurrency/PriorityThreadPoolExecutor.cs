/*
 * Wraps the Java PriorityThreadPoolExecutor class for managed code and binds only its
 * parameterless static factory. The class handle is looked up on first use and cached in
 * java_class_handle. The factory's method ID is also cached on its first call, so later calls skip
 * both JNI lookups.
 */
namespace Bindings.FabricSdk.Services.Concurrency
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath class reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/class[@name='PriorityThreadPoolExecutor']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor", DoNotGenerateAcw=true)]
	public class PriorityThreadPoolExecutor : global::Java.Util.Concurrent.ThreadPoolExecutor
	{

		/// <summary>
		/// Starts as IntPtr.Zero; the first read of class_ref fills it through JNIEnv.FindClass,
		/// and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PriorityThreadPoolExecutor); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance; transfer tells the wrapper
		/// whether it takes over the passed JNI reference.
		/// </summary>
		protected PriorityThreadPoolExecutor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_create;
		/// <summary>
		/// These two IDs are declared here, but only the parameterless Create is bound, so nothing
		/// uses them.
		/// </summary>
		static IntPtr id_create_I;
		static IntPtr id_create_II;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.concurrency']/class[@name='PriorityThreadPoolExecutor']/method[@name='create' and count(parameter)=0]"
		[Register("create", "()Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;", "")]
		public static PriorityThreadPoolExecutor Create()
		{
			if (id_create == IntPtr.Zero)
				id_create = JNIEnv.GetStaticMethodID (class_ref, "create", "()Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;");
			try {
				// The static call returns a local reference, and TransferLocalRef hands that
				// reference to the new wrapper, which takes ownership of it.
				return global::Java.Lang.Object.GetObject<PriorityThreadPoolExecutor> (JNIEnv.CallStaticObjectMethod  (class_ref, id_create), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
