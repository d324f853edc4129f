/*
 * Wraps a Java identifier-manager class and its nested enum for managed code, passing every call
 * across JNI. The Java class and each method or field ID are looked up on first use and cached in
 * static fields. The constructor builds the Java object from managed arguments, and each getter
 * calls the matching Java method and turns the returned reference into a managed string,
 * dictionary, bool or Boolean wrapper. A managed subclass can override the getters: the runtime
 * obtains the registered handler delegates, and Java calls back through the static n_ methods,
 * which look up the managed peer and call its override. The nested enum reads its constants, its
 * values array and one instance int field straight from Java static and instance fields.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Android.Content;

namespace Bindings.FabricSdk.Services.Common
{
    /// <summary>
    /// The attribute ties this type to the Java class by its JNI name, and DoNotGenerateAcw tells
    /// the build not to emit a Java wrapper for this type itself, since the Java class already
    /// exists.
    /// </summary>
    [global::Android.Runtime.Register("io/fabric/sdk/android/services/common/IdManager", DoNotGenerateAcw=true)]
    public class IdManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached global reference to the Java class, filled in by JNIEnv.FindClass the first time
        /// class_ref is read and reused by every call after that.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Constructor method ID, looked up the first time the four-argument constructor runs on
        /// this exact type and kept for all later instances.
        /// </summary>
        private static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Collection_;
        /// <summary>
        /// Each cb_ field holds the marshaling delegate for one overridable Java method, and each
        /// id_ field holds that method's JNI ID; both start empty and are filled on first use, so
        /// the lookup happens once per process rather than once per call.
        /// </summary>
        private static Delegate cb_getAdvertisingId;
        private static IntPtr id_getAdvertisingId;
        private static Delegate cb_getAndroidId;
        private static IntPtr id_getAndroidId;
        private static Delegate cb_getAppIdentifier;
        private static IntPtr id_getAppIdentifier;
        private static Delegate cb_getAppInstallIdentifier;
        private static IntPtr id_getAppInstallIdentifier;
        private static Delegate cb_getDeviceIdentifiers;
        private static IntPtr id_getDeviceIdentifiers;
        private static Delegate cb_getDeviceUUID;
        private static IntPtr id_getDeviceUUID;
        private static Delegate cb_getInstallerPackageName;
        private static IntPtr id_getInstallerPackageName;
        private static Delegate cb_getModelName;
        private static IntPtr id_getModelName;
        private static Delegate cb_getOsBuildVersionString;
        private static IntPtr id_getOsBuildVersionString;
        private static Delegate cb_getOsDisplayVersionString;
        private static IntPtr id_getOsDisplayVersionString;
        private static Delegate cb_getOsVersionString;
        private static IntPtr id_getOsVersionString;
        private static Delegate cb_canCollectUserIds;
        private static IntPtr id_canCollectUserIds;
        private static Delegate cb_isLimitAdTrackingEnabled;
        private static IntPtr id_isLimitAdTrackingEnabled;

        /// <summary>
        /// Every JNI lookup in this class takes its class reference from here, so the Java class
        /// must be loadable from the app's class loader or the first member access will fail.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/fabric/sdk/android/services/common/IdManager", ref java_class_handle);
            }
        }


        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example one returned
        /// from Java; transfer says whether the wrapper takes over the given JNI reference or
        /// leaves it to the caller.
        /// </summary>
        protected IdManager(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.fabric.sdk.android.services.common']/class[@name='IdManager']/constructor[@name='IdManager' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Collection&lt;io.fabric.sdk.android.Kit&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;)V", "")]
        public unsafe IdManager(global::Android.Content.Context appContext, string appIdentifier, string appInstallIdentifier, global::System.Collections.Generic.ICollection<global::Bindings.FabricSdk.Kit> kits) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance already exists for this managed object, so
            // building a second one here would orphan it; the constructor returns without touching
            // Java.
            if (Handle != IntPtr.Zero)
                return;

            // The two strings and the collection are turned into JNI local references before the
            // try block, so the finally block can free all three whether the Java constructor
            // succeeds or throws.
            IntPtr native_appIdentifier = JNIEnv.NewString (appIdentifier);
            IntPtr native_appInstallIdentifier = JNIEnv.NewString (appInstallIdentifier);
            // The managed collection is turned into a Java collection handle so the Java
            // constructor receives a real java.util.Collection of the kit objects.
            IntPtr native_kits = global::Android.Runtime.JavaCollection<global::Bindings.FabricSdk.Kit>.ToLocalJniHandle (kits);
            try {
                // Four slots, filled in the same order as the parameters in the constructor
                // signature; swapping two of them would pass, say, the install identifier where
                // the app identifier is expected.
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (appContext);
                __args [1] = new JValue (native_appIdentifier);
                __args [2] = new JValue (native_appInstallIdentifier);
                __args [3] = new JValue (native_kits);
                // For a managed subclass the Java object must be an instance of that subclass's
                // Java wrapper, not of the base Java class, otherwise Java could not call back
                // into the subclass's overrides; StartCreateInstance is given the managed type so
                // the runtime picks that wrapper class.
                if (GetType () != typeof (IdManager)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    // The object is allocated first and the Java constructor is then run with the
                    // same arguments, so the handle is set on this managed object before any
                    // constructor code in Java can call back into it.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;)V", __args);
                    return;
                }

                // Only the exact IdManager type reaches this point, so the cached constructor ID
                // always belongs to the base Java class.
                if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Collection_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;)V");
                // TransferLocalRef makes this wrapper take over the local reference returned by
                // the allocation, so no separate delete is needed for it.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Collection_, __args),
                        JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Collection_, __args);
            } finally {
                // The local references are no longer needed once the Java constructor has
                // returned; leaving them would use up the JNI local reference table if many
                // instances were created from a long native frame.
                JNIEnv.DeleteLocalRef (native_appIdentifier);
                JNIEnv.DeleteLocalRef (native_appInstallIdentifier);
                JNIEnv.DeleteLocalRef (native_kits);
                // Keeps the context and the kit collection reachable until the native call has
                // finished, so the garbage collector cannot reclaim them while Java is still using
                // the handles taken from them.
                global::System.GC.KeepAlive (appContext);
                global::System.GC.KeepAlive (kits);
            }
        }

        /// <summary>
        /// The Java class whose methods this binding targets; the getters compare the runtime type
        /// against ThresholdType and use this class for non-virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// When GetType() equals this type the object is a plain IdManager and a normal virtual
        /// Java call is right; any other value means a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (IdManager); }
        }

        /// <summary>
        /// Referenced by name from the Register attribute on AdvertisingId; the runtime calls it
        /// when it registers native methods for a subclass's Java wrapper, and the delegate is kept
        /// in a static field so it stays alive as long as Java may call it.
        /// </summary>
        static Delegate GetGetAdvertisingIdHandler ()
        {
            if (cb_getAdvertisingId == null)
                cb_getAdvertisingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdvertisingId);
            return cb_getAdvertisingId;
        }

        /// <summary>
        /// Entry point when Java calls getAdvertisingId on a subclass wrapper. DoNotTransfer is
        /// used because the reference belongs to the Java caller's frame, and the managed result is
        /// handed back as a new Java string local reference.
        /// </summary>
        static IntPtr n_GetAdvertisingId (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.AdvertisingId);
        }

        /// <summary>
        /// Virtual so a subclass can replace the value; calling base.AdvertisingId from an override
        /// reaches the Java implementation through the non-virtual branch below.
        /// </summary>
        public virtual unsafe string AdvertisingId {
            [global::Android.Runtime.Register ("getAdvertisingId", "()Ljava/lang/String;", "GetGetAdvertisingIdHandler")]
            get {
                // The method ID is cached on first read and then shared by every instance.
                if (id_getAdvertisingId == IntPtr.Zero)
                    id_getAdvertisingId = JNIEnv.GetMethodID (class_ref, "getAdvertisingId", "()Ljava/lang/String;");
                try {

                    // For a subclass a virtual Java call would go to the Java wrapper, back into
                    // n_GetAdvertisingId and into the managed override again, looping without end;
                    // the non-virtual call on ThresholdClass runs the base Java method instead.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdvertisingId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdvertisingId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same registration role as GetGetAdvertisingIdHandler, for getAndroidId.
        /// </summary>
        static Delegate GetGetAndroidIdHandler ()
        {
            if (cb_getAndroidId == null)
                cb_getAndroidId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAndroidId);
            return cb_getAndroidId;
        }

        /// <summary>
        /// Java-to-managed callback for getAndroidId, used only when a subclass overrides
        /// AndroidId.
        /// </summary>
        static IntPtr n_GetAndroidId (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.AndroidId);
        }

        /// <summary>
        /// Reads the value from the Java object each time; nothing is cached on the managed side,
        /// so every read crosses JNI.
        /// </summary>
        public virtual unsafe string AndroidId {
            [global::Android.Runtime.Register ("getAndroidId", "()Ljava/lang/String;", "GetGetAndroidIdHandler")]
            get {
                if (id_getAndroidId == IntPtr.Zero)
                    id_getAndroidId = JNIEnv.GetMethodID (class_ref, "getAndroidId", "()Ljava/lang/String;");
                try {

                    // Virtual dispatch for the plain type, non-virtual call into the Java base
                    // method for subclasses, for the same recursion reason as in AdvertisingId.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAndroidId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getAppIdentifier.
        /// </summary>
        static Delegate GetGetAppIdentifierHandler ()
        {
            if (cb_getAppIdentifier == null)
                cb_getAppIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppIdentifier);
            return cb_getAppIdentifier;
        }

        /// <summary>
        /// Callback that forwards Java's getAppIdentifier to the managed property and returns the
        /// string as a new local reference.
        /// </summary>
        static IntPtr n_GetAppIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.AppIdentifier);
        }

        /// <summary>
        /// Returns what the Java object reports for the app identifier, which need not be the
        /// string passed to the constructor if a subclass or the Java side changes it.
        /// </summary>
        public virtual unsafe string AppIdentifier {
            [global::Android.Runtime.Register ("getAppIdentifier", "()Ljava/lang/String;", "GetGetAppIdentifierHandler")]
            get {
                if (id_getAppIdentifier == IntPtr.Zero)
                    id_getAppIdentifier = JNIEnv.GetMethodID (class_ref, "getAppIdentifier", "()Ljava/lang/String;");
                try {

                    // TransferLocalRef lets GetString free the local reference to the Java string
                    // once it has copied it into a managed string.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppIdentifier), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getAppInstallIdentifier.
        /// </summary>
        static Delegate GetGetAppInstallIdentifierHandler ()
        {
            if (cb_getAppInstallIdentifier == null)
                cb_getAppInstallIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallIdentifier);
            return cb_getAppInstallIdentifier;
        }

        /// <summary>
        /// Callback that forwards Java's getAppInstallIdentifier to the managed property.
        /// </summary>
        static IntPtr n_GetAppInstallIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.AppInstallIdentifier);
        }

        /// <summary>
        /// Same read pattern as AppIdentifier, for the install identifier.
        /// </summary>
        public virtual unsafe string AppInstallIdentifier {
            [global::Android.Runtime.Register ("getAppInstallIdentifier", "()Ljava/lang/String;", "GetGetAppInstallIdentifierHandler")]
            get {
                if (id_getAppInstallIdentifier == IntPtr.Zero)
                    id_getAppInstallIdentifier = JNIEnv.GetMethodID (class_ref, "getAppInstallIdentifier", "()Ljava/lang/String;");
                try {

                    // Plain type calls virtually; subclasses call the Java base method
                    // non-virtually.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppInstallIdentifier), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppInstallIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getDeviceIdentifiers, whose Java return type is a Map rather
        /// than a String.
        /// </summary>
        static Delegate GetGetDeviceIdentifiersHandler ()
        {
            if (cb_getDeviceIdentifiers == null)
                cb_getDeviceIdentifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceIdentifiers);
            return cb_getDeviceIdentifiers;
        }

        /// <summary>
        /// The managed dictionary returned by an override is turned into a Java Map local reference
        /// so Java receives the type its signature promises.
        /// </summary>
        static IntPtr n_GetDeviceIdentifiers (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each key is a DeviceIdentifierType wrapper and each value a string, so the
            // conversion needs both types to cross JNI.
            return JavaDictionary<IdManager.DeviceIdentifierType, string>.ToLocalJniHandle (__this.DeviceIdentifiers);
        }

        /// <summary>
        /// Exposes the Java Map as a managed IDictionary keyed by the nested enum type.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<IdManager.DeviceIdentifierType, string> DeviceIdentifiers {
            [global::Android.Runtime.Register ("getDeviceIdentifiers", "()Ljava/util/Map;", "GetGetDeviceIdentifiersHandler")]
            get {
                if (id_getDeviceIdentifiers == IntPtr.Zero)
                    id_getDeviceIdentifiers = JNIEnv.GetMethodID (class_ref, "getDeviceIdentifiers", "()Ljava/util/Map;");
                try {

                    // JavaDictionary.FromJniHandle wraps the returned Java Map and takes over its
                    // local reference because of TransferLocalRef, so the reference is not freed
                    // here.
                    if (GetType () == ThresholdType)
                        return JavaDictionary<IdManager.DeviceIdentifierType, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDeviceIdentifiers), JniHandleOwnership.TransferLocalRef);
                    else
                        return JavaDictionary<IdManager.DeviceIdentifierType, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceIdentifiers", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getDeviceUUID.
        /// </summary>
        static Delegate GetGetDeviceUUIDHandler ()
        {
            if (cb_getDeviceUUID == null)
                cb_getDeviceUUID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceUUID);
            return cb_getDeviceUUID;
        }

        /// <summary>
        /// Callback that forwards Java's getDeviceUUID to the managed property.
        /// </summary>
        static IntPtr n_GetDeviceUUID (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DeviceUUID);
        }

        /// <summary>
        /// Asks the Java object for the device UUID string on every read.
        /// </summary>
        public virtual unsafe string DeviceUUID {
            [global::Android.Runtime.Register ("getDeviceUUID", "()Ljava/lang/String;", "GetGetDeviceUUIDHandler")]
            get {
                if (id_getDeviceUUID == IntPtr.Zero)
                    id_getDeviceUUID = JNIEnv.GetMethodID (class_ref, "getDeviceUUID", "()Ljava/lang/String;");
                try {

                    // Non-virtual branch keeps a subclass override that calls the base property
                    // from looping back into itself.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceUUID), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceUUID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getInstallerPackageName.
        /// </summary>
        static Delegate GetGetInstallerPackageNameHandler ()
        {
            if (cb_getInstallerPackageName == null)
                cb_getInstallerPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInstallerPackageName);
            return cb_getInstallerPackageName;
        }

        /// <summary>
        /// Callback that forwards Java's getInstallerPackageName to the managed property.
        /// </summary>
        static IntPtr n_GetInstallerPackageName (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.InstallerPackageName);
        }

        /// <summary>
        /// Returns the installer package name string reported by the Java object.
        /// </summary>
        public virtual unsafe string InstallerPackageName {
            [global::Android.Runtime.Register ("getInstallerPackageName", "()Ljava/lang/String;", "GetGetInstallerPackageNameHandler")]
            get {
                if (id_getInstallerPackageName == IntPtr.Zero)
                    id_getInstallerPackageName = JNIEnv.GetMethodID (class_ref, "getInstallerPackageName", "()Ljava/lang/String;");
                try {

                    // Same virtual or non-virtual choice as the other getters, keyed on whether
                    // this is the exact IdManager type.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInstallerPackageName), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInstallerPackageName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getModelName.
        /// </summary>
        static Delegate GetGetModelNameHandler ()
        {
            if (cb_getModelName == null)
                cb_getModelName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModelName);
            return cb_getModelName;
        }

        /// <summary>
        /// Callback that forwards Java's getModelName to the managed property.
        /// </summary>
        static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ModelName);
        }

        /// <summary>
        /// Returns the model name string reported by the Java object.
        /// </summary>
        public virtual unsafe string ModelName {
            [global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
            get {
                if (id_getModelName == IntPtr.Zero)
                    id_getModelName = JNIEnv.GetMethodID (class_ref, "getModelName", "()Ljava/lang/String;");
                try {

                    // Plain type calls virtually; subclasses call the base Java method
                    // non-virtually.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModelName), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getOsBuildVersionString.
        /// </summary>
        static Delegate GetGetOsBuildVersionStringHandler ()
        {
            if (cb_getOsBuildVersionString == null)
                cb_getOsBuildVersionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOsBuildVersionString);
            return cb_getOsBuildVersionString;
        }

        /// <summary>
        /// Callback that forwards Java's getOsBuildVersionString to the managed property.
        /// </summary>
        static IntPtr n_GetOsBuildVersionString (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.OsBuildVersionString);
        }

        /// <summary>
        /// Returns the OS build version string reported by the Java object.
        /// </summary>
        public virtual unsafe string OsBuildVersionString {
            [global::Android.Runtime.Register ("getOsBuildVersionString", "()Ljava/lang/String;", "GetGetOsBuildVersionStringHandler")]
            get {
                if (id_getOsBuildVersionString == IntPtr.Zero)
                    id_getOsBuildVersionString = JNIEnv.GetMethodID (class_ref, "getOsBuildVersionString", "()Ljava/lang/String;");
                try {

                    // Same dispatch choice as the other string getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOsBuildVersionString), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOsBuildVersionString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getOsDisplayVersionString.
        /// </summary>
        static Delegate GetGetOsDisplayVersionStringHandler ()
        {
            if (cb_getOsDisplayVersionString == null)
                cb_getOsDisplayVersionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOsDisplayVersionString);
            return cb_getOsDisplayVersionString;
        }

        /// <summary>
        /// Callback that forwards Java's getOsDisplayVersionString to the managed property.
        /// </summary>
        static IntPtr n_GetOsDisplayVersionString (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.OsDisplayVersionString);
        }

        /// <summary>
        /// Returns the OS display version string reported by the Java object.
        /// </summary>
        public virtual unsafe string OsDisplayVersionString {
            [global::Android.Runtime.Register ("getOsDisplayVersionString", "()Ljava/lang/String;", "GetGetOsDisplayVersionStringHandler")]
            get {
                if (id_getOsDisplayVersionString == IntPtr.Zero)
                    id_getOsDisplayVersionString = JNIEnv.GetMethodID (class_ref, "getOsDisplayVersionString", "()Ljava/lang/String;");
                try {

                    // Same dispatch choice as the other string getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOsDisplayVersionString), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOsDisplayVersionString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Registration handler for getOsVersionString.
        /// </summary>
        static Delegate GetGetOsVersionStringHandler ()
        {
            if (cb_getOsVersionString == null)
                cb_getOsVersionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOsVersionString);
            return cb_getOsVersionString;
        }

        /// <summary>
        /// Callback that forwards Java's getOsVersionString to the managed property.
        /// </summary>
        static IntPtr n_GetOsVersionString (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.OsVersionString);
        }

        /// <summary>
        /// Returns the OS version string reported by the Java object.
        /// </summary>
        public virtual unsafe string OsVersionString {
            [global::Android.Runtime.Register ("getOsVersionString", "()Ljava/lang/String;", "GetGetOsVersionStringHandler")]
            get {
                if (id_getOsVersionString == IntPtr.Zero)
                    id_getOsVersionString = JNIEnv.GetMethodID (class_ref, "getOsVersionString", "()Ljava/lang/String;");
                try {

                    // Same dispatch choice as the other string getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOsVersionString), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOsVersionString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// The delegate type returns bool because the Java signature ends in Z, a primitive
        /// boolean, so no object conversion is needed on the way back.
        /// </summary>
        static Delegate GetCanCollectUserIdsHandler ()
        {
            if (cb_canCollectUserIds == null)
                cb_canCollectUserIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanCollectUserIds);
            return cb_canCollectUserIds;
        }

        /// <summary>
        /// Callback for canCollectUserIds; the bool from the managed method is returned to Java as
        /// is.
        /// </summary>
        static bool n_CanCollectUserIds (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CanCollectUserIds ();
        }

        /// <summary>
        /// Bound as a method rather than a property, with the same virtual or non-virtual dispatch
        /// as the getters.
        /// </summary>
        [global::Android.Runtime.Register ("canCollectUserIds", "()Z", "GetCanCollectUserIdsHandler")]
        public virtual unsafe bool CanCollectUserIds ()
        {
            if (id_canCollectUserIds == IntPtr.Zero)
                id_canCollectUserIds = JNIEnv.GetMethodID (class_ref, "canCollectUserIds", "()Z");
            try {

                // The boolean JNI call variants are used, matching the ()Z signature.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_canCollectUserIds);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canCollectUserIds", "()Z"));
            } finally {
            }
        }

        /// <summary>
        /// The delegate returns IntPtr because the Java method returns a Boolean object, not a
        /// primitive, so the value crosses JNI as a reference.
        /// </summary>
        static Delegate GetIsLimitAdTrackingEnabledHandler ()
        {
            if (cb_isLimitAdTrackingEnabled == null)
                cb_isLimitAdTrackingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsLimitAdTrackingEnabled);
            return cb_isLimitAdTrackingEnabled;
        }

        /// <summary>
        /// Turns the managed Boolean wrapper returned by an override into a Java local reference
        /// for the caller.
        /// </summary>
        static IntPtr n_IsLimitAdTrackingEnabled (IntPtr jnienv, IntPtr native__this)
        {
            IdManager __this = global::Java.Lang.Object.GetObject<IdManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.IsLimitAdTrackingEnabled ());
        }

        /// <summary>
        /// Unlike CanCollectUserIds, the Java method returns a boxed java.lang.Boolean, so the
        /// result arrives as a Java.Lang.Boolean wrapper instead of a bool.
        /// </summary>
        [global::Android.Runtime.Register ("isLimitAdTrackingEnabled", "()Ljava/lang/Boolean;", "GetIsLimitAdTrackingEnabledHandler")]
        public virtual unsafe global::Java.Lang.Boolean IsLimitAdTrackingEnabled ()
        {
            if (id_isLimitAdTrackingEnabled == IntPtr.Zero)
                id_isLimitAdTrackingEnabled = JNIEnv.GetMethodID (class_ref, "isLimitAdTrackingEnabled", "()Ljava/lang/Boolean;");
            try {

                // GetObject takes over the returned local reference and yields the managed wrapper
                // for that Java Boolean object.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isLimitAdTrackingEnabled), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLimitAdTrackingEnabled", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Binds the nested Java enum; the type is sealed and only built by the runtime from
        /// existing Java constants, since its constructor is internal.
        /// </summary>
        [global::Android.Runtime.Register ("io/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType", DoNotGenerateAcw=true)]
        public sealed class DeviceIdentifierType : global::Java.Lang.Enum {
            /// <summary>
            /// Cached class reference for the enum, separate from the outer class's handle.
            /// </summary>
            internal static new IntPtr java_class_handle;

            /// <summary>
            /// Every static field and method lookup on the enum goes through this reference.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("io/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType", ref java_class_handle);
                }
            }

            /// <summary>
            /// Used by the base Java object wrapper for this enum type's dispatch checks, the way
            /// IdManager uses its own pair.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IdManager.DeviceIdentifierType); }
            }

            /// <summary>
            /// Called by the runtime when a Java enum reference has to be wrapped, as in the static
            /// properties and in Values below.
            /// </summary>
            internal DeviceIdentifierType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_valueOf_Ljava_lang_String_;

            /// <summary>
            /// Cached static method ID for the enum's values() method.
            /// </summary>
            static IntPtr id_values;
            [global::Android.Runtime.Register ("values", "()[Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;", "")]
            public static unsafe IdManager.DeviceIdentifierType[] Values ()
            {
                // The static method ID is looked up once and then reused.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                try {
                    // values() returns a Java array of the constants; GetArray copies it into a
                    // managed array of wrappers and frees the local array reference.
                    return (IdManager.DeviceIdentifierType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (IdManager.DeviceIdentifierType));
                } finally {
                }
            }


            /// <summary>
            /// Each constant property below keeps its own cached static field ID and fetches the
            /// field value on every read.
            /// </summary>
            static IntPtr ANDROID_ADVERTISING_ID_jfieldId;
            [global::Android.Runtime.Register ("ANDROID_ADVERTISING_ID")]
            public static IdManager.DeviceIdentifierType AndroidAdvertisingId {
                get {
                    // The field ID is looked up once; the field itself is read on every access.
                    if (ANDROID_ADVERTISING_ID_jfieldId == IntPtr.Zero)
                        ANDROID_ADVERTISING_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_ADVERTISING_ID", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_ADVERTISING_ID_jfieldId);
                    // TransferLocalRef lets GetObject take over the local reference from the
                    // static field read, so the reference is not leaked.
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for ANDROID_DEVICE_ID.
            /// </summary>
            static IntPtr ANDROID_DEVICE_ID_jfieldId;
            [global::Android.Runtime.Register ("ANDROID_DEVICE_ID")]
            public static IdManager.DeviceIdentifierType AndroidDeviceId {
                get {
                    if (ANDROID_DEVICE_ID_jfieldId == IntPtr.Zero)
                        ANDROID_DEVICE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_DEVICE_ID", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_DEVICE_ID_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for ANDROID_ID.
            /// </summary>
            static IntPtr ANDROID_ID_jfieldId;
            [global::Android.Runtime.Register ("ANDROID_ID")]
            public static IdManager.DeviceIdentifierType AndroidId {
                get {
                    if (ANDROID_ID_jfieldId == IntPtr.Zero)
                        ANDROID_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_ID", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_ID_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for ANDROID_SERIAL.
            /// </summary>
            static IntPtr ANDROID_SERIAL_jfieldId;
            [global::Android.Runtime.Register ("ANDROID_SERIAL")]
            public static IdManager.DeviceIdentifierType AndroidSerial {
                get {
                    if (ANDROID_SERIAL_jfieldId == IntPtr.Zero)
                        ANDROID_SERIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_SERIAL", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_SERIAL_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for BLUETOOTH_MAC_ADDRESS.
            /// </summary>
            static IntPtr BLUETOOTH_MAC_ADDRESS_jfieldId;
            [global::Android.Runtime.Register ("BLUETOOTH_MAC_ADDRESS")]
            public static IdManager.DeviceIdentifierType BluetoothMacAddress {
                get {
                    if (BLUETOOTH_MAC_ADDRESS_jfieldId == IntPtr.Zero)
                        BLUETOOTH_MAC_ADDRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BLUETOOTH_MAC_ADDRESS", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BLUETOOTH_MAC_ADDRESS_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for FONT_TOKEN.
            /// </summary>
            static IntPtr FONT_TOKEN_jfieldId;
            [global::Android.Runtime.Register ("FONT_TOKEN")]
            public static IdManager.DeviceIdentifierType FontToken {
                get {
                    if (FONT_TOKEN_jfieldId == IntPtr.Zero)
                        FONT_TOKEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FONT_TOKEN", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FONT_TOKEN_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID cache for WIFI_MAC_ADDRESS.
            /// </summary>
            static IntPtr WIFI_MAC_ADDRESS_jfieldId;
            [global::Android.Runtime.Register ("WIFI_MAC_ADDRESS")]
            public static IdManager.DeviceIdentifierType WifiMacAddress {
                get {
                    if (WIFI_MAC_ADDRESS_jfieldId == IntPtr.Zero)
                        WIFI_MAC_ADDRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIFI_MAC_ADDRESS", "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;");
                    // Reads the constant from the Java class and wraps it.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WIFI_MAC_ADDRESS_jfieldId);
                    return global::Java.Lang.Object.GetObject<IdManager.DeviceIdentifierType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// One field ID serves both the getter and the setter, whichever runs first fills it.
            /// </summary>
            static IntPtr protobufIndex_jfieldId;
            /// <summary>
            /// Maps straight onto the Java instance field protobufIndex, with no Java method in
            /// between.
            /// </summary>
            [global::Android.Runtime.Register ("protobufIndex")]
            public int ProtobufIndex {
                get {
                    if (protobufIndex_jfieldId == IntPtr.Zero)
                        protobufIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "protobufIndex", "I");
                    // Reads the current value from the Java constant each time, so a change made
                    // from Java shows up at once.
                    return JNIEnv.GetIntField (Handle, protobufIndex_jfieldId);
                }
                set {
                    // The setter fills the cached ID itself, so it works even if the getter has
                    // never run.
                    if (protobufIndex_jfieldId == IntPtr.Zero)
                        protobufIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "protobufIndex", "I");
                    try {
                        // Java enum constants exist once per class, so setting ProtobufIndex to 3
                        // on one constant writes 3 into that Java object, and every later read of
                        // that constant, from managed code or Java, returns 3.
                        JNIEnv.SetField (Handle, protobufIndex_jfieldId, value);
                    } finally {
                    }
                }
            }
        }
    }
}
