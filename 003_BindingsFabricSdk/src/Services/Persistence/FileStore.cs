/*
 * Binds the Java FileStore interface, which reports four directories as java.io.File: cache,
 * external cache, external files and files. IFileStoreInvoker wraps a Java object that implements
 * FileStore. It checks the object's type when constructed and keeps a global reference to the
 * object's concrete class for method lookups. Getters look up their method ID on first use and
 * cache it on the instance. In the other direction, Java invokes the static n_ methods through
 * delegates from the Get...Handler methods, and these read the same property from the managed
 * object.
 */
namespace Bindings.FabricSdk.Services.Persistence
{
	using System;
	using System.IO;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']"
	[Register("io/fabric/sdk/android/services/persistence/FileStore", "", "Bindings.FabricSdk.Services.Persistence.IFileStoreInvoker")]
	public interface IFileStore : IJavaObject
	{
		global::Java.IO.File CacheDir {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']/method[@name='getCacheDir' and count(parameter)=0]"
			[Register("getCacheDir", "()Ljava/io/File;", "GetGetCacheDirHandler:Bindings.FabricSdk.Services.Persistence.IFileStoreInvoker, FabricSdk.Platform")]
			get;
		}

		global::Java.IO.File ExternalCacheDir {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']/method[@name='getExternalCacheDir' and count(parameter)=0]"
			[Register("getExternalCacheDir", "()Ljava/io/File;", "GetGetExternalCacheDirHandler:Bindings.FabricSdk.Services.Persistence.IFileStoreInvoker, FabricSdk.Platform")]
			get;
		}

		global::Java.IO.File ExternalFilesDir {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']/method[@name='getExternalFilesDir' and count(parameter)=0]"
			[Register("getExternalFilesDir", "()Ljava/io/File;", "GetGetExternalFilesDirHandler:Bindings.FabricSdk.Services.Persistence.IFileStoreInvoker, FabricSdk.Platform")]
			get;
		}

		global::Java.IO.File FilesDir {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']/method[@name='getFilesDir' and count(parameter)=0]"
			[Register("getFilesDir", "()Ljava/io/File;", "GetGetFilesDirHandler:Bindings.FabricSdk.Services.Persistence.IFileStoreInvoker, FabricSdk.Platform")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.persistence']/interface[@name='FileStore']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/services/persistence/FileStore", DoNotGenerateAcw=true)]
	internal class IFileStoreInvoker : global::Java.Lang.Object, IFileStore
	{

		/// <summary>
		/// Handle to the FileStore interface, found once when the type initializes and read only by
		/// Validate.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/services/persistence/FileStore");

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, taken in the constructor
		/// and released in Dispose; all four getters look up their method IDs through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// If Validate throws, the base constructor never runs. The class lookup yields a local
		/// reference that is valid only for the current JNI frame, so it is copied to a global
		/// reference before being deleted.
		/// </summary>
		public IFileStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFileStoreInvoker); }
		}

		public static IFileStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFileStore> (handle, transfer);
		}

		/// <summary>
		/// Passes the handle through when it implements FileStore; otherwise it throws
		/// InvalidCastException with the object's real Java class name in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.services.persistence.FileStore"));
			return handle;
		}

		/// <summary>
		/// The IntPtr.Zero check lets a repeated Dispose run without deleting the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handler delegates are static: each is built on first request and then shared by all
		/// instances.
		/// </summary>
		static Delegate cb_getCacheDir;
		static Delegate GetGetCacheDirHandler ()
		{
			if (cb_getCacheDir == null)
				cb_getCacheDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheDir);
			return cb_getCacheDir;
		}

		/// <summary>
		/// Java-to-managed path for getCacheDir: the receiver is wrapped without taking ownership,
		/// and the File result goes back as a new local reference that Java takes over.
		/// </summary>
		static IntPtr n_GetCacheDir (IntPtr jnienv, IntPtr native__this)
		{
			IFileStore __this = global::Java.Lang.Object.GetObject<IFileStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CacheDir);
		}

		/// <summary>
		/// For example, on the first CacheDir read this is IntPtr.Zero, so GetMethodID runs; on the
		/// second read it is already set and the lookup is skipped.
		/// </summary>
		IntPtr id_getCacheDir;
		public global::Java.IO.File CacheDir {
			get {
				if (id_getCacheDir == IntPtr.Zero)
					id_getCacheDir = JNIEnv.GetMethodID (class_ref, "getCacheDir", "()Ljava/io/File;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// File wrapper, which takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getCacheDir), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExternalCacheDir;
		static Delegate GetGetExternalCacheDirHandler ()
		{
			if (cb_getExternalCacheDir == null)
				cb_getExternalCacheDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExternalCacheDir);
			return cb_getExternalCacheDir;
		}

		static IntPtr n_GetExternalCacheDir (IntPtr jnienv, IntPtr native__this)
		{
			IFileStore __this = global::Java.Lang.Object.GetObject<IFileStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExternalCacheDir);
		}

		IntPtr id_getExternalCacheDir;
		public global::Java.IO.File ExternalCacheDir {
			get {
				if (id_getExternalCacheDir == IntPtr.Zero)
					id_getExternalCacheDir = JNIEnv.GetMethodID (class_ref, "getExternalCacheDir", "()Ljava/io/File;");
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getExternalCacheDir), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExternalFilesDir;
		static Delegate GetGetExternalFilesDirHandler ()
		{
			if (cb_getExternalFilesDir == null)
				cb_getExternalFilesDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExternalFilesDir);
			return cb_getExternalFilesDir;
		}

		/// <summary>
		/// Reads ExternalFilesDir from the managed implementation for a Java caller and leaves
		/// ownership of the receiver handle with Java.
		/// </summary>
		static IntPtr n_GetExternalFilesDir (IntPtr jnienv, IntPtr native__this)
		{
			IFileStore __this = global::Java.Lang.Object.GetObject<IFileStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExternalFilesDir);
		}

		IntPtr id_getExternalFilesDir;
		public global::Java.IO.File ExternalFilesDir {
			get {
				if (id_getExternalFilesDir == IntPtr.Zero)
					id_getExternalFilesDir = JNIEnv.GetMethodID (class_ref, "getExternalFilesDir", "()Ljava/io/File;");
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getExternalFilesDir), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFilesDir;
		static Delegate GetGetFilesDirHandler ()
		{
			if (cb_getFilesDir == null)
				cb_getFilesDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilesDir);
			return cb_getFilesDir;
		}

		/// <summary>
		/// Like the other three callbacks, this converts the managed File to a local JNI handle for
		/// the return to Java.
		/// </summary>
		static IntPtr n_GetFilesDir (IntPtr jnienv, IntPtr native__this)
		{
			IFileStore __this = global::Java.Lang.Object.GetObject<IFileStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FilesDir);
		}

		IntPtr id_getFilesDir;
		public global::Java.IO.File FilesDir {
			get {
				if (id_getFilesDir == IntPtr.Zero)
					id_getFilesDir = JNIEnv.GetMethodID (class_ref, "getFilesDir", "()Ljava/io/File;");
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getFilesDir), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
