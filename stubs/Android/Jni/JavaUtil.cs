// Stand-in for Mono.Android's java.util (Date, Calendar, Locale, LinkedList), java.util.regex,
// java.util.concurrent (ExecutorService, ThreadPoolExecutor) and java.io.File bindings.
using System;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public partial class Date : Java.Lang.Object
    {
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long milliseconds) { Time = milliseconds; }

        /// <summary>
        /// Time is read-only here, unlike Mono.Android's Date, where setting it calls setTime.
        /// </summary>
        public long Time { get; }

        DateTime Utc => DateTimeOffset.FromUnixTimeMilliseconds(Time).UtcDateTime;

        public string ToGMTString() => Utc.ToString("d MMM yyyy HH:mm:ss 'GMT'", CultureInfo.InvariantCulture);
        public string ToLocaleString() => Utc.ToLocalTime().ToString("MMM d, yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
    }

    [Register("java/util/Calendar", DoNotGenerateAcw = true)]
    public partial class Calendar : Java.Lang.Object
    {
        public long TimeInMillis { get; set; }
    }

    [Register("java/util/Locale", DoNotGenerateAcw = true)]
    public partial class Locale : Java.Lang.Object
    {
        /// <summary>
        /// The language is kept as passed, unlike java.util.Locale, which lowercases it, so
        /// ToString gives "EN" here for "EN" but "en" in Java.
        /// </summary>
        public Locale(string language) { Language = language; }
        public string Language { get; }
        public override string ToString() => Language;
    }

    [Register("java/util/LinkedList", DoNotGenerateAcw = true)]
    public class LinkedList : Java.Lang.Object
    {
        protected LinkedList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Regex
{
    [Register("java/util/regex/Pattern", DoNotGenerateAcw = true)]
    public sealed class Pattern : Java.Lang.Object
    {
        Pattern(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/ExecutorService", DoNotGenerateAcw = true)]
    public partial interface IExecutorService : IJavaObject { }

    [Register("java/util/concurrent/ThreadPoolExecutor", DoNotGenerateAcw = true)]
    public partial class ThreadPoolExecutor : Java.Lang.Object, IExecutorService
    {
        protected ThreadPoolExecutor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.IO
{
    /// The Java-side object of a java.io.File is a FileSystemInfo.
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public partial class File : Java.Lang.Object
    {
        public File(string path) : base(JniHandles.NewHandle(new FileInfo(path)), JniHandleOwnership.TransferLocalRef) { }
        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string AbsolutePath => ((FileSystemInfo)JniHandles.JavaObjectOf(Handle)).FullName;
    }
}
