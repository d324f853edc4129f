/*
 * Wraps a Java object implementing io.fabric.sdk.android.services.common.DeviceIdentifierProvider
 * so C# can read its map of device identifier types to strings as an IDictionary. The constructor
 * validates the handle's Java type and holds a global reference to its concrete class for method
 * lookups until Dispose. In the other direction, n_GetDeviceIdentifiers lets Java read
 * DeviceIdentifiers from a managed implementation by converting the dictionary to a Java Map.
 */
namespace Bindings.FabricSdk.Services.Common
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.common']/interface[@name='DeviceIdentifierProvider']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/services/common/DeviceIdentifierProvider", DoNotGenerateAcw=true)]
	internal class IDeviceIdentifierProviderInvoker : global::Java.Lang.Object, IDeviceIdentifierProvider
	{

		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/services/common/DeviceIdentifierProvider");

		IntPtr class_ref;

		public IDeviceIdentifierProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			// The class reference must outlive this call, so the local one from GetObjectClass
			// becomes global and the local one is then freed.
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDeviceIdentifierProviderInvoker); }
		}

		public static IDeviceIdentifierProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceIdentifierProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose Java object is not a DeviceIdentifierProvider is rejected here,
			// before the base constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.services.common.DeviceIdentifierProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getDeviceIdentifiers;
		static Delegate GetGetDeviceIdentifiersHandler ()
		{
			if (cb_getDeviceIdentifiers == null)
				cb_getDeviceIdentifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceIdentifiers);
			return cb_getDeviceIdentifiers;
		}

		static IntPtr n_GetDeviceIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			IDeviceIdentifierProvider __this = global::Java.Lang.Object.GetObject<IDeviceIdentifierProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed dictionary is turned into a new local Java Map reference that the Java
			// caller owns.
			return global::Android.Runtime.JavaDictionary<IdManager.DeviceIdentifierType, string>.ToLocalJniHandle (__this.DeviceIdentifiers);
		}

		IntPtr id_getDeviceIdentifiers;
		public unsafe global::System.Collections.Generic.IDictionary<IdManager.DeviceIdentifierType, string> DeviceIdentifiers {
			get {
				if (id_getDeviceIdentifiers == IntPtr.Zero)
					id_getDeviceIdentifiers = JNIEnv.GetMethodID (class_ref, "getDeviceIdentifiers", "()Ljava/util/Map;");
				// Every read calls into Java and wraps a fresh Map; only the method ID is cached.
				return global::Android.Runtime.JavaDictionary<IdManager.DeviceIdentifierType, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDeviceIdentifiers), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
