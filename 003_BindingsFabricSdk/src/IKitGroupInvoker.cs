/*
 * Wraps a Java KitGroup so managed code can read its kits, and routes Java's getKits calls to a
 * managed implementation. Construction, the type check, the per-instance class reference and its
 * release in Dispose follow the same steps as the callback and logger invokers.
 */
namespace Bindings.FabricSdk
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='KitGroup']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/KitGroup", DoNotGenerateAcw=true)]
	internal class IKitGroupInvoker : global::Java.Lang.Object, IKitGroup
	{

		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/KitGroup");

		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor. The object's own class, not the interface, is
		/// kept, because the getKits id is looked up on it.
		/// </summary>
		public IKitGroupInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IKitGroupInvoker); }
		}

		public static IKitGroup GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKitGroup> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.KitGroup"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getKits;
		static Delegate GetGetKitsHandler ()
		{
			if (cb_getKits == null)
				cb_getKits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKits);
			return cb_getKits;
		}

		static IntPtr n_GetKits (IntPtr jnienv, IntPtr native__this)
		{
			IKitGroup __this = global::Java.Lang.Object.GetObject<IKitGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed collection is turned into a new local JNI reference, which Java receives
			// as the return value.
			return global::Android.Runtime.JavaCollection<global::Bindings.FabricSdk.Kit>.ToLocalJniHandle (__this.Kits);
		}

		IntPtr id_getKits;
		/// <summary>
		/// The Java collection is wrapped again as a managed ICollection on every read; only the
		/// method id is cached.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::Bindings.FabricSdk.Kit> Kits {
			get {
				if (id_getKits == IntPtr.Zero)
					id_getKits = JNIEnv.GetMethodID (class_ref, "getKits", "()Ljava/util/Collection;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// wrapper, which then becomes responsible for releasing it.
				return global::Android.Runtime.JavaCollection<global::Bindings.FabricSdk.Kit>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getKits), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
