// Stand-in for the SDK's default io.fabric.sdk.android.Logger: writes each message its level lets through to the
// device log (standard error, logcat style "W/tag: message", as android.util.Log does here).
using System;
using Android.Runtime.JavaSide;
using Java.Lang;

namespace JavaSide.FabricSdk
{
    [JavaClass("io/fabric/sdk/android/DefaultLogger", Implements = new[] { "io/fabric/sdk/android/Logger" })]
    sealed class DefaultLogger
    {
        /// android.util.Log priorities.
        const int Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6;
        const string TwoArgs = "(Ljava/lang/String;Ljava/lang/String;)V", ThreeArgs = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";

        internal static readonly DefaultLogger Shared = new DefaultLogger();

        volatile int logLevel = Info;

        [JavaMethod("getLogLevel", "()I")]
        int GetLogLevel() => logLevel;

        [JavaMethod("setLogLevel", "(I)V")]
        void SetLogLevel(int level) => logLevel = level;

        [JavaMethod("isLoggable", "(Ljava/lang/String;I)Z")]
        bool IsLoggable(string tag, int level) => level >= logLevel;

        [JavaMethod("v", TwoArgs)] void V(string tag, string message) => Log(Verbose, tag, message, false);
        [JavaMethod("d", TwoArgs)] void D(string tag, string message) => Log(Debug, tag, message, false);
        [JavaMethod("i", TwoArgs)] void I(string tag, string message) => Log(Info, tag, message, false);
        [JavaMethod("w", TwoArgs)] void W(string tag, string message) => Log(Warn, tag, message, false);
        [JavaMethod("e", TwoArgs)] void E(string tag, string message) => Log(Error, tag, message, false);
        [JavaMethod("v", ThreeArgs)] void V(string tag, string message, Throwable t) => Log(Verbose, tag, With(message, t), false);
        [JavaMethod("d", ThreeArgs)] void D(string tag, string message, Throwable t) => Log(Debug, tag, With(message, t), false);
        [JavaMethod("i", ThreeArgs)] void I(string tag, string message, Throwable t) => Log(Info, tag, With(message, t), false);
        [JavaMethod("w", ThreeArgs)] void W(string tag, string message, Throwable t) => Log(Warn, tag, With(message, t), false);
        [JavaMethod("e", ThreeArgs)] void E(string tag, string message, Throwable t) => Log(Error, tag, With(message, t), false);

        [JavaMethod("log", "(ILjava/lang/String;Ljava/lang/String;)V")]
        void Log(int priority, string tag, string message) => Log(priority, tag, message, false);

        /// force writes the message whatever the level.
        [JavaMethod("log", "(ILjava/lang/String;Ljava/lang/String;Z)V")]
        void Log(int priority, string tag, string message, bool force)
        {
            if (force || IsLoggable(tag, priority))
                Console.Error.WriteLine($"{(priority >= Verbose && priority <= 7 ? "VDIWEA"[priority - Verbose] : '?')}/{tag}: {message}");
        }

        static string With(string message, Throwable t) => t == null ? message : message + Environment.NewLine + t;
    }
}
