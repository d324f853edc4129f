// Stand-in for Mono.Android's Android.Runtime helpers (JValue, RegisterAttribute, JNINativeWrapper, CharSequence,
// GeneratedEnumAttribute, ResourceIdManager) and for the attributes that mark the Java-side replacements.
using System;
using System.Runtime.InteropServices;
using Java.Lang;

namespace Android.Runtime
{
    /// One JNI argument slot: every kind shares the same 8 bytes, the callee reads it by the JNI signature.
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class JNINativeWrapper
    {
        /// Java calls these delegates in process, so no marshalling wrapper is needed.
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(ICharSequence value)
        {
            if (value == null)
                return IntPtr.Zero;
            return value.Handle != IntPtr.Zero ? value.Handle : JNIEnv.NewString(value.ToString());
        }
    }

    public static class ResourceIdManager
    {
        /// The app's Resource ids are fixed at build time here, so there is nothing to update.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Runtime.JavaSide
{
    /// Marks a C# class as the Java-side replacement of a Java class, found by FindClass through its JNI name.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Extends { get; set; } = "java/lang/Object";
        public string[] Implements { get; set; } = new string[0];
    }

    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class JavaConstructorAttribute : Attribute
    {
        public JavaConstructorAttribute(string signature) { Signature = signature; }
        public string Signature { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class JavaMethodAttribute : Attribute
    {
        public JavaMethodAttribute(string name, string signature) { Name = name; Signature = signature; }
        public string Name { get; }
        public string Signature { get; }
        public bool Static { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class JavaFieldAttribute : Attribute
    {
        public JavaFieldAttribute(string name, string signature) { Name = name; Signature = signature; }
        public string Name { get; }
        public string Signature { get; }
    }
}
