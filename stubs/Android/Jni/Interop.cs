// Stand-in for Mono.Android's Java.Interop: the type map the binding assemblies register (TypeManager) and the
// attributes the app and bindings put on their members.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add(new KeyValuePair<string, Converter<string, Type>>(packages[i], lookups[i]));
        }

        /// Binary search over "java/Name:Managed.Type" entries sorted by Java name.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi) {
                int mid = (lo + hi) / 2, colon = mappings[mid].IndexOf(':');
                int c = string.CompareOrdinal(mappings[mid].Substring(0, colon), javaType);
                if (c == 0)
                    return mappings[mid].Substring(colon + 1);
                if (c < 0)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return null;
        }

        internal static Type Lookup(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            if (slash < 0)
                return null;
            var package = javaType.Substring(0, slash);
            lock (packages)
                foreach (var p in packages)
                    if (p.Key == package && p.Value(javaType) is Type t)
                        return t;
            return null;
        }
    }

    /// <summary>
    /// It carries no Java method name and no Throws list, while Java.Interop's ExportAttribute has
    /// both.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        /// <summary>
        /// The type parameters are dropped here, while Java.Interop's attribute keeps them in its
        /// TypeParameters property.
        /// </summary>
        public JavaTypeParametersAttribute(string[] typeParameters) { }
    }
}
