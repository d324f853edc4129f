// Stand-in for Mono.Android's Android.Runtime.JNIEnv: the JNI calls the bindings make, resolved against the
// Java-side replacements by class name and member signature, over the handle table of JniHandles.
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => JavaClasses.Find(classname, false).Handle;

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        static IntPtr Id(IntPtr kls, string kind, string name, string signature)
        {
            var cls = JavaClasses.OfHandle(kls);
            var member = cls.Find(kind, name, signature);
            if (member == null && kind.EndsWith("f"))
                throw new Java.Lang.NoSuchFieldError($"{cls.Name}.{name} {signature}");
            if (member == null)
                throw new Java.Lang.NoSuchMethodError($"{cls.Name}.{name}{signature}");
            return JavaClasses.IdOf(member);
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Id(kls, name == "<init>" ? "<init>" : "m", name, signature);
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => Id(kls, "s", name, signature);
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => Id(kls, "f", name, signature);
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => Id(kls, "sf", name, signature);

        static object Target(IntPtr jobject)
            => JniHandles.JavaObjectOf(jobject) ?? throw new NullReferenceException("JNI call on a null object");

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms, bool virtually)
        {
            var m = JavaClasses.Member(jmethod);
            var args = JniConvert.Decode(m.Params, parms);
            if (m.IsStatic)
                return m.Invoke(null, args);
            var target = Target(jobject);
            return virtually ? JniHandles.CallVirtual(target, m, m.Name, m.Signature, args) : m.Invoke(target, args);
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue[] parms, bool virtually)
        {
            fixed (JValue* p = parms)
                return Call(jobject, jmethod, p, virtually);
        }

        static bool Z(object r) => Convert.ToBoolean(r);
        static int I(object r) => Convert.ToInt32(r);
        static float F(object r) => Convert.ToSingle(r);
        static IntPtr L(object r) => JniHandles.HandleOf(r);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, (JValue*)null, true);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms, true);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue[] parms) => Call(jobject, jmethod, parms, true);
        /// <summary>
        /// In the nonvirtual and static calls the jclass argument is ignored. The method ID alone
        /// picks the member, which is then invoked directly.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call(jobject, jmethod, (JValue*)null, false);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms, false);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue[] parms) => Call(jobject, jmethod, parms, false);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => Z(Call(jobject, jmethod, (JValue*)null, true));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Z(Call(jobject, jmethod, parms, true));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Z(Call(jobject, jmethod, (JValue*)null, false));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Z(Call(jobject, jmethod, parms, false));
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => Z(Call(IntPtr.Zero, jmethod, (JValue*)null, false));

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => I(Call(jobject, jmethod, (JValue*)null, true));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => I(Call(jobject, jmethod, parms, true));
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => I(Call(jobject, jmethod, (JValue*)null, false));

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => F(Call(jobject, jmethod, (JValue*)null, true));
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => F(Call(jobject, jmethod, (JValue*)null, false));

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => L(Call(jobject, jmethod, (JValue*)null, true));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => L(Call(jobject, jmethod, parms, true));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => L(Call(jobject, jmethod, (JValue*)null, false));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => L(Call(jobject, jmethod, parms, false));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => L(Call(IntPtr.Zero, jmethod, (JValue*)null, false));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => L(Call(IntPtr.Zero, jmethod, parms, false));

        static IntPtr Allocate(JavaClassInfo cls, string signature)
        {
            if (cls.JavaSideType == null || cls.Find("<init>", "<init>", signature) == null)
                throw new Java.Lang.NoSuchMethodError($"{cls.Name}.<init>{signature}");
            return JniHandles.NewHandle(FormatterServices.GetUninitializedObject(cls.JavaSideType));
        }

        static void Construct(IntPtr instance, JavaMember ctor, JValue* parms)
            => ctor.Invoke(Target(instance), JniConvert.Decode(ctor.Params, parms));

        static void Construct(IntPtr instance, JavaMember ctor, JValue[] parms)
        {
            fixed (JValue* p = parms)
                Construct(instance, ctor, p);
        }

        static JavaMember CtorOf(IntPtr instance, string signature)
        {
            var cls = JavaClasses.ClassOf(Target(instance));
            return cls.Find("<init>", "<init>", signature) ?? throw new Java.Lang.NoSuchMethodError($"{cls.Name}.<init>{signature}");
        }

        /// Allocates the Java-side object; its constructor runs in FinishCreateInstance, once the peer holds the handle.
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters)
            => Allocate(JavaClasses.OfHandle(jniClass), JavaClasses.Member(constructorId).Signature);
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters)
            => Allocate(JavaClasses.OfHandle(jniClass), JavaClasses.Member(constructorId).Signature);
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
            => Allocate(JavaClasses.ForManagedType(type), jniCtorSignature);
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
            => Allocate(JavaClasses.ForManagedType(type), jniCtorSignature);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters)
            => Construct(instance, JavaClasses.Member(constructorId), constructorParameters);
        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters)
            => Construct(instance, JavaClasses.Member(constructorId), constructorParameters);
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
            => Construct(instance, CtorOf(instance, jniCtorSignature), constructorParameters);
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
            => Construct(instance, CtorOf(instance, jniCtorSignature), constructorParameters);

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => L(JavaClasses.Member(jfieldID).Get(null));
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => L(JavaClasses.Member(jfieldID).Get(Target(jobject)));
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => I(JavaClasses.Member(jfieldID).Get(Target(jobject)));
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) => JavaClasses.Member(jfieldID).Set(Target(jobject), JniHandles.JavaObjectOf(val));
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) => JavaClasses.Member(jfieldID).Set(Target(jobject), val);

        public static IntPtr NewString(string text) => JniHandles.NewHandle(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JniHandles.JavaObjectOf(value)?.ToString();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Release(value);
            return text;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            return JniHandles.NewHandle(typeof(T).IsPrimitive ? (Array)array.Clone() : array.Select(e => JniConvert.ToJava(e)).ToArray());
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = (Array)JniHandles.JavaObjectOf(array_ptr);
            if (source == null)
                return null;
            var result = Array.CreateInstance(element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue(JniConvert.ToClr(source.GetValue(i), element_type), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Release(array_ptr);
            return result;
        }

        /// Writes a managed copy back into the Java array it was read from.
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var target = (Array)JniHandles.JavaObjectOf(dest);
            var element = target.GetType().GetElementType();
            for (int i = 0; i < src.Length; i++)
                target.SetValue(JniConvert.ToClr(JniConvert.ToJava(src[i]), element), i);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var source = (Array)JniHandles.JavaObjectOf(src);
            for (int i = 0; i < dest.Length; i++)
                dest[i] = (T)JniConvert.ToClr(source.GetValue(i), typeof(T));
        }

        public static void DeleteLocalRef(IntPtr jobject) => JniHandles.Release(jobject);
        public static IntPtr NewGlobalRef(IntPtr jobject) => JniHandles.Pin(jobject, 1);
        public static void DeleteGlobalRef(IntPtr jobject) => JniHandles.Pin(jobject, -1);

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaClasses.ClassOf(Target(jobject)).Handle;
        /// <summary>
        /// A null object gives false here, while JNI's IsInstanceOf reports a null reference as an
        /// instance of every class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => JavaClasses.IsInstance(JniHandles.JavaObjectOf(obj), JavaClasses.OfHandle(clazz));
        public static string GetClassNameFromInstance(IntPtr jobject) => JavaClasses.ClassOf(Target(jobject)).Name.Replace('/', '.');
    }
}
