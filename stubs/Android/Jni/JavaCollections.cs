// Stand-in for Mono.Android's JavaList, JavaList<T>, JavaCollection<T> and JavaDictionary<K,V>: live views over a
// Java-side list or map (an IList or IDictionary of Java-side values), not copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    static class JavaElement
    {
        internal static T From<T>(object java) => (T)JniConvert.ToClr(java, typeof(T));
        internal static object To<T>(T item) => JniConvert.ToJava(item);
    }

    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object
    {
        protected JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        internal IList Items => (IList)JniHandles.JavaObjectOf(Handle);
    }

    public class JavaList<T> : JavaList, IList<T>
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.PeerOf(handle) as IList<T> ?? new JavaList<T>(handle, transfer);

        /// <summary>
        /// An argument that is already a JavaList gives back its own handle here, whereas
        /// Mono.Android returns a new local reference to it.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IList<T> items)
            => items == null ? IntPtr.Zero : items is JavaList list ? list.Handle : JniHandles.NewHandle(items.Select(JavaElement.To).ToList());

        /// <summary>
        /// Keys and Values are copies taken at call time here, unlike Mono.Android, where they wrap
        /// the map's live keySet() and values() views, so later changes to the map do not show in
        /// them.
        /// </summary>
        public T this[int index] { get => JavaElement.From<T>(Items[index]); set => Items[index] = JavaElement.To(value); }
        public int Count => Items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => Items.Add(JavaElement.To(item));
        public void Clear() => Items.Clear();
        public bool Contains(T item) => Items.Contains(JavaElement.To(item));
        public void CopyTo(T[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);
        public int IndexOf(T item) => Items.IndexOf(JavaElement.To(item));
        public void Insert(int index, T item) => Items.Insert(index, JavaElement.To(item));
        public void RemoveAt(int index) => Items.RemoveAt(index);

        public bool Remove(T item)
        {
            int i = IndexOf(item);
            if (i >= 0)
                Items.RemoveAt(i);
            return i >= 0;
        }

        public IEnumerator<T> GetEnumerator() => Items.Cast<object>().Select(JavaElement.From<T>).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class JavaCollection<T> : Java.Lang.Object, ICollection<T>
    {
        public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        IList Items => (IList)JniHandles.JavaObjectOf(Handle);

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.PeerOf(handle) as ICollection<T> ?? new JavaCollection<T>(handle, transfer);

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
            => items == null ? IntPtr.Zero : items is Java.Lang.Object peer ? peer.Handle : JniHandles.NewHandle(items.Select(JavaElement.To).ToList());

        public int Count => Items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => Items.Add(JavaElement.To(item));
        public void Clear() => Items.Clear();
        public bool Contains(T item) => Items.Contains(JavaElement.To(item));
        public void CopyTo(T[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);

        public bool Remove(T item)
        {
            bool found = Contains(item);
            Items.Remove(JavaElement.To(item));
            return found;
        }

        public IEnumerator<T> GetEnumerator() => Items.Cast<object>().Select(JavaElement.From<T>).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
    {
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        IDictionary Map => (IDictionary)JniHandles.JavaObjectOf(Handle);

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.PeerOf(handle) as IDictionary<K, V> ?? new JavaDictionary<K, V>(handle, transfer);

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            if (dictionary is Java.Lang.Object peer)
                return peer.Handle;
            var map = new Dictionary<object, object>();
            foreach (var pair in dictionary)
                map[JavaElement.To(pair.Key)] = JavaElement.To(pair.Value);
            return JniHandles.NewHandle(map);
        }

        public V this[K key]
        {
            get => TryGetValue(key, out var value) ? value : throw new KeyNotFoundException(key?.ToString());
            set => Map[JavaElement.To(key)] = JavaElement.To(value);
        }

        /// <summary>
        /// Keys and Values are copies taken at call time here, unlike Mono.Android, where they wrap
        /// the map's live keySet() and values() views, so later changes to the map do not show in
        /// them.
        /// </summary>
        public ICollection<K> Keys => Map.Keys.Cast<object>().Select(JavaElement.From<K>).ToList();
        public ICollection<V> Values => Map.Values.Cast<object>().Select(JavaElement.From<V>).ToList();
        public int Count => Map.Count;
        public bool IsReadOnly => false;
        public void Add(K key, V value) => Map.Add(JavaElement.To(key), JavaElement.To(value));
        public void Add(KeyValuePair<K, V> item) => Add(item.Key, item.Value);
        public void Clear() => Map.Clear();
        public bool ContainsKey(K key) => Map.Contains(JavaElement.To(key));
        public bool Contains(KeyValuePair<K, V> item) => TryGetValue(item.Key, out var v) && EqualityComparer<V>.Default.Equals(v, item.Value);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);

        public bool Remove(K key)
        {
            bool found = ContainsKey(key);
            Map.Remove(JavaElement.To(key));
            return found;
        }

        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && Remove(item.Key);

        public bool TryGetValue(K key, out V value)
        {
            var k = JavaElement.To(key);
            bool found = Map.Contains(k);
            value = found ? JavaElement.From<V>(Map[k]) : default(V);
            return found;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            var pairs = new List<KeyValuePair<K, V>>();
            foreach (DictionaryEntry e in Map)
                pairs.Add(new KeyValuePair<K, V>(JavaElement.From<K>(e.Key), JavaElement.From<V>(e.Value)));
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
