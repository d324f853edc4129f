// Stand-in for Mono.Android's Java.Lang.Object and Android.Runtime.IJavaObject: every Java peer in the
// stand-in has a handle in the JNI handle table (JniHandles), so bindings can pass it through JNIEnv.
using System;
using Android.Runtime;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }
}

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject
    {
        IntPtr handle;

        /// A peer made from C# (a view, a context, an app object): it gets a fresh handle whose Java-side
        /// object is the peer itself.
        public Object()
        {
            SetHandle(JniHandles.NewPeerHandle(this), JniHandleOwnership.TransferLocalRef);
        }

        /// Bindings and invokers: Zero leaves the handle unset (the binding then calls SetHandle with the
        /// handle StartCreateInstance gave); a known handle wraps that Java-side object.
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JniHandles.RegisterPeer(value, this);
        }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => typeof(Object);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => JniHandles.GetObject<T>(handle);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => JniHandles.GetObject<T>(handle);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }

        /// Java's toString of the Java-side object; a C#-made peer is its own Java-side object.
        public override string ToString()
        {
            var java = JniHandles.JavaObjectOf(handle);
            return java == null || ReferenceEquals(java, this) ? base.ToString() : JniConvert.JavaToString(java);
        }

        public static implicit operator Object(string value) => value == null ? null : new Java.Lang.String(value);
        public static implicit operator Object(int value) => new Java.Lang.Integer(value);
        public static explicit operator string(Object value) => value?.ToString();
    }
}
