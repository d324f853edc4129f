/*
 * Wraps Java classes from the com/elretia/iconics/utils package as C# peer objects, each holding a
 * JNI handle to one Java instance. Each class looks up its Java class lazily through class_ref and
 * caches method and field IDs in static fields the first time they are needed. Property reads and
 * writes are forwarded over JNI. Calls that start in Java and must reach a managed override go the
 * other way: through the static n_ methods, reached by the handler delegates named in each
 * Register attribute. IconicsUtils and Utils can also create new Java instances through their
 * parameterless constructors.
 */
using System;
using Android.Runtime;
using Android.Util;

using Elretia.Iconics;
using Elretia.Iconics.View;
using Elretia.Iconics.Typeface;

namespace Elretia.Iconics.Utils
{
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.utils']/class[@name='IconicsUtils']"
	[global::Android.Runtime.Register ("com/elretia/iconics/utils/IconicsUtils", DoNotGenerateAcw=true)]
	public class IconicsUtils : global::Java.Lang.Object
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused after that, so the
		/// class lookup happens once per process.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Constructor method ID, cached on the first construction of an exact IconicsUtils and
		/// reused for later ones.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_applyStyles_Landroid_content_Context_Landroid_text_Spannable_Ljava_util_List_Ljava_util_List_Ljava_util_HashMap_;
		static IntPtr id_findIcons_Landroid_text_Spannable_Ljava_util_HashMap_;
		static IntPtr id_findIconsFromEditable_Landroid_text_Editable_Ljava_util_HashMap_;

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected IconicsUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object. Passing IntPtr.Zero to the base leaves Handle empty until one
		/// of the branches below sets it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public IconicsUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already bound to this peer, so creating
			// another would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass's own type by
			// signature. The Java object is then of that subclass's Java type, so its overrides
			// can call back into managed code.
			if (GetType () != typeof (IconicsUtils)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Creation is split in two: SetHandle binds the new object to this peer before
			// FinishCreateInstance runs the Java constructor. A callback made during that
			// constructor can then find this managed object. TransferLocalRef lets the peer take
			// over the local reference.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Every accessor and constructor path here depends on this lookup. It resolves the class
		/// by its JNI name, so the string must match the Java class exactly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/utils/IconicsUtils", ref java_class_handle); }
		}

		/// <summary>
		/// Used by the accessors to tell an exact instance from a managed subclass when choosing
		/// virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IconicsUtils); }
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.utils']/class[@name='RemoveInfo']"
	[global::Android.Runtime.Register ("com/elretia/iconics/utils/RemoveInfo", DoNotGenerateAcw=true)]
	public class RemoveInfo : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_II;
		static IntPtr id_ctor_III;
		/// <summary>
		/// The handler delegates are kept in static fields so that each is created once and stays
		/// referenced for as long as Java may call it.
		/// </summary>
		static Delegate cb_getCount;
		static Delegate cb_setCount_I;
		static IntPtr id_getCount;
		static IntPtr id_setCount_I;
		static Delegate cb_getStart;
		static Delegate cb_setStart_I;
		static IntPtr id_getStart;
		static IntPtr id_setStart_I;
		static Delegate cb_getTotal;
		static Delegate cb_setTotal_I;
		static IntPtr id_getTotal;
		static IntPtr id_setTotal_I;

		protected RemoveInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/utils/RemoveInfo", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (RemoveInfo); }
		}

		/// <summary>
		/// Named as the connector in the Register attribute on the Count getter. The runtime calls
		/// it when it binds the Java getCount of a managed subclass to n_GetCount.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetCount));
			return cb_getCount;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used because the JNI reference belongs to the
		/// caller, so the lookup must not release it.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count;
		}

		static Delegate GetSetCount_IHandler ()
		{
			if (cb_setCount_I == null)
				cb_setCount_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetCount_I));
			return cb_setCount_I;
		}

		static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int count)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Count = count;
		}

		/// <summary>
		/// Each accessor here reads or writes the Java object's state through its Java getter or
		/// setter. The managed peer stores no copy of the value.
		/// </summary>
		public virtual int Count {
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");

				// Example: for class MyInfo : RemoveInfo, GetType() is MyInfo, not ThresholdType.
				// The call then goes non-virtually to the Java getCount, so a MyInfo override that
				// calls base does not loop back into itself. That path looks up the method ID on
				// every call instead of using the cache.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCount);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
			}
			[Register ("setCount", "(I)V", "GetSetCount_IHandler")]
			set {
				if (id_setCount_I == IntPtr.Zero)
					id_setCount_I = JNIEnv.GetMethodID (class_ref, "setCount", "(I)V");

				// JNI takes the arguments as a JValue array, one entry per Java parameter;
				// setCount has a single int.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCount_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCount", "(I)V"), __args);
			}
		}

		static Delegate GetGetStartHandler ()
		{
			if (cb_getStart == null)
				cb_getStart = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetStart));
			return cb_getStart;
		}

		static int n_GetStart (IntPtr jnienv, IntPtr native__this)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Start;
		}

		static Delegate GetSetStart_IHandler ()
		{
			if (cb_setStart_I == null)
				cb_setStart_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetStart_I));
			return cb_setStart_I;
		}

		static void n_SetStart_I (IntPtr jnienv, IntPtr native__this, int start)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start = start;
		}

		/// <summary>
		/// Same caching and virtual-or-non-virtual choice as Count, bound to Java getStart and
		/// setStart.
		/// </summary>
		public virtual int Start {
			[Register ("getStart", "()I", "GetGetStartHandler")]
			get {
				if (id_getStart == IntPtr.Zero)
					id_getStart = JNIEnv.GetMethodID (class_ref, "getStart", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getStart);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStart", "()I"));
			}
			[Register ("setStart", "(I)V", "GetSetStart_IHandler")]
			set {
				if (id_setStart_I == IntPtr.Zero)
					id_setStart_I = JNIEnv.GetMethodID (class_ref, "setStart", "(I)V");

				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setStart_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStart", "(I)V"), __args);
			}
		}

		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetTotal));
			return cb_getTotal;
		}

		static int n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Total;
		}

		static Delegate GetSetTotal_IHandler ()
		{
			if (cb_setTotal_I == null)
				cb_setTotal_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetTotal_I));
			return cb_setTotal_I;
		}

		static void n_SetTotal_I (IntPtr jnienv, IntPtr native__this, int total)
		{
			RemoveInfo __this = global::Java.Lang.Object.GetObject<RemoveInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Total = total;
		}

		/// <summary>
		/// Same caching and virtual-or-non-virtual choice as Count, bound to Java getTotal and
		/// setTotal.
		/// </summary>
		public virtual int Total {
			[Register ("getTotal", "()I", "GetGetTotalHandler")]
			get {
				if (id_getTotal == IntPtr.Zero)
					id_getTotal = JNIEnv.GetMethodID (class_ref, "getTotal", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTotal);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotal", "()I"));
			}
			[Register ("setTotal", "(I)V", "GetSetTotal_IHandler")]
			set {
				if (id_setTotal_I == IntPtr.Zero)
					id_setTotal_I = JNIEnv.GetMethodID (class_ref, "setTotal", "(I)V");

				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTotal_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotal", "(I)V"), __args);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.utils']/class[@name='StyleContainer']"
	[global::Android.Runtime.Register ("com/elretia/iconics/utils/StyleContainer", DoNotGenerateAcw=true)]
	public class StyleContainer : global::Java.Lang.Object
	{
		/// <summary>
		/// Java class handle plus cached IDs and handler delegates. StyleContainer has only
		/// getters, so there are no setter entries.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_IILjava_lang_String_Lcom_elretia_iconics_typeface_ITypeface_;
		static Delegate cb_getEndIndex;
		static IntPtr id_getEndIndex;
		static Delegate cb_getFont;
		static IntPtr id_getFont;
		static Delegate cb_getIcon;
		static IntPtr id_getIcon;
		static Delegate cb_getStartIndex;
		static IntPtr id_getStartIndex;

		protected StyleContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/utils/StyleContainer", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (StyleContainer); }
		}

		static Delegate GetGetEndIndexHandler ()
		{
			if (cb_getEndIndex == null)
				cb_getEndIndex = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetEndIndex));
			return cb_getEndIndex;
		}

		/// <summary>
		/// Entry point from Java for getEndIndex; the JNI reference stays owned by the caller.
		/// </summary>
		static int n_GetEndIndex (IntPtr jnienv, IntPtr native__this)
		{
			StyleContainer __this = global::Java.Lang.Object.GetObject<StyleContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EndIndex;
		}

		/// <summary>
		/// Read-only: there is no setter, so these values can be read but not changed through this
		/// wrapper.
		/// </summary>
		public virtual int EndIndex {
			[Register ("getEndIndex", "()I", "GetGetEndIndexHandler")]
			get {
				if (id_getEndIndex == IntPtr.Zero)
					id_getEndIndex = JNIEnv.GetMethodID (class_ref, "getEndIndex", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getEndIndex);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEndIndex", "()I"));
			}
		}

		static Delegate GetGetFontHandler ()
		{
			if (cb_getFont == null)
				cb_getFont = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetFont));
			return cb_getFont;
		}

		static IntPtr n_GetFont (IntPtr jnienv, IntPtr native__this)
		{
			StyleContainer __this = global::Java.Lang.Object.GetObject<StyleContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ITypeface is returned to Java as a new local reference, which the Java caller
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.Font);
		}

		public virtual ITypeface Font {
			[Register ("getFont", "()Lcom/elretia/iconics/typeface/ITypeface;", "GetGetFontHandler")]
			get {
				if (id_getFont == IntPtr.Zero)
					id_getFont = JNIEnv.GetMethodID (class_ref, "getFont", "()Lcom/elretia/iconics/typeface/ITypeface;");

				// TransferLocalRef hands the local reference from CallObjectMethod to the wrapper
				// lookup, which releases it, so repeated reads do not build up local references.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<ITypeface> (JNIEnv.CallObjectMethod (Handle, id_getFont), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<ITypeface> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFont", "()Lcom/elretia/iconics/typeface/ITypeface;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetIcon));
			return cb_getIcon;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			StyleContainer __this = global::Java.Lang.Object.GetObject<StyleContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, and that local reference is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.Icon);
		}

		public virtual string Icon {
			[Register ("getIcon", "()Ljava/lang/String;", "GetGetIconHandler")]
			get {
				if (id_getIcon == IntPtr.Zero)
					id_getIcon = JNIEnv.GetMethodID (class_ref, "getIcon", "()Ljava/lang/String;");

				// GetString copies the Java string into a managed string and releases the local
				// reference, so the result does not depend on the Java object.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIcon), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIcon", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetStartIndexHandler ()
		{
			if (cb_getStartIndex == null)
				cb_getStartIndex = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetStartIndex));
			return cb_getStartIndex;
		}

		static int n_GetStartIndex (IntPtr jnienv, IntPtr native__this)
		{
			StyleContainer __this = global::Java.Lang.Object.GetObject<StyleContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartIndex;
		}

		public virtual int StartIndex {
			[Register ("getStartIndex", "()I", "GetGetStartIndexHandler")]
			get {
				if (id_getStartIndex == IntPtr.Zero)
					id_getStartIndex = JNIEnv.GetMethodID (class_ref, "getStartIndex", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getStartIndex);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartIndex", "()I"));
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.utils']/class[@name='TextStyleContainer']"
	[global::Android.Runtime.Register ("com/elretia/iconics/utils/TextStyleContainer", DoNotGenerateAcw=true)]
	public class TextStyleContainer : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached field IDs. These accessors read and write Java fields directly instead of calling
		/// methods, so no Java getter or setter logic runs.
		/// </summary>
		static IntPtr spannableStringBuilder_jfieldId;
		static IntPtr styleContainers_jfieldId;
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_text_SpannableStringBuilder_Ljava_util_LinkedList_;

		protected TextStyleContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("spannableStringBuilder")]
		public global::Android.Text.SpannableStringBuilder SpannableStringBuilder {
			// Each read fetches the current field value from Java, so a change made on the Java
			// side shows up on the next read.
			get {
				if (spannableStringBuilder_jfieldId == IntPtr.Zero)
					spannableStringBuilder_jfieldId = JNIEnv.GetFieldID (class_ref, "spannableStringBuilder", "Landroid/text/SpannableStringBuilder;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, spannableStringBuilder_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Text.SpannableStringBuilder> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes replace the Java field's reference; the object passed in is shared, not
			// copied.
			set {
				if (spannableStringBuilder_jfieldId == IntPtr.Zero)
					spannableStringBuilder_jfieldId = JNIEnv.GetFieldID (class_ref, "spannableStringBuilder", "Landroid/text/SpannableStringBuilder;");
				// The managed value becomes a temporary local reference that exists only for the
				// SetField call.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, spannableStringBuilder_jfieldId, __value);
				} finally {
					// Deleting in finally frees the local reference even if SetField throws, so
					// none is left in the JNI local frame.
					JNIEnv.DeleteLocalRef (__value);
				}
			}
		}

		[Register ("styleContainers")]
		public global::Java.Util.LinkedList StyleContainers {
			get {
				if (styleContainers_jfieldId == IntPtr.Zero)
					styleContainers_jfieldId = JNIEnv.GetFieldID (class_ref, "styleContainers", "Ljava/util/LinkedList;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, styleContainers_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Same pattern as the SpannableStringBuilder setter: a temporary local reference,
			// SetField, then deletion in finally.
			set {
				if (styleContainers_jfieldId == IntPtr.Zero)
					styleContainers_jfieldId = JNIEnv.GetFieldID (class_ref, "styleContainers", "Ljava/util/LinkedList;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, styleContainers_jfieldId, __value);
				} finally {
					JNIEnv.DeleteLocalRef (__value);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/utils/TextStyleContainer", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (TextStyleContainer); }
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.utils']/class[@name='Utils']"
	[global::Android.Runtime.Register ("com/elretia/iconics/utils/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_convertDpToPx_Landroid_content_Context_F;

		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Utils)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is bound before FinishCreateInstance so that callbacks during the Java
			// constructor reach this peer.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/utils/Utils", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Utils); }
		}
	}
}
