// Stand-in for the JVM's class loader: Java classes found by their JNI name, either a Java-side replacement
// ([JavaClass] in this assembly) or a C# class that [Register]s the name (framework and binding peers), with
// their superclass and interfaces, members resolved by name and signature, and the JNI value conversions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime.JavaSide;
using Java.Interop;

namespace Android.Runtime
{
    sealed class JavaMember
    {
        internal JavaClassInfo Owner;
        internal string Name, Signature, Return;
        internal string[] Params;
        internal MemberInfo Info;
        internal bool IsStatic;
        internal Func<object, object[], object> Builtin;
        internal IntPtr Id;

        internal object Invoke(object target, object[] args)
        {
            if (Builtin != null)
                return Builtin(target, args);
            var method = (MethodBase)Info;
            if (!IsStatic && !method.DeclaringType.IsInstanceOfType(target))
                throw new Java.Lang.NoSuchMethodError($"{Owner.Name}.{Name}{Signature} called on {JavaClasses.ClassOf(target).Name}");
            var ps = method.GetParameters();
            var clr = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                clr[i] = i < args.Length ? JniConvert.ToClr(args[i], ps[i].ParameterType) : ps[i].DefaultValue;
            return JniConvert.Unwrap(() => method.Invoke(method is ConstructorInfo ? target : IsStatic ? null : target, clr));
        }

        internal object Get(object target)
            => Info is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)Info).GetValue(target);

        internal void Set(object target, object value)
        {
            if (Info is FieldInfo f)
                f.SetValue(target, JniConvert.ToClr(value, f.FieldType));
            else
                ((PropertyInfo)Info).SetValue(target, JniConvert.ToClr(value, ((PropertyInfo)Info).PropertyType));
        }
    }

    sealed class JavaClassInfo
    {
        internal readonly string Name;
        internal readonly Type JavaSideType;
        internal readonly List<Type> ManagedTypes = new List<Type>();
        internal IntPtr Handle;
        JavaClassInfo super;
        JavaClassInfo[] interfaces;
        Dictionary<string, JavaMember> members;

        internal JavaClassInfo(string name, Type javaSideType)
        {
            Name = name;
            JavaSideType = javaSideType;
        }

        internal JavaClassInfo Super { get { Link(); return super; } }
        internal JavaClassInfo[] Interfaces { get { Link(); return interfaces; } }

        void Link()
        {
            if (interfaces != null)
                return;
            string superName = null;
            var names = new List<string>();
            var attr = JavaSideType?.GetCustomAttribute<JavaClassAttribute>();
            var managed = ManagedTypes.FirstOrDefault();
            if (attr != null) {
                superName = attr.Extends;
                names.AddRange(attr.Implements);
            } else if (managed != null) {
                for (var b = managed.BaseType; b != null && superName == null; b = b.BaseType)
                    superName = JavaClasses.RegisteredName(b) is string n && n != Name ? n : null;
                names.AddRange(managed.GetInterfaces().Select(JavaClasses.RegisteredName).Where(n => n != null && n != Name));
            }
            if (superName == null && Name != "java/lang/Object" && !(JavaSideType?.IsInterface ?? managed?.IsInterface ?? false))
                superName = "java/lang/Object";
            super = string.IsNullOrEmpty(superName) ? null : JavaClasses.Find(superName, true);
            interfaces = names.Select(n => JavaClasses.Find(n, true)).ToArray();
        }

        internal bool IsAssignableTo(JavaClassInfo target)
            => this == target || (Super?.IsAssignableTo(target) ?? false) || Interfaces.Any(i => i.IsAssignableTo(target));

        internal JavaMember Find(string kind, string name, string sig)
        {
            lock (this) {
                if (members == null)
                    members = Collect();
                if (members.TryGetValue(kind + name + sig, out var m))
                    return m;
            }
            return kind == "<init>" ? null : Super?.Find(kind, name, sig) ?? Interfaces.Select(i => i.Find(kind, name, sig)).FirstOrDefault(m => m != null);
        }

        Dictionary<string, JavaMember> Collect()
        {
            var found = new Dictionary<string, JavaMember>();
            void Add(string kind, string name, string sig, MemberInfo info, bool isStatic, Func<object, object[], object> builtin = null)
            {
                var m = new JavaMember { Owner = this, Name = name, Signature = sig, Info = info, IsStatic = isStatic, Builtin = builtin };
                if (sig.StartsWith("(")) {
                    m.Params = JniConvert.ParseParams(sig, out m.Return);
                } else {
                    m.Params = new string[0];
                    m.Return = sig;
                }
                found[kind + name + sig] = m;
            }
            // java/lang/Object is given only toString, hashCode and equals. A JNI lookup of any
            // other Object method, such as getClass, fails here with NoSuchMethodError, while a
            // JVM finds it.
            if (Name == "java/lang/Object") {
                Add("m", "toString", "()Ljava/lang/String;", null, false, (t, a) => JniConvert.JavaToString(t));
                Add("m", "hashCode", "()I", null, false, (t, a) => t.GetHashCode());
                Add("m", "equals", "(Ljava/lang/Object;)Z", null, false, (t, a) => Equals(t, a[0]));
            }
            // A class with no Java-side type has no members of its own, even when a C# peer
            // registers its name. Only members inherited through Super and Interfaces resolve on
            // it, so a call such as String.length fails with NoSuchMethodError.
            if (JavaSideType == null)
                return found;
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var c in JavaSideType.GetConstructors(all))
                foreach (var a in c.GetCustomAttributes<JavaConstructorAttribute>())
                    Add("<init>", "<init>", a.Signature, c, false);
            foreach (var mi in JavaSideType.GetMethods(all))
                foreach (var a in mi.GetCustomAttributes<JavaMethodAttribute>())
                    Add(a.Static ? "s" : "m", a.Name, a.Signature, mi, a.Static);
            foreach (var mi in JavaSideType.GetFields(all).Cast<MemberInfo>().Concat(JavaSideType.GetProperties(all)))
                if (mi.GetCustomAttribute<JavaFieldAttribute>() is JavaFieldAttribute a) {
                    bool isStatic = mi is FieldInfo f ? f.IsStatic : ((PropertyInfo)mi).GetGetMethod(true).IsStatic;
                    Add(isStatic ? "sf" : "f", a.Name, a.Signature, mi, isStatic);
                }
            return found;
        }
    }

    static class JavaClasses
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, JavaClassInfo> classes = new Dictionary<string, JavaClassInfo>();
        static readonly Dictionary<string, List<Type>> registered = new Dictionary<string, List<Type>>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly List<JavaMember> ids = new List<JavaMember>();
        static Dictionary<string, Type> javaSide;

        internal static string RegisteredName(Type t)
            => t.GetCustomAttribute<RegisterAttribute>(false)?.Name;

        internal static bool IsBound(Type t)
            => t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw ?? false;

        /// The class of a name; builtin allows the JVM's own classes that no C# type stands for.
        internal static JavaClassInfo Find(string name, bool builtin)
        {
            lock (sync) {
                if (classes.TryGetValue(name, out var known))
                    return known;
                if (javaSide == null)
                    javaSide = typeof(JavaClasses).Assembly.GetTypes()
                        .Where(t => t.GetCustomAttribute<JavaClassAttribute>() != null)
                        .ToDictionary(t => t.GetCustomAttribute<JavaClassAttribute>().Name);
                ScanAssemblies();
                javaSide.TryGetValue(name, out var side);
                var managed = Managed(name);
                if (side == null && managed.Count == 0 && !builtin && !name.StartsWith("["))
                    throw new Java.Lang.NoClassDefFoundError(name);
                var info = new JavaClassInfo(name, side);
                info.ManagedTypes.AddRange(managed);
                info.Handle = JniHandles.NewPermanentHandle(info);
                classes.Add(name, info);
                return info;
            }
        }

        static List<Type> Managed(string name)
        {
            var types = new List<Type>();
            if (TypeManager.Lookup(name) is Type mapped)
                types.Add(mapped);
            if (registered.TryGetValue(name, out var list))
                types.AddRange(list.Where(t => !types.Contains(t)).OrderBy(t => t.Name.EndsWith("Invoker")));
            return types;
        }

        static void ScanAssemblies()
        {
            var mine = typeof(JavaClasses).Assembly;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies()) {
                if (!scanned.Add(asm) || asm.IsDynamic || (asm != mine && !asm.GetReferencedAssemblies().Any(n => n.Name == mine.GetName().Name)))
                    continue;
                Type[] types;
                try {
                    types = asm.GetTypes();
                } catch (ReflectionTypeLoadException e) {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var t in types)
                    if (RegisteredName(t) is string n) {
                        if (!registered.TryGetValue(n, out var list))
                            registered.Add(n, list = new List<Type>());
                        list.Add(t);
                    }
                asm.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
            }
        }

        internal static JavaClassInfo OfHandle(IntPtr cls)
            => JniHandles.JavaObjectOf(cls) as JavaClassInfo ?? throw new ArgumentException($"0x{cls.ToInt64():x} is not a class handle");

        /// The runtime class of a Java-side value; a C#-made peer answers by the [Register] names of its C# type.
        internal static JavaClassInfo ClassOf(object o)
        {
            switch (o) {
                case null: throw new NullReferenceException("null has no Java class");
                case JavaClassInfo _: return Find("java/lang/Class", true);
                case string _: return Find("java/lang/String", true);
                case bool _: return Find("java/lang/Boolean", true);
                case int _: return Find("java/lang/Integer", true);
                case char _: return Find("java/lang/Character", true);
                case long _: return Find("java/lang/Long", true);
                case float _: return Find("java/lang/Float", true);
                case double _: return Find("java/lang/Double", true);
                // Every array reports [Ljava/lang/Object; whatever its element type, where a JVM
                // gives the array's own class such as [I. A byte or short value matches no case
                // here and falls through to java/lang/Object rather than Byte or Short.
                case Array _: return Find("[Ljava/lang/Object;", true);
                case IList _: return Find("java/util/ArrayList", true);
                case IDictionary _: return Find("java/util/HashMap", true);
                case System.IO.FileSystemInfo _: return Find("java/io/File", true);
                case System.Text.StringBuilder _: return Find("java/lang/StringBuilder", true);
            }
            for (var t = o.GetType(); t != null; t = t.BaseType) {
                var name = t.GetCustomAttribute<JavaClassAttribute>()?.Name ?? RegisteredName(t);
                if (name != null)
                    return Find(name, true);
            }
            return Find("java/lang/Object", true);
        }

        /// By the Java class chain, or by the C# type of the object's peer (a C#-made peer, or a managed subclass).
        internal static bool IsInstance(object o, JavaClassInfo cls)
        {
            if (o == null)
                return false;
            var peer = o as IJavaObject ?? JniHandles.PeerOfJavaObject(o);
            return ClassOf(o).IsAssignableTo(cls) || (peer != null && cls.ManagedTypes.Any(t => t.IsInstanceOfType(peer)));
        }

        /// The class of a C# type: its registered Java class, or for a managed subclass a class of its own whose
        /// superclass is the nearest registered base.
        internal static JavaClassInfo ForType(Type type)
        {
            if (RegisteredName(type) is string registered)
                return Find(registered, false);
            lock (sync) {
                var name = type.FullName.Replace('.', '/');
                if (!classes.TryGetValue(name, out var info)) {
                    info = new JavaClassInfo(name, null);
                    info.ManagedTypes.Add(type);
                    info.Handle = JniHandles.NewPermanentHandle(info);
                    classes.Add(name, info);
                }
                return info;
            }
        }

        /// The Java class a managed subclass is created from: the nearest registered base with a Java side.
        internal static JavaClassInfo ForManagedType(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (RegisteredName(t) is string n && Find(n, true) is JavaClassInfo c && c.JavaSideType != null)
                    return c;
            throw new Java.Lang.NoClassDefFoundError("no Java-side class for " + type.FullName);
        }

        /// The C# type to wrap a Java object of class c in, as T or a subtype; abstract types go through their invoker.
        internal static Type ManagedTypeFor(JavaClassInfo c, Type wanted)
        {
            if (c.ManagedTypes.Count == 0)
                lock (sync) {
                    ScanAssemblies();
                    c.ManagedTypes.AddRange(Managed(c.Name));
                }
            for (var k = c; k != null; k = k.Super)
                foreach (var m in k.ManagedTypes)
                    if (wanted.IsAssignableFrom(m))
                        return Concrete(m);
            return Concrete(wanted);
        }

        static Type Concrete(Type t)
        {
            if (!t.IsAbstract && !t.IsInterface)
                return t;
            var connector = t.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
            return (string.IsNullOrEmpty(connector) ? null : ResolveType(connector, t.Assembly))
                ?? t.Assembly.GetType(t.FullName + "Invoker")
                ?? throw new InvalidOperationException("no invoker for " + t.FullName);
        }

        internal static Type ResolveType(string name, Assembly first)
        {
            name = name.Split(',')[0].Trim().Replace('/', '+');
            return first.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        internal static IntPtr IdOf(JavaMember m)
        {
            lock (sync) {
                if (m.Id == IntPtr.Zero) {
                    ids.Add(m);
                    m.Id = new IntPtr(ids.Count);
                }
                return m.Id;
            }
        }

        internal static JavaMember Member(IntPtr id)
        {
            lock (sync) {
                int i = id.ToInt32() - 1;
                if (i < 0 || i >= ids.Count)
                    throw new ArgumentException($"0x{id.ToInt64():x} is not a method or field ID");
                return ids[i];
            }
        }
    }

    /// Conversions between JNI slots, Java-side values and C# values.
    static class JniConvert
    {
        internal static string[] ParseParams(string sig, out string ret)
        {
            var list = new List<string>();
            int i = 1;
            while (sig[i] != ')') {
                int start = i;
                while (sig[i] == '[')
                    i++;
                i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
                list.Add(sig.Substring(start, i - start));
            }
            ret = sig.Substring(i + 1);
            return list.ToArray();
        }

        internal static unsafe object[] Decode(string[] types, JValue* args)
        {
            var values = new object[types.Length];
            for (int i = 0; i < types.Length; i++)
                values[i] = FromSlot(types[i], args[i]);
            return values;
        }

        static object FromSlot(string type, JValue v)
        {
            // Only boolean, int, long, float, double and reference slots are read. A byte, short
            // or char parameter throws NotSupportedException here, though JNI has slots for all
            // three.
            switch (type[0]) {
                case 'Z': return v.z;
                case 'I': return v.i;
                case 'J': return v.j;
                case 'F': return v.f;
                case 'D': return v.d;
                case 'L':
                case '[': return JniHandles.JavaObjectOf(v.l);
                default: throw new NotSupportedException("JNI type " + type);
            }
        }

        /// <summary>
        /// As in FromSlot, a byte, short or char type throws here instead of being converted.
        /// </summary>
        internal static object Primitive(string type, object v)
        {
            switch (type[0]) {
                case 'Z': return Convert.ToBoolean(v);
                case 'I': return Convert.ToInt32(v);
                case 'J': return Convert.ToInt64(v);
                case 'F': return Convert.ToSingle(v);
                case 'D': return Convert.ToDouble(v);
                default: throw new NotSupportedException("JNI type " + type);
            }
        }

        /// A Java-side value as the C# type a Java-side member or a managed callback declares.
        internal static object ToClr(object v, Type t)
        {
            if (v == null)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v))
                return v;
            if (t == typeof(string))
                return v.ToString();
            if (t.IsArray && v is Array a) {
                var e = t.GetElementType();
                var r = Array.CreateInstance(e, a.Length);
                for (int i = 0; i < a.Length; i++)
                    r.SetValue(ToClr(a.GetValue(i), e), i);
                return r;
            }
            if (typeof(IJavaObject).IsAssignableFrom(t))
                return JniHandles.GetObject(JniHandles.HandleOf(v), t);
            if (t.IsPrimitive)
                return Convert.ChangeType(v, t);
            throw new InvalidCastException($"{v.GetType().FullName} is not a {t.FullName}");
        }

        /// A C# value as the Java-side value Java code sees: a peer stands for its Java-side object.
        internal static object ToJava(object v)
            => v is IJavaObject p && p.Handle != IntPtr.Zero ? JniHandles.JavaObjectOf(p.Handle) : v;

        /// Java's toString: a Java-side class that has none of its own answers "java.class.Name@hash".
        internal static string JavaToString(object java)
            => java.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object) ? java.ToString()
                : $"{JavaClasses.ClassOf(java).Name.Replace('/', '.')}@{java.GetHashCode():x}";

        internal static object Unwrap(Func<object> call)
        {
            try {
                return call();
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
