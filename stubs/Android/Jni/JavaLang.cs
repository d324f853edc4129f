// Stand-in for Mono.Android's java.lang bindings (String, Integer, Boolean, Character, StringBuilder, Class, Enum,
// Throwable and the errors the JNI layer throws, CharSequence, Runnable) and java.lang.annotation.Annotation.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/CharSequence", DoNotGenerateAcw = true)]
    public interface ICharSequence : IJavaObject
    {
        int Length();
        string ToString();
    }

    [Register("java/lang/CharSequence", DoNotGenerateAcw = true)]
    sealed class ICharSequenceInvoker : Object, ICharSequence
    {
        public ICharSequenceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public int Length() => ToString().Length;
    }

    /// The Java-side object of these value classes is the plain value (a string, a boxed int, bool or char).
    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef) { }
        String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public int Length() => ToString().Length;
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        public Integer(int value) : base(JniHandles.NewHandle(value), JniHandleOwnership.TransferLocalRef) { }
        Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Character", DoNotGenerateAcw = true)]
    public sealed class Character : Object
    {
        Character(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/StringBuilder", DoNotGenerateAcw = true)]
    public sealed class StringBuilder : Object
    {
        StringBuilder(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static Class FromType(Type type) => JniHandles.GetObject<Class>(JavaClasses.ForType(type).Handle);
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Runnable", DoNotGenerateAcw = true)]
    public interface IRunnable : IJavaObject
    {
        [Register("run", "()V", "")]
        void Run();
    }

    /// Java exceptions are C# exceptions with a Java-side peer, so `catch (Java.Lang.Exception)` works.
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable(string message) : base(message) { Handle = JniHandles.NewPeerHandle(this); }

        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer) : base(JniHandles.JavaObjectOf(javaReference)?.ToString())
        {
            Handle = javaReference;
            JniHandles.RegisterPeer(javaReference, this);
        }

        public IntPtr Handle { get; }
        /// <summary>
        /// Dispose does nothing here, unlike Mono.Android's Throwable, where it releases the Java
        /// reference behind the exception.
        /// </summary>
        public void Dispose() { }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        protected Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public class Error : Throwable
    {
        public Error(string message) : base(message) { }
    }

    public class NoClassDefFoundError : Error { public NoClassDefFoundError(string message) : base(message) { } }
    public class NoSuchMethodError : Error { public NoSuchMethodError(string message) : base(message) { } }
    public class NoSuchFieldError : Error { public NoSuchFieldError(string message) : base(message) { } }
}

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", DoNotGenerateAcw = true)]
    public interface IAnnotation : IJavaObject
    {
        Class AnnotationType();
        bool Equals(Java.Lang.Object obj);
        int GetHashCode();
        string ToString();
    }
}
