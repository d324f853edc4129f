// Stand-in for the Java classes io.fabric.sdk.android.services.common.IdManager and its DeviceIdentifierType enum:
// the app's identifiers, a device UUID and an Android ID kept in the context's files (so they stay the same across
// calls and runs), the device's model and OS strings, and the identifier map with what the kits provide. The device has
// no advertising service and the app is not installed from a store, so there is no advertising ID, no answer on ad
// tracking and no installer package.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Runtime.JavaSide;

namespace JavaSide.FabricSdk
{
    [JavaClass("io/fabric/sdk/android/services/common/IdManager")]
    sealed class IdManager
    {
        static readonly object files = new object();

        readonly Context context;
        readonly string appIdentifier, appInstallIdentifier;
        readonly ICollection kits;

        [JavaConstructor("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Collection;)V")]
        IdManager(Context context, string appIdentifier, string appInstallIdentifier, ICollection kits)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
            this.appIdentifier = appIdentifier ?? throw new ArgumentNullException(nameof(appIdentifier));
            this.appInstallIdentifier = appInstallIdentifier;
            this.kits = kits ?? new object[0];
        }

        [JavaMethod("getAppIdentifier", "()Ljava/lang/String;")]
        string GetAppIdentifier() => appIdentifier;

        [JavaMethod("getAppInstallIdentifier", "()Ljava/lang/String;")]
        string GetAppInstallIdentifier() => appInstallIdentifier;

        [JavaMethod("getDeviceUUID", "()Ljava/lang/String;")]
        string GetDeviceUUID() => Kept("device_uuid", () => Guid.NewGuid().ToString());

        /// As on Android 8 and later, the Android ID is one per app on a device: 64 random bits in hex.
        [JavaMethod("getAndroidId", "()Ljava/lang/String;")]
        string GetAndroidId() => Kept("android_id", () => Guid.NewGuid().ToString("N").Substring(0, 16));

        [JavaMethod("getAdvertisingId", "()Ljava/lang/String;")]
        string GetAdvertisingId() => null;

        [JavaMethod("isLimitAdTrackingEnabled", "()Ljava/lang/Boolean;")]
        object IsLimitAdTrackingEnabled() => null;

        [JavaMethod("getInstallerPackageName", "()Ljava/lang/String;")]
        string GetInstallerPackageName() => null;

        /// Nothing on the device turns the collection of user identifiers off.
        [JavaMethod("canCollectUserIds", "()Z")]
        bool CanCollectUserIds() => true;

        [JavaMethod("getModelName", "()Ljava/lang/String;")]
        string GetModelName() => Build.Model;

        [JavaMethod("getOsVersionString", "()Ljava/lang/String;")]
        string GetOsVersionString() => Build.VERSION.Release;

        [JavaMethod("getOsBuildVersionString", "()Ljava/lang/String;")]
        string GetOsBuildVersionString() => Build.VERSION.Incremental;

        [JavaMethod("getOsDisplayVersionString", "()Ljava/lang/String;")]
        string GetOsDisplayVersionString() => Build.Display;

        /// The Android ID, and every identifier a kit that is a DeviceIdentifierProvider gives.
        [JavaMethod("getDeviceIdentifiers", "()Ljava/util/Map;")]
        Dictionary<object, object> GetDeviceIdentifiers()
        {
            var ids = new Dictionary<object, object> { [DeviceIdentifierType.ANDROID_ID] = GetAndroidId() };
            var provider = JavaClasses.Find("io/fabric/sdk/android/services/common/DeviceIdentifierProvider", false);
            foreach (var kit in kits)
                if (JavaClasses.IsInstance(kit, provider) && JniHandles.Call(kit, "getDeviceIdentifiers", "()Ljava/util/Map;") is IDictionary given)
                    foreach (DictionaryEntry id in given)
                        ids[id.Key] = id.Value;
            return ids;
        }

        /// A value kept in a file of the context's files folder, made once.
        string Kept(string name, Func<string> make)
        {
            var path = Path.Combine(context.FilesDir.AbsolutePath, name);
            lock (files) {
                if (File.Exists(path) && File.ReadAllText(path).Trim() is string kept && kept.Length > 0)
                    return kept;
                var value = make();
                File.WriteAllText(path, value);
                return value;
            }
        }
    }

    /// The constants in the order of the binding; protobufIndex numbers them from 1.
    [JavaClass("io/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType", Extends = "java/lang/Enum")]
    sealed class DeviceIdentifierType
    {
        const string Self = "Lio/fabric/sdk/android/services/common/IdManager$DeviceIdentifierType;";

        [JavaField("ANDROID_ADVERTISING_ID", Self)] internal static readonly DeviceIdentifierType ANDROID_ADVERTISING_ID = new DeviceIdentifierType("ANDROID_ADVERTISING_ID", 1);
        [JavaField("ANDROID_DEVICE_ID", Self)] internal static readonly DeviceIdentifierType ANDROID_DEVICE_ID = new DeviceIdentifierType("ANDROID_DEVICE_ID", 2);
        [JavaField("ANDROID_ID", Self)] internal static readonly DeviceIdentifierType ANDROID_ID = new DeviceIdentifierType("ANDROID_ID", 3);
        [JavaField("ANDROID_SERIAL", Self)] internal static readonly DeviceIdentifierType ANDROID_SERIAL = new DeviceIdentifierType("ANDROID_SERIAL", 4);
        [JavaField("BLUETOOTH_MAC_ADDRESS", Self)] internal static readonly DeviceIdentifierType BLUETOOTH_MAC_ADDRESS = new DeviceIdentifierType("BLUETOOTH_MAC_ADDRESS", 5);
        [JavaField("FONT_TOKEN", Self)] internal static readonly DeviceIdentifierType FONT_TOKEN = new DeviceIdentifierType("FONT_TOKEN", 6);
        [JavaField("WIFI_MAC_ADDRESS", Self)] internal static readonly DeviceIdentifierType WIFI_MAC_ADDRESS = new DeviceIdentifierType("WIFI_MAC_ADDRESS", 7);

        readonly string name;

        [JavaField("protobufIndex", "I")]
        int protobufIndex;

        DeviceIdentifierType(string name, int protobufIndex)
        {
            this.name = name;
            this.protobufIndex = protobufIndex;
        }

        [JavaMethod("values", "()[" + Self, Static = true)]
        static DeviceIdentifierType[] Values() => new[] { ANDROID_ADVERTISING_ID, ANDROID_DEVICE_ID, ANDROID_ID, ANDROID_SERIAL, BLUETOOTH_MAC_ADDRESS, FONT_TOKEN, WIFI_MAC_ADDRESS };

        public override string ToString() => name;
    }
}
