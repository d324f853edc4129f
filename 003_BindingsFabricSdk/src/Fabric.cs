/*
 * Exposes a Java class and its nested builder to managed code through JNI, so C# callers can read
 * its state, look up kits and configure and start it. Each managed member caches a Java method ID
 * on first use, packs its arguments into JValue slots, calls into Java and wraps the returned
 * reference as a managed object, collection or string. Instance members compare the runtime type
 * with the bound type: an exact match dispatches virtually, while a managed subclass calls the
 * Java base method nonvirtually through ThresholdClass. The cb_ delegates and n_ methods run the
 * other way, letting Java invoke managed overrides of the registered members. Builder setters each
 * return a builder, so calls chain on the Java side until Build yields a Fabric wrapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Bindings.FabricSdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/Fabric", DoNotGenerateAcw=true)]
	public partial class Fabric : global::Java.Lang.Object {
		/// <summary>
		/// Global class reference filled in by JNIEnv.FindClass on the first read of class_ref. It
		/// stays zero until then and is shared by every static and instance call in this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class name once and returns the cached handle afterwards. Every
		/// method-ID lookup and static call below goes through this property rather than resolving
		/// the name again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/fabric/sdk/android/Fabric", ref java_class_handle);
			}
		}

		/// <summary>
		/// Marks the Java class at which bound code ends and subclass code begins. The members
		/// below pass it to CallNonvirtual* so that a managed subclass still reaches this class's
		/// own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance member compares this with GetType(). Equality means no managed subclass is
		/// involved, so a plain virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Fabric); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. The transfer argument
		/// says whether the wrapper takes over the incoming reference or only borrows it. In this
		/// file, Fabric instances come from With, SetCurrentActivity or Builder.Build rather than
		/// from a public constructor.
		/// </summary>
		protected Fabric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Delegate that lets Java call a managed override of ActivityLifecycleManager. It is
		/// created on first request and then reused.
		/// </summary>
		static Delegate cb_getActivityLifecycleManager;
		/// <summary>
		/// The getter's Register attribute names this connector. The runtime calls it when it
		/// registers native methods for a managed subclass, and JNINativeWrapper.CreateDelegate
		/// wraps n_GetActivityLifecycleManager so that Java can call it.
		/// </summary>
		static Delegate GetGetActivityLifecycleManagerHandler ()
		{
			if (cb_getActivityLifecycleManager == null)
				cb_getActivityLifecycleManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActivityLifecycleManager);
			return cb_getActivityLifecycleManager;
		}

		/// <summary>
		/// Entry point when Java invokes getActivityLifecycleManager on a subclass instance. It
		/// looks up the managed peer for native__this without taking ownership of the caller's
		/// reference, reads the virtual property (which may be overridden) and returns a new local
		/// reference for Java to consume.
		/// </summary>
		static IntPtr n_GetActivityLifecycleManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActivityLifecycleManager);
		}

		/// <summary>
		/// Cached method ID for getActivityLifecycleManager. Zero means it has not been looked up
		/// yet.
		/// </summary>
		static IntPtr id_getActivityLifecycleManager;
		public virtual global::Bindings.FabricSdk.ActivityLifecycleManager ActivityLifecycleManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getActivityLifecycleManager' and count(parameter)=0]"
			[Register ("getActivityLifecycleManager", "()Lio/fabric/sdk/android/ActivityLifecycleManager;", "GetGetActivityLifecycleManagerHandler")]
			get {
				// Resolve the ID once against class_ref, so later reads skip the JNI lookup.
				if (id_getActivityLifecycleManager == IntPtr.Zero)
					id_getActivityLifecycleManager = JNIEnv.GetMethodID (class_ref, "getActivityLifecycleManager", "()Lio/fabric/sdk/android/ActivityLifecycleManager;");
				// GetObject receives the returned local reference with TransferLocalRef, so the
				// wrapper owns it from then on and nothing here deletes it.
				try {

					// An exact Fabric wrapper calls virtually and lets Java choose the
					// implementation. For a managed subclass, a virtual call would enter the Java
					// subclass, which forwards to the managed override. If that override called
					// base it would loop, so the nonvirtual call through ThresholdClass runs this
					// class's Java method instead. That branch resolves its method ID against
					// ThresholdClass on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.ActivityLifecycleManager> (JNIEnv.CallObjectMethod (Handle, id_getActivityLifecycleManager), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.ActivityLifecycleManager> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActivityLifecycleManager", "()Lio/fabric/sdk/android/ActivityLifecycleManager;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for Java calls to getAppIdentifier on a managed subclass. It is
		/// created on first request, like the other cb_ fields.
		/// </summary>
		static Delegate cb_getAppIdentifier;
		static Delegate GetGetAppIdentifierHandler ()
		{
			if (cb_getAppIdentifier == null)
				cb_getAppIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppIdentifier);
			return cb_getAppIdentifier;
		}

		/// <summary>
		/// JNI can return only a reference, so the managed string is copied into a new Java string
		/// with NewString and that local reference goes back to Java.
		/// </summary>
		static IntPtr n_GetAppIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppIdentifier);
		}

		/// <summary>
		/// Method ID for getAppIdentifier. It is shared by all instances and set on the first read.
		/// </summary>
		static IntPtr id_getAppIdentifier;
		/// <summary>
		/// Reads the Java string and converts it with GetString. TransferLocalRef lets the
		/// conversion release the local reference once the characters are copied into the managed
		/// string.
		/// </summary>
		public virtual string AppIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getAppIdentifier' and count(parameter)=0]"
			[Register ("getAppIdentifier", "()Ljava/lang/String;", "GetGetAppIdentifierHandler")]
			get {
				if (id_getAppIdentifier == IntPtr.Zero)
					id_getAppIdentifier = JNIEnv.GetMethodID (class_ref, "getAppIdentifier", "()Ljava/lang/String;");
				try {

					// The same threshold check as ActivityLifecycleManager, so a managed subclass
					// reaches the Java base getter rather than its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppIdentifier), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of AppInstallIdentifier, created on first
		/// request.
		/// </summary>
		static Delegate cb_getAppInstallIdentifier;
		static Delegate GetGetAppInstallIdentifierHandler ()
		{
			if (cb_getAppInstallIdentifier == null)
				cb_getAppInstallIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallIdentifier);
			return cb_getAppInstallIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for getAppInstallIdentifier: it borrows the peer, reads the
		/// possibly overridden property and returns the result as a new Java string.
		/// </summary>
		static IntPtr n_GetAppInstallIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallIdentifier);
		}

		static IntPtr id_getAppInstallIdentifier;
		/// <summary>
		/// Each read makes a JNI call and builds a new managed string, so repeated reads return
		/// equal but separate string objects.
		/// </summary>
		public virtual string AppInstallIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getAppInstallIdentifier' and count(parameter)=0]"
			[Register ("getAppInstallIdentifier", "()Ljava/lang/String;", "GetGetAppInstallIdentifierHandler")]
			get {
				// Lookup by name and JNI signature. If the Java class lacks a method with exactly
				// this signature, the lookup fails at this point on first use.
				if (id_getAppInstallIdentifier == IntPtr.Zero)
					id_getAppInstallIdentifier = JNIEnv.GetMethodID (class_ref, "getAppInstallIdentifier", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppInstallIdentifier), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppInstallIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of CurrentActivity.
		/// </summary>
		static Delegate cb_getCurrentActivity;
		static Delegate GetGetCurrentActivityHandler ()
		{
			if (cb_getCurrentActivity == null)
				cb_getCurrentActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentActivity);
			return cb_getCurrentActivity;
		}

		/// <summary>
		/// Returns the managed Activity's Java handle as a new local reference so Java receives its
		/// own reference to the same object.
		/// </summary>
		static IntPtr n_GetCurrentActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentActivity);
		}

		static IntPtr id_getCurrentActivity;
		/// <summary>
		/// Wraps whatever Activity the Java object currently holds. The value is read from Java on
		/// every access and SetCurrentActivity changes it, so callers should not cache it across
		/// activity changes.
		/// </summary>
		public virtual global::Android.App.Activity CurrentActivity {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getCurrentActivity' and count(parameter)=0]"
			[Register ("getCurrentActivity", "()Landroid/app/Activity;", "GetGetCurrentActivityHandler")]
			get {
				if (id_getCurrentActivity == IntPtr.Zero)
					id_getCurrentActivity = JNIEnv.GetMethodID (class_ref, "getCurrentActivity", "()Landroid/app/Activity;");
				try {

					// Threshold dispatch, as in the other getters. TransferLocalRef hands the
					// returned local reference to the Activity wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallObjectMethod (Handle, id_getCurrentActivity), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentActivity", "()Landroid/app/Activity;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of ExecutorService.
		/// </summary>
		static Delegate cb_getExecutorService;
		static Delegate GetGetExecutorServiceHandler ()
		{
			if (cb_getExecutorService == null)
				cb_getExecutorService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExecutorService);
			return cb_getExecutorService;
		}

		/// <summary>
		/// Passes the managed executor back to Java as a local reference to its Java peer.
		/// </summary>
		static IntPtr n_GetExecutorService (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExecutorService);
		}

		static IntPtr id_getExecutorService;
		/// <summary>
		/// The executor belongs to the Java object, and this getter hands out a wrapper around it.
		/// GetObject with an interface type makes the runtime produce an IExecutorService wrapper
		/// for the Java object.
		/// </summary>
		public virtual global::Java.Util.Concurrent.IExecutorService ExecutorService {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getExecutorService' and count(parameter)=0]"
			[Register ("getExecutorService", "()Ljava/util/concurrent/ExecutorService;", "GetGetExecutorServiceHandler")]
			get {
				if (id_getExecutorService == IntPtr.Zero)
					id_getExecutorService = JNIEnv.GetMethodID (class_ref, "getExecutorService", "()Ljava/util/concurrent/ExecutorService;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (JNIEnv.CallObjectMethod (Handle, id_getExecutorService), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExecutorService", "()Ljava/util/concurrent/ExecutorService;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of Identifier.
		/// </summary>
		static Delegate cb_getIdentifier;
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifier);
			return cb_getIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for getIdentifier, with the result returned as a new Java string.
		/// </summary>
		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Identifier);
		}

		static IntPtr id_getIdentifier;
		/// <summary>
		/// A string getter with the same caching, dispatch and TransferLocalRef conversion as
		/// AppIdentifier.
		/// </summary>
		public virtual string Identifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getIdentifier' and count(parameter)=0]"
			[Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")]
			get {
				if (id_getIdentifier == IntPtr.Zero)
					id_getIdentifier = JNIEnv.GetMethodID (class_ref, "getIdentifier", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIdentifier), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the static isDebuggable, resolved with GetStaticMethodID.
		/// </summary>
		static IntPtr id_isDebuggable;
		/// <summary>
		/// A Java static method cannot be overridden, so this getter has no threshold check and no
		/// Java-to-managed callback path. It makes one CallStaticBooleanMethod against class_ref on
		/// every read.
		/// </summary>
		public static bool IsDebuggable {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='isDebuggable' and count(parameter)=0]"
			[Register ("isDebuggable", "()Z", "GetIsDebuggableHandler")]
			get {
				// Static methods need GetStaticMethodID. Looking up a static method with
				// GetMethodID would fail.
				if (id_isDebuggable == IntPtr.Zero)
					id_isDebuggable = JNIEnv.GetStaticMethodID (class_ref, "isDebuggable", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod (class_ref, id_isDebuggable);
				} finally {
				}
			}
		}

		static IntPtr id_isInitialized;
		/// <summary>
		/// Only the method ID is cached. Every read calls into Java, so the result reflects the
		/// Java state at the moment of the read.
		/// </summary>
		public static bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetStaticMethodID (class_ref, "isInitialized", "()Z");
				try {
					// JNI returns the Java boolean as a managed bool directly, so there is no
					// reference to release.
					return JNIEnv.CallStaticBooleanMethod (class_ref, id_isInitialized);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of the Kits getter.
		/// </summary>
		static Delegate cb_getKits;
		static Delegate GetGetKitsHandler ()
		{
			if (cb_getKits == null)
				cb_getKits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKits);
			return cb_getKits;
		}

		/// <summary>
		/// Converts the managed collection back into a Java collection local reference with
		/// JavaCollection&lt;Kit&gt;.ToLocalJniHandle, so Java receives a java.util.Collection.
		/// </summary>
		static IntPtr n_GetKits (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<global::Bindings.FabricSdk.Kit>.ToLocalJniHandle (__this.Kits);
		}

		static IntPtr id_getKits;
		/// <summary>
		/// The Java method returns an untyped Collection. JavaCollection&lt;Kit&gt;.FromJniHandle
		/// exposes it as ICollection&lt;Kit&gt; and takes ownership of the local reference through
		/// TransferLocalRef.
		/// </summary>
		public virtual global::System.Collections.Generic.ICollection<global::Bindings.FabricSdk.Kit> Kits {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getKits' and count(parameter)=0]"
			[Register ("getKits", "()Ljava/util/Collection;", "GetGetKitsHandler")]
			get {
				if (id_getKits == IntPtr.Zero)
					id_getKits = JNIEnv.GetMethodID (class_ref, "getKits", "()Ljava/util/Collection;");
				try {

					if (GetType () == ThresholdType)
						return JavaCollection<global::Bindings.FabricSdk.Kit>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getKits), JniHandleOwnership.TransferLocalRef);
					else
						return JavaCollection<global::Bindings.FabricSdk.Kit>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKits", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the static getKit(Class). Its Register attribute names no connector, so
		/// there is no Java-to-managed path for this method.
		/// </summary>
		static IntPtr id_getKit_Ljava_lang_Class_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getKit' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getKit", "(Ljava/lang/Class;)Lio/fabric/sdk/android/Kit;", "")]
		public static unsafe global::Bindings.FabricSdk.Kit GetKit (global::Java.Lang.Class kitClass)
		{
			// Resolved with GetStaticMethodID because getKit is static on the Java class.
			if (id_getKit_Ljava_lang_Class_ == IntPtr.Zero)
				id_getKit_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "getKit", "(Ljava/lang/Class;)Lio/fabric/sdk/android/Kit;");
			try {
				// One JValue slot on the stack holds the single argument. The slot lives only for
				// this call, which is why the method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (kitClass);
				return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Kit> (JNIEnv.CallStaticObjectMethod (class_ref, id_getKit_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Class wrapper reachable until the JNI call has returned, so its Java
				// handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (kitClass);
			}
		}

		/// <summary>
		/// Method ID for the static getLogger.
		/// </summary>
		static IntPtr id_getLogger;
		/// <summary>
		/// Static read with no threshold check. The result is wrapped as the ILogger interface, so
		/// callers see only the interface members whatever the concrete Java logger is.
		/// </summary>
		public static global::Bindings.FabricSdk.ILogger Logger {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getLogger' and count(parameter)=0]"
			[Register ("getLogger", "()Lio/fabric/sdk/android/Logger;", "GetGetLoggerHandler")]
			get {
				if (id_getLogger == IntPtr.Zero)
					id_getLogger = JNIEnv.GetStaticMethodID (class_ref, "getLogger", "()Lio/fabric/sdk/android/Logger;");
				try {
					return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.ILogger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLogger), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of MainHandler.
		/// </summary>
		static Delegate cb_getMainHandler;
		static Delegate GetGetMainHandlerHandler ()
		{
			if (cb_getMainHandler == null)
				cb_getMainHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMainHandler);
			return cb_getMainHandler;
		}

		/// <summary>
		/// Returns the managed Handler's Java peer as a new local reference.
		/// </summary>
		static IntPtr n_GetMainHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MainHandler);
		}

		static IntPtr id_getMainHandler;
		/// <summary>
		/// Wraps the Java object's Handler. The getter builds the wrapper from the returned local
		/// reference and adds no state of its own.
		/// </summary>
		public virtual global::Android.OS.Handler MainHandler {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getMainHandler' and count(parameter)=0]"
			[Register ("getMainHandler", "()Landroid/os/Handler;", "GetGetMainHandlerHandler")]
			get {
				if (id_getMainHandler == IntPtr.Zero)
					id_getMainHandler = JNIEnv.GetMethodID (class_ref, "getMainHandler", "()Landroid/os/Handler;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod (Handle, id_getMainHandler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMainHandler", "()Landroid/os/Handler;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for a managed override of Version.
		/// </summary>
		static Delegate cb_getVersion;
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Java-to-managed path for getVersion, with the result returned as a new Java string.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Version);
		}

		static IntPtr id_getVersion;
		/// <summary>
		/// Follows the same string path as AppIdentifier. The value is read from the Java object
		/// each time, not cached.
		/// </summary>
		public virtual string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for Java calls to setCurrentActivity on a managed subclass.
		/// </summary>
		static Delegate cb_setCurrentActivity_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetSetCurrentActivity_Landroid_app_Activity_Handler ()
		{
			if (cb_setCurrentActivity_Landroid_app_Activity_ == null)
				cb_setCurrentActivity_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCurrentActivity_Landroid_app_Activity_);
			return cb_setCurrentActivity_Landroid_app_Activity_;
		}

		/// <summary>
		/// Both references come from the Java caller, so the peer and the activity are wrapped with
		/// DoNotTransfer and stay owned by Java. The Fabric returned by the managed call goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_SetCurrentActivity_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::Bindings.FabricSdk.Fabric __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCurrentActivity (activity));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCurrentActivity(Activity).
		/// </summary>
		static IntPtr id_setCurrentActivity_Landroid_app_Activity_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='setCurrentActivity' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("setCurrentActivity", "(Landroid/app/Activity;)Lio/fabric/sdk/android/Fabric;", "GetSetCurrentActivity_Landroid_app_Activity_Handler")]
		public virtual unsafe global::Bindings.FabricSdk.Fabric SetCurrentActivity (global::Android.App.Activity activity)
		{
			// The Java method returns a Fabric, which allows calls to be chained. The result is
			// wrapped like any other returned object, so the caller receives whatever instance the
			// Java side returns.
			if (id_setCurrentActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_setCurrentActivity_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "setCurrentActivity", "(Landroid/app/Activity;)Lio/fabric/sdk/android/Fabric;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (activity);

				// Threshold dispatch with one argument. The same __args pointer feeds either the
				// virtual or the nonvirtual call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallObjectMethod (Handle, id_setCurrentActivity_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentActivity", "(Landroid/app/Activity;)Lio/fabric/sdk/android/Fabric;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the activity wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Method ID for the static with(Context, Kit[]).
		/// </summary>
		static IntPtr id_with_Landroid_content_Context_arrayLio_fabric_sdk_android_Kit_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='with' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.fabric.sdk.android.Kit...']]"
		[Register ("with", "(Landroid/content/Context;[Lio/fabric/sdk/android/Kit;)Lio/fabric/sdk/android/Fabric;", "")]
		public static unsafe global::Bindings.FabricSdk.Fabric With (global::Android.Content.Context context, params global::Bindings.FabricSdk.Kit[] kits)
		{
			// Resolved with GetStaticMethodID. The [L...; part of the signature matches the Java
			// varargs parameter, which JNI sees as an array.
			if (id_with_Landroid_content_Context_arrayLio_fabric_sdk_android_Kit_ == IntPtr.Zero)
				id_with_Landroid_content_Context_arrayLio_fabric_sdk_android_Kit_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Landroid/content/Context;[Lio/fabric/sdk/android/Kit;)Lio/fabric/sdk/android/Fabric;");
			// Copies the managed kits into a new Java array before the call. Because of params,
			// With(context) with no kits still passes a Kit[0], which becomes a zero-length Java
			// array.
			IntPtr native_kits = JNIEnv.NewArray (kits);
			// This try ensures the array reference is handled in the finally block whether or not
			// the Java call throws.
			try {
				// Two stack slots hold the context and the array in the order the JNI signature
				// declares them. Swapping them would pass the wrong types to Java.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_kits);
				// With has no threshold check because it is static. The returned Fabric local
				// reference goes to its wrapper through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallStaticObjectMethod (class_ref, id_with_Landroid_content_Context_arrayLio_fabric_sdk_android_Kit_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// The local array reference is deleted only when kits was non-null, which is the
				// case in which NewArray produced one. This runs even if the call threw.
				if (kits != null)
					JNIEnv.DeleteLocalRef (native_kits);
				// Both wrappers stay reachable until after the call, so their Java handles stay
				// valid for its whole length.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (kits);
			}
		}

		/// <summary>
		/// Method ID for the static with(Fabric) overload.
		/// </summary>
		static IntPtr id_with_Lio_fabric_sdk_android_Fabric_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric']/method[@name='with' and count(parameter)=1 and parameter[1][@type='io.fabric.sdk.android.Fabric']]"
		[Register ("with", "(Lio/fabric/sdk/android/Fabric;)Lio/fabric/sdk/android/Fabric;", "")]
		public static unsafe global::Bindings.FabricSdk.Fabric With (global::Bindings.FabricSdk.Fabric fabric)
		{
			// The two With overloads differ only in their JNI signatures, so each keeps its own
			// cached ID.
			if (id_with_Lio_fabric_sdk_android_Fabric_ == IntPtr.Zero)
				id_with_Lio_fabric_sdk_android_Fabric_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Lio/fabric/sdk/android/Fabric;)Lio/fabric/sdk/android/Fabric;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Fabric argument is passed as its existing Java handle. Unlike a Kit[], it
				// needs no new local reference and so nothing has to be deleted.
				__args [0] = new JValue (fabric);
				return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallStaticObjectMethod (class_ref, id_with_Lio_fabric_sdk_android_Fabric_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Fabric wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (fabric);
			}
		}

		[global::Android.Runtime.Register ("io/fabric/sdk/android/Fabric$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Global class reference for the nested Java builder class. It is separate from
			/// Fabric's and filled in on first use.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// '$' in the name is how JNI names a nested class. The outer Fabric class_ref would
			/// resolve a different class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/fabric/sdk/android/Fabric$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold class for Builder's own nonvirtual calls. It is independent of Fabric's
			/// ThresholdClass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Builder members compare GetType() with this to choose between virtual and nonvirtual
			/// dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Used by the runtime to wrap builders that Java already created, such as the ones
			/// returned by the setters below.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID for the Java constructor &lt;init&gt;(Context). It is cached only for the
			/// exact-Builder path.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_;

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/constructor[@name='Fabric.Builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context context)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If the Java peer already exists and is bound to this wrapper, Handle is nonzero
				// here. Constructing again would create a second, unrelated Java object, so the
				// constructor returns early.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One stack slot carries the Context to whichever Java constructor is used.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (context);
					// A managed subclass needs a Java object of its own Java class so that its
					// overrides can be reached from Java. StartCreateInstance with GetType()
					// allocates that object, and FinishCreateInstance then runs its (Context)
					// constructor.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Allocation and construction are split so that SetHandle binds this
						// wrapper to the Java object before its constructor runs.
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
						return;
					}

					// Exact Builder: construct the bound Java class directly with the cached
					// <init> ID.
					if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
						id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
					// SetHandle with TransferLocalRef turns the local reference from allocation
					// into this wrapper's handle.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
				} finally {
					// Keeps the Context wrapper alive through both construction steps.
					global::System.GC.KeepAlive (context);
				}
			}

			/// <summary>
			/// Callback delegate for Java calls to appIdentifier(String) on a managed subclass.
			/// </summary>
			static Delegate cb_appIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAppIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_appIdentifier_Ljava_lang_String_ == null)
					cb_appIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppIdentifier_Ljava_lang_String_);
				return cb_appIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// The incoming string belongs to the Java caller, so GetString uses DoNotTransfer and
			/// only copies its characters. The builder returned by the managed override goes back
			/// as a new local reference.
			/// </summary>
			static IntPtr n_AppIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appIdentifier)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string appIdentifier = JNIEnv.GetString (native_appIdentifier, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AppIdentifier (appIdentifier));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for appIdentifier(String).
			/// </summary>
			static IntPtr id_appIdentifier_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='appIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("appIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;", "GetAppIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder AppIdentifier (string appIdentifier)
			{
				// Each setter caches its own ID. Build does not depend on them, so any subset of
				// setters may be called before it.
				if (id_appIdentifier_Ljava_lang_String_ == IntPtr.Zero)
					id_appIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "appIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;");
				// A managed string has no Java handle, so a Java string is created for the call.
				// That local reference belongs to this method.
				IntPtr native_appIdentifier = JNIEnv.NewString (appIdentifier);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_appIdentifier);

					// Threshold dispatch. Either call returns a builder for chaining, wrapped
					// through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_appIdentifier_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string created above, whether or not the call threw. The Java
					// builder keeps its own reference if it stores the value.
					JNIEnv.DeleteLocalRef (native_appIdentifier);
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of appInstallIdentifier(String).
			/// </summary>
			static Delegate cb_appInstallIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAppInstallIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_appInstallIdentifier_Ljava_lang_String_ == null)
					cb_appInstallIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppInstallIdentifier_Ljava_lang_String_);
				return cb_appInstallIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// Borrows the incoming Java string as a managed copy, calls the override and returns
			/// the resulting builder as a new local reference.
			/// </summary>
			static IntPtr n_AppInstallIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appInstallIdentifier)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string appInstallIdentifier = JNIEnv.GetString (native_appInstallIdentifier, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AppInstallIdentifier (appInstallIdentifier));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for appInstallIdentifier(String).
			/// </summary>
			static IntPtr id_appInstallIdentifier_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='appInstallIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("appInstallIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;", "GetAppInstallIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder AppInstallIdentifier (string appInstallIdentifier)
			{
				if (id_appInstallIdentifier_Ljava_lang_String_ == IntPtr.Zero)
					id_appInstallIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "appInstallIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;");
				// Creates a temporary Java string, released in the finally block below, exactly as
				// AppIdentifier does.
				IntPtr native_appInstallIdentifier = JNIEnv.NewString (appInstallIdentifier);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_appInstallIdentifier);

					// The virtual path uses the cached ID. A managed subclass instead takes the
					// nonvirtual call so that it reaches the Java base method.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_appInstallIdentifier_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appInstallIdentifier", "(Ljava/lang/String;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string reference on every exit path.
					JNIEnv.DeleteLocalRef (native_appInstallIdentifier);
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of Build.
			/// </summary>
			static Delegate cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Returns the Fabric built by the managed override to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// Method ID for build().
			/// </summary>
			static IntPtr id_build;
			[Register ("build", "()Lio/fabric/sdk/android/Fabric;", "GetBuildHandler")]
			public virtual global::Bindings.FabricSdk.Fabric Build ()
			{
				// The managed Builder holds no fields of its own. All configuration from the
				// setters lives in the Java object, and build reads it there.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lio/fabric/sdk/android/Fabric;");
				try {

					// The result is wrapped as a Fabric through TransferLocalRef, ready to pass to
					// the single-argument With overload.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lio/fabric/sdk/android/Fabric;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of Debuggable(bool).
			/// </summary>
			static Delegate cb_debuggable_Z;
#pragma warning disable 0169
			static Delegate GetDebuggable_ZHandler ()
			{
				if (cb_debuggable_Z == null)
					cb_debuggable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_Debuggable_Z);
				return cb_debuggable_Z;
			}

			/// <summary>
			/// JNI passes the jboolean already converted to bool, so unlike the string and object
			/// setters there is no reference to wrap.
			/// </summary>
			static IntPtr n_Debuggable_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Debuggable (enabled));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for debuggable(boolean). The Z in the signature is JNI's code for a Java
			/// boolean.
			/// </summary>
			static IntPtr id_debuggable_Z;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='debuggable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("debuggable", "(Z)Lio/fabric/sdk/android/Fabric$Builder;", "GetDebuggable_ZHandler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder Debuggable (bool enabled)
			{
				// Lookup uses the (Z) signature. Passing a non-boolean JValue would not match it.
				if (id_debuggable_Z == IntPtr.Zero)
					id_debuggable_Z = JNIEnv.GetMethodID (class_ref, "debuggable", "(Z)Lio/fabric/sdk/android/Fabric$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue(bool) stores a primitive, so no local reference is created and
					// nothing needs releasing or keeping alive.
					__args [0] = new JValue (enabled);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_debuggable_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "debuggable", "(Z)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of InitializationCallback.
			/// </summary>
			static Delegate cb_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_;
#pragma warning disable 0169
			static Delegate GetInitializationCallback_Lio_fabric_sdk_android_InitializationCallback_Handler ()
			{
				if (cb_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_ == null)
					cb_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitializationCallback_Lio_fabric_sdk_android_InitializationCallback_);
				return cb_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_;
			}

			/// <summary>
			/// Java-to-managed path for initializationCallback.
			/// </summary>
			static IntPtr n_InitializationCallback_Lio_fabric_sdk_android_InitializationCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_initializationCallback)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The callback handle is borrowed and wrapped without taking ownership.
				global::Bindings.FabricSdk.IInitializationCallback initializationCallback = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.IInitializationCallback> (native_initializationCallback, JniHandleOwnership.DoNotTransfer);
				// Returns the builder from the managed override to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InitializationCallback (initializationCallback));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for initializationCallback(InitializationCallback).
			/// </summary>
			static IntPtr id_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='initializationCallback' and count(parameter)=1 and parameter[1][@type='io.fabric.sdk.android.InitializationCallback&lt;io.fabric.sdk.android.Fabric&gt;']]"
			[Register ("initializationCallback", "(Lio/fabric/sdk/android/InitializationCallback;)Lio/fabric/sdk/android/Fabric$Builder;", "GetInitializationCallback_Lio_fabric_sdk_android_InitializationCallback_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder InitializationCallback (global::Bindings.FabricSdk.IInitializationCallback initializationCallback)
			{
				// The JNI signature drops the Java generic type argument, so the lookup uses the
				// raw InitializationCallback type.
				if (id_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_ == IntPtr.Zero)
					id_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_ = JNIEnv.GetMethodID (class_ref, "initializationCallback", "(Lio/fabric/sdk/android/InitializationCallback;)Lio/fabric/sdk/android/Fabric$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The callback is passed as its existing Java handle. A managed implementation
					// therefore needs a Java peer for Java to call it back.
					__args [0] = new JValue (initializationCallback);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_initializationCallback_Lio_fabric_sdk_android_InitializationCallback_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initializationCallback", "(Lio/fabric/sdk/android/InitializationCallback;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the callback wrapper alive until Java has its own reference.
					global::System.GC.KeepAlive (initializationCallback);
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of Kits(params Kit[]).
			/// </summary>
			static Delegate cb_kits_arrayLio_fabric_sdk_android_Kit_;
#pragma warning disable 0169
			static Delegate GetKits_arrayLio_fabric_sdk_android_Kit_Handler ()
			{
				if (cb_kits_arrayLio_fabric_sdk_android_Kit_ == null)
					cb_kits_arrayLio_fabric_sdk_android_Kit_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Kits_arrayLio_fabric_sdk_android_Kit_);
				return cb_kits_arrayLio_fabric_sdk_android_Kit_;
			}

			/// <summary>
			/// Copies the Java array into a managed Kit[] and runs the override. CopyArray then
			/// writes the managed elements back into the Java array, so element replacements made
			/// by the override reach the Java caller.
			/// </summary>
			static IntPtr n_Kits_arrayLio_fabric_sdk_android_Kit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kits)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Bindings.FabricSdk.Kit[] kits = (global::Bindings.FabricSdk.Kit[]) JNIEnv.GetArray (native_kits, JniHandleOwnership.DoNotTransfer, typeof (global::Bindings.FabricSdk.Kit));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Kits (kits));
				if (kits != null)
					JNIEnv.CopyArray (kits, native_kits);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for kits(Kit[]). The varargs parameter appears as an array in the
			/// signature.
			/// </summary>
			static IntPtr id_kits_arrayLio_fabric_sdk_android_Kit_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='kits' and count(parameter)=1 and parameter[1][@type='io.fabric.sdk.android.Kit...']]"
			[Register ("kits", "([Lio/fabric/sdk/android/Kit;)Lio/fabric/sdk/android/Fabric$Builder;", "GetKits_arrayLio_fabric_sdk_android_Kit_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder Kits (params global::Bindings.FabricSdk.Kit[] kits)
			{
				// The ID is resolved against class_ref on first use and reused for later calls.
				if (id_kits_arrayLio_fabric_sdk_android_Kit_ == IntPtr.Zero)
					id_kits_arrayLio_fabric_sdk_android_Kit_ = JNIEnv.GetMethodID (class_ref, "kits", "([Lio/fabric/sdk/android/Kit;)Lio/fabric/sdk/android/Fabric$Builder;");
				// Copies the managed kits into a new Java array. Kits() with no arguments still
				// sends a zero-length array, because params supplies Kit[0].
				IntPtr native_kits = JNIEnv.NewArray (kits);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue holds the array's handle, not the managed array, so Java sees
					// only what was copied here. Later changes to the managed array do not reach
					// Java.
					__args [0] = new JValue (native_kits);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_kits_arrayLio_fabric_sdk_android_Kit_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "kits", "([Lio/fabric/sdk/android/Kit;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The Java array is deleted only when kits was non-null, which is the case in
					// which one was created. This runs on every exit path.
					if (kits != null)
						JNIEnv.DeleteLocalRef (native_kits);
					global::System.GC.KeepAlive (kits);
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of Logger(ILogger).
			/// </summary>
			static Delegate cb_logger_Lio_fabric_sdk_android_Logger_;
#pragma warning disable 0169
			static Delegate GetLogger_Lio_fabric_sdk_android_Logger_Handler ()
			{
				if (cb_logger_Lio_fabric_sdk_android_Logger_ == null)
					cb_logger_Lio_fabric_sdk_android_Logger_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Logger_Lio_fabric_sdk_android_Logger_);
				return cb_logger_Lio_fabric_sdk_android_Logger_;
			}

			/// <summary>
			/// Wraps the borrowed logger reference as ILogger with DoNotTransfer, calls the
			/// override and returns the resulting builder as a new local reference.
			/// </summary>
			static IntPtr n_Logger_Lio_fabric_sdk_android_Logger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logger)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Bindings.FabricSdk.ILogger logger = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.ILogger> (native_logger, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Logger (logger));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for logger(Logger).
			/// </summary>
			static IntPtr id_logger_Lio_fabric_sdk_android_Logger_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='logger' and count(parameter)=1 and parameter[1][@type='io.fabric.sdk.android.Logger']]"
			[Register ("logger", "(Lio/fabric/sdk/android/Logger;)Lio/fabric/sdk/android/Fabric$Builder;", "GetLogger_Lio_fabric_sdk_android_Logger_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder Logger (global::Bindings.FabricSdk.ILogger logger)
			{
				// The ILogger interface maps to the Java Logger type in this signature.
				if (id_logger_Lio_fabric_sdk_android_Logger_ == IntPtr.Zero)
					id_logger_Lio_fabric_sdk_android_Logger_ = JNIEnv.GetMethodID (class_ref, "logger", "(Lio/fabric/sdk/android/Logger;)Lio/fabric/sdk/android/Fabric$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The logger is passed through its Java handle. A managed ILogger
					// implementation must therefore have a Java peer for Java to call it.
					__args [0] = new JValue (logger);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_logger_Lio_fabric_sdk_android_Logger_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logger", "(Lio/fabric/sdk/android/Logger;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the logger wrapper alive until after the call.
					global::System.GC.KeepAlive (logger);
				}
			}

			/// <summary>
			/// Callback delegate for a managed override of ThreadPoolExecutor.
			/// </summary>
			static Delegate cb_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_;
#pragma warning disable 0169
			static Delegate GetThreadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_Handler ()
			{
				if (cb_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_ == null)
					cb_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ThreadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_);
				return cb_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_;
			}

			/// <summary>
			/// Java-to-managed path for threadPoolExecutor: it borrows the executor reference and
			/// returns the builder from the override as a new local reference.
			/// </summary>
			static IntPtr n_ThreadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threadPoolExecutor)
			{
				global::Bindings.FabricSdk.Fabric.Builder __this = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Bindings.FabricSdk.Services.Concurrency.PriorityThreadPoolExecutor threadPoolExecutor = global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Services.Concurrency.PriorityThreadPoolExecutor> (native_threadPoolExecutor, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ThreadPoolExecutor (threadPoolExecutor));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for threadPoolExecutor(PriorityThreadPoolExecutor).
			/// </summary>
			static IntPtr id_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_;

			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/class[@name='Fabric.Builder']/method[@name='threadPoolExecutor' and count(parameter)=1 and parameter[1][@type='io.fabric.sdk.android.services.concurrency.PriorityThreadPoolExecutor']]"
			[Register ("threadPoolExecutor", "(Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;)Lio/fabric/sdk/android/Fabric$Builder;", "GetThreadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_Handler")]
			public virtual unsafe global::Bindings.FabricSdk.Fabric.Builder ThreadPoolExecutor (global::Bindings.FabricSdk.Services.Concurrency.PriorityThreadPoolExecutor threadPoolExecutor)
			{
				// The signature names the concrete PriorityThreadPoolExecutor class, so the
				// argument must be that Java type or a subclass of it.
				if (id_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_ == IntPtr.Zero)
					id_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_ = JNIEnv.GetMethodID (class_ref, "threadPoolExecutor", "(Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;)Lio/fabric/sdk/android/Fabric$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The executor's Java handle goes straight into the slot, without creating a
					// new reference.
					__args [0] = new JValue (threadPoolExecutor);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallObjectMethod (Handle, id_threadPoolExecutor_Lio_fabric_sdk_android_services_concurrency_PriorityThreadPoolExecutor_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Bindings.FabricSdk.Fabric.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "threadPoolExecutor", "(Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;)Lio/fabric/sdk/android/Fabric$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the executor wrapper alive until Java has finished with its handle.
					global::System.GC.KeepAlive (threadPoolExecutor);
				}
			}
		}
	}
}
