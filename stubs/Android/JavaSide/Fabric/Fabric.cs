// Stand-in for the Java classes io.fabric.sdk.android.Fabric, Fabric$Builder, Kit and ActivityLifecycleManager:
// one Fabric per process, set up with its kits, logger, executor and app identifiers; kits are found by class.
// Nothing is sent anywhere.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Runtime.JavaSide;

namespace JavaSide.FabricSdk
{
    [JavaClass("io/fabric/sdk/android/Fabric")]
    sealed class Fabric
    {
        const string Self = "Lio/fabric/sdk/android/Fabric;";
        static readonly object sync = new object();
        static volatile Fabric singleton;

        readonly List<object> kits;
        readonly object logger, executor, callback;
        readonly string appIdentifier, appInstallIdentifier;
        readonly bool debuggable;
        readonly ActivityLifecycleManager lifecycle;
        volatile bool initialized;
        Activity currentActivity;

        Fabric(Builder builder)
        {
            kits = new List<object>(builder.kits ?? new object[0]);
            logger = builder.logger ?? DefaultLogger.Shared;
            executor = builder.executor ?? PriorityThreadPoolExecutor.Create();
            callback = builder.callback;
            appIdentifier = builder.appIdentifier ?? builder.context.PackageName;
            appInstallIdentifier = builder.appInstallIdentifier;
            debuggable = builder.debuggable;
            lifecycle = new ActivityLifecycleManager();
        }

        [JavaMethod("with", "(Landroid/content/Context;[Lio/fabric/sdk/android/Kit;)" + Self, Static = true)]
        static Fabric With(Context context, object[] kits) => With(new Builder(context).Kits(kits).Build());

        /// The first Fabric given becomes the one of the process; its callback hears of success once.
        [JavaMethod("with", "(" + Self + ")" + Self, Static = true)]
        static Fabric With(Fabric fabric)
        {
            lock (sync) {
                if (singleton != null)
                    return singleton;
                singleton = fabric;
            }
            // Unlike the SDK, the kits are only held and never initialized, and the callback hears
            // success at once on the calling thread instead of after the kits finish.
            fabric.initialized = true;
            if (fabric.callback != null)
                JniHandles.Call(fabric.callback, "success", "(Ljava/lang/Object;)V", fabric);
            return fabric;
        }

        [JavaMethod("isInitialized", "()Z", Static = true)]
        static bool IsInitialized() => singleton?.initialized ?? false;

        [JavaMethod("isDebuggable", "()Z", Static = true)]
        static bool IsDebuggable() => singleton?.debuggable ?? false;

        [JavaMethod("getLogger", "()Lio/fabric/sdk/android/Logger;", Static = true)]
        static object GetLogger() => singleton?.logger ?? DefaultLogger.Shared;

        /// <summary>
        /// With no Fabric set up this gives null, where the SDK throws IllegalStateException.
        /// </summary>
        [JavaMethod("getKit", "(Ljava/lang/Class;)Lio/fabric/sdk/android/Kit;", Static = true)]
        static object GetKit(JavaClassInfo kitClass) => singleton?.kits.FirstOrDefault(k => JavaClasses.IsInstance(k, kitClass));

        [JavaMethod("getKits", "()Ljava/util/Collection;")]
        List<object> GetKits() => kits;

        [JavaMethod("getAppIdentifier", "()Ljava/lang/String;")]
        string GetAppIdentifier() => appIdentifier;

        [JavaMethod("getAppInstallIdentifier", "()Ljava/lang/String;")]
        string GetAppInstallIdentifier() => appInstallIdentifier;

        [JavaMethod("getCurrentActivity", "()Landroid/app/Activity;")]
        Activity GetCurrentActivity() => currentActivity;

        [JavaMethod("setCurrentActivity", "(Landroid/app/Activity;)" + Self)]
        Fabric SetCurrentActivity(Activity activity)
        {
            currentActivity = activity;
            return this;
        }

        [JavaMethod("getExecutorService", "()Ljava/util/concurrent/ExecutorService;")]
        object GetExecutorService() => executor;

        [JavaMethod("getActivityLifecycleManager", "()Lio/fabric/sdk/android/ActivityLifecycleManager;")]
        ActivityLifecycleManager GetActivityLifecycleManager() => lifecycle;

        [JavaClass("io/fabric/sdk/android/Fabric$Builder")]
        internal sealed class Builder
        {
            const string Self = "Lio/fabric/sdk/android/Fabric$Builder;";

            internal readonly Context context;
            internal object[] kits;
            internal object logger, executor, callback;
            internal string appIdentifier, appInstallIdentifier;
            internal bool debuggable;

            [JavaConstructor("(Landroid/content/Context;)V")]
            internal Builder(Context context) { this.context = context ?? throw new ArgumentNullException(nameof(context)); }

            [JavaMethod("kits", "([Lio/fabric/sdk/android/Kit;)" + Self)]
            internal Builder Kits(object[] kits)
            {
                this.kits = kits ?? throw new ArgumentNullException(nameof(kits));
                return this;
            }

            [JavaMethod("logger", "(Lio/fabric/sdk/android/Logger;)" + Self)]
            Builder Logger(object logger)
            {
                this.logger = logger;
                return this;
            }

            [JavaMethod("threadPoolExecutor", "(Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;)" + Self)]
            Builder ThreadPoolExecutor(object executor)
            {
                this.executor = executor;
                return this;
            }

            [JavaMethod("initializationCallback", "(Lio/fabric/sdk/android/InitializationCallback;)" + Self)]
            Builder InitializationCallback(object callback)
            {
                this.callback = callback;
                return this;
            }

            [JavaMethod("appIdentifier", "(Ljava/lang/String;)" + Self)]
            Builder AppIdentifier(string appIdentifier)
            {
                this.appIdentifier = appIdentifier;
                return this;
            }

            [JavaMethod("appInstallIdentifier", "(Ljava/lang/String;)" + Self)]
            Builder AppInstallIdentifier(string appInstallIdentifier)
            {
                this.appInstallIdentifier = appInstallIdentifier;
                return this;
            }

            [JavaMethod("debuggable", "(Z)" + Self)]
            Builder Debuggable(bool enabled)
            {
                debuggable = enabled;
                return this;
            }

            [JavaMethod("build", "()" + Fabric.Self)]
            internal Fabric Build() => new Fabric(this);
        }
    }

    /// A kit made in C# (a managed subclass of the bound Kit) is an object of this class with that kit as its peer.
    [JavaClass("io/fabric/sdk/android/Kit")]
    class Kit
    {
        [JavaConstructor("()V")]
        Kit() { }
    }

    /// <summary>
    /// Holds and registers nothing, so GetCurrentActivity only returns what SetCurrentActivity
    /// stored, whereas the SDK's manager follows activity lifecycle callbacks to keep it current.
    /// </summary>
    [JavaClass("io/fabric/sdk/android/ActivityLifecycleManager")]
    sealed class ActivityLifecycleManager
    {
    }
}
