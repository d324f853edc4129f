// Stand-in for the JVM's reference tables and Mono.Android's peer map: every handle names one Java-side object
// (a Java-side replacement instance, a string, an array, a list, or a C#-made peer itself) and at most one C# peer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    public static class JniHandles
    {
        sealed class Entry
        {
            public object Java;
            public IJavaObject Peer;
            public int Pins;
            public bool Permanent;
        }

        sealed class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }

        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(new Identity());
        static long next = 0x10000;

        static IntPtr Add(object java, IJavaObject peer, bool permanent)
        {
            lock (sync) {
                var h = new IntPtr(next++);
                entries.Add(h, new Entry { Java = java, Peer = peer, Permanent = permanent });
                if (!handles.ContainsKey(java))
                    handles.Add(java, h);
                return h;
            }
        }

        /// A peer made from C#: its Java-side object is the peer itself.
        public static IntPtr NewPeerHandle(IJavaObject peer) => Add(peer, peer, false);

        internal static IntPtr NewHandle(object java) => java == null ? IntPtr.Zero : Add(java, null, false);

        internal static IntPtr NewPermanentHandle(object java) => Add(java, null, true);

        /// The handle of a Java-side object, made on first use; a C# peer's own handle.
        public static IntPtr HandleOf(object javaObject) => HandleOf(javaObject, out _);

        /// <summary>
        /// Each call for the same Java-side object returns the one handle stored for it, whereas
        /// JNI hands out a distinct reference each time a new local reference is made.
        /// </summary>
        internal static IntPtr HandleOf(object javaObject, out bool created)
        {
            created = false;
            if (javaObject == null)
                return IntPtr.Zero;
            if (javaObject is IJavaObject peer && peer.Handle != IntPtr.Zero)
                return peer.Handle;
            lock (sync) {
                if (handles.TryGetValue(javaObject, out var h))
                    return h;
                created = true;
                return NewHandle(javaObject);
            }
        }

        static Entry Lookup(IntPtr handle)
        {
            lock (sync)
                return entries.TryGetValue(handle, out var e) ? e : throw new ArgumentException($"0x{handle.ToInt64():x} is not a live JNI handle");
        }

        public static void RegisterPeer(IntPtr handle, IJavaObject peer)
        {
            var e = Lookup(handle);
            lock (sync)
                if (e.Peer == null)
                    e.Peer = peer;
        }

        public static Java.Lang.Object PeerOf(IntPtr handle) => handle == IntPtr.Zero ? null : Lookup(handle).Peer as Java.Lang.Object;

        internal static IJavaObject PeerOfJavaObject(object javaObject)
        {
            lock (sync)
                return handles.TryGetValue(javaObject, out var h) ? entries[h].Peer : null;
        }

        public static object JavaObjectOf(IntPtr handle) => handle == IntPtr.Zero ? null : Lookup(handle).Java;

        /// The C# peer of a Java-side object as T: the registered one, or one made through T's activation constructor.
        public static T PeerFor<T>(object javaObject) where T : class, IJavaObject
            => (T)GetObject(HandleOf(javaObject), typeof(T));

        public static T GetObject<T>(IntPtr handle) where T : class, IJavaObject => (T)GetObject(handle, typeof(T));

        internal static object GetObject(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var e = Lookup(handle);
            if (type.IsInstanceOfType(e.Peer))
                return e.Peer;
            if (type.IsInstanceOfType(e.Java))
                return e.Java;
            var make = JavaClasses.ManagedTypeFor(JavaClasses.ClassOf(e.Java), type);
            var ctor = make.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                ?? throw new MissingMethodException(make.FullName + " has no (IntPtr, JniHandleOwnership) constructor");
            return JniConvert.Unwrap(() => ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer }));
        }

        /// A local reference is let go: a handle with no peer, no global reference and no class behind it is freed.
        internal static void Release(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (sync)
                if (entries.TryGetValue(handle, out var e) && e.Peer == null && e.Pins == 0 && !e.Permanent) {
                    entries.Remove(handle);
                    if (handles.TryGetValue(e.Java, out var h) && h == handle)
                        handles.Remove(e.Java);
                }
        }

        internal static IntPtr Pin(IntPtr handle, int by)
        {
            if (handle != IntPtr.Zero)
                lock (sync)
                    Lookup(handle).Pins += by;
            return handle;
        }

        /// A virtual call made by Java-side code: a managed subclass or a C# implementation of a bound interface
        /// that overrides the member gets it through its registered callback, anything else runs the Java side.
        public static object Call(object target, string name, string signature, params object[] args)
        {
            // A null target raises a .NET NullReferenceException here, whereas the JVM raises
            // java.lang.NullPointerException.
            if (target == null)
                throw new NullReferenceException($"{name}{signature} called on null");
            return CallVirtual(target, JavaClasses.ClassOf(target).Find("m", name, signature), name, signature, args);
        }

        internal static object CallVirtual(object target, JavaMember member, string name, string signature, object[] args)
        {
            var peer = target as IJavaObject ?? PeerOfJavaObject(target);
            if (peer != null && ManagedMember.Find(peer.GetType(), name, signature) is ManagedMember m
                && (target is IJavaObject || m.IsOverriddenBy(peer.GetType())))
                return m.Invoke(peer, args);
            if (member == null)
                throw new Java.Lang.NoSuchMethodError($"{JavaClasses.ClassOf(target).Name}.{name}{signature}");
            return member.Invoke(target, args);
        }
    }

    /// A C# member that [Register]s a Java method; Java reaches it through the callback its connector names.
    sealed class ManagedMember
    {
        static readonly Dictionary<string, ManagedMember> cache = new Dictionary<string, ManagedMember>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        readonly Dictionary<Type, bool> overrides = new Dictionary<Type, bool>();
        MethodInfo method;
        RegisterAttribute register;
        string[] parameters;
        string returns;

        internal static ManagedMember Find(Type type, string name, string signature)
        {
            var key = type.AssemblyQualifiedName + "|" + name + signature;
            lock (cache) {
                if (cache.TryGetValue(key, out var known))
                    return known;
                ManagedMember found = null;
                var types = new List<Type>();
                for (var t = type; t != null; t = t.BaseType)
                    types.Add(t);
                types.AddRange(type.GetInterfaces());
                foreach (var t in types) {
                    foreach (var mi in t.GetMethods(Declared)) {
                        var r = mi.GetCustomAttribute<RegisterAttribute>(false);
                        if (r != null && r.Name == name && r.Signature == signature) {
                            found = new ManagedMember { method = mi, register = r };
                            found.parameters = JniConvert.ParseParams(signature, out found.returns);
                            break;
                        }
                    }
                    if (found != null)
                        break;
                }
                cache[key] = found;
                return found;
            }
        }

        /// True when the most derived implementation in the peer's type is not generated binding code.
        internal bool IsOverriddenBy(Type type)
        {
            lock (overrides) {
                if (!overrides.TryGetValue(type, out bool found)) {
                    var impl = method.DeclaringType.IsInterface ? Implementation(type) : type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .FirstOrDefault(mi => mi.GetBaseDefinition() == method.GetBaseDefinition());
                    overrides[type] = found = impl != null && !impl.IsAbstract && !JavaClasses.IsBound(impl.DeclaringType);
                }
                return found;
            }
        }

        MethodInfo Implementation(Type type)
        {
            var map = type.GetInterfaceMap(method.DeclaringType);
            return map.TargetMethods[Array.IndexOf(map.InterfaceMethods, method)];
        }

        internal object Invoke(IJavaObject peer, object[] args)
        {
            var handler = Handler();
            if (handler == null) {
                var ps = method.GetParameters();
                var clr = ps.Select((p, i) => JniConvert.ToClr(args[i], p.ParameterType)).ToArray();
                return JniConvert.ToJava(JniConvert.Unwrap(() => method.Invoke(peer, clr)));
            }
            var made = new List<IntPtr>();
            var native = new object[args.Length + 2];
            // The first native argument is a zero pointer here, whereas the JVM passes the calling
            // thread's JNIEnv pointer to a native method.
            native[0] = IntPtr.Zero;
            native[1] = peer.Handle;
            for (int i = 0; i < args.Length; i++) {
                if (parameters[i][0] == 'L' || parameters[i][0] == '[') {
                    var h = JniHandles.HandleOf(args[i], out bool created);
                    if (created)
                        made.Add(h);
                    native[i + 2] = h;
                } else
                    native[i + 2] = JniConvert.Primitive(parameters[i], args[i]);
            }
            try {
                var result = JniConvert.Unwrap(() => handler.DynamicInvoke(native));
                if (returns[0] != 'L' && returns[0] != '[')
                    return result;
                var ret = (IntPtr)result;
                var value = JniHandles.JavaObjectOf(ret);
                JniHandles.Release(ret);
                return value;
            } finally {
                made.ForEach(JniHandles.Release);
            }
        }

        Delegate Handler()
        {
            var connector = register.Connector;
            if (string.IsNullOrEmpty(connector))
                return null;
            var parts = connector.Split(new[] { ':' }, 2);
            var owner = parts.Length > 1 ? JavaClasses.ResolveType(parts[1], method.DeclaringType.Assembly) : method.DeclaringType;
            var getter = owner?.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return getter?.Invoke(null, null) as Delegate;
        }
    }
}
