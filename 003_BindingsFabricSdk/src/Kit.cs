/*
 * Exposes the Java class io.fabric.sdk.android.Kit to C# as an abstract wrapper type whose
 * parameterless constructor creates the matching Java object through JNI. KitInvoker is the
 * concrete type used to wrap existing Java Kit objects, and it differs from Kit only in reporting
 * itself as ThresholdType.
 */
using System;
using Android.Runtime;

namespace Bindings.FabricSdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Kit']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/Kit", DoNotGenerateAcw=true)]
	public abstract partial class Kit : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first read and returns the cached
				// handle after that.
				return JNIEnv.FindClass ("io/fabric/sdk/android/Kit", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Kit); }
		}

		protected Kit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Kit']/constructor[@name='Kit' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Kit ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is instantiated from its own registered Java type; the cached
				// no-argument constructor ID of the Java Kit class is used only when the runtime
				// type is exactly Kit.
				if (GetType () != typeof (Kit)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("io/fabric/sdk/android/Kit", DoNotGenerateAcw=true)]
	internal partial class KitInvoker : Kit {

		public KitInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (KitInvoker); }
		}
	}
}
