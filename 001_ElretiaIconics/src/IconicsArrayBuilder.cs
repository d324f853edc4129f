/*
 * Binds the Java class com/elretia/iconics/IconicsArrayBuilder to .NET through JNI. The static
 * class handle and method IDs are looked up on first use and then cached in static fields. Build
 * calls the Java build method and converts the returned Java array into IconicsDrawable wrappers.
 * The n_* callbacks carry calls from Java into a managed subclass: each resolves the wrappers,
 * calls the managed Add or Build, and converts the result back to a JNI handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Elretia.Iconics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']"
	[global::Android.Runtime.RegisterAttribute ("com/elretia/iconics/IconicsArrayBuilder", DoNotGenerateAcw=true)]
	public partial class IconicsArrayBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elretia/iconics/IconicsArrayBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Build compares against ThresholdType and ThresholdClass to choose between a virtual and
		/// a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IconicsArrayBuilder); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// javaReference handle.
		/// </summary>
		protected IconicsArrayBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_elretia_iconics_IconicsDrawable_;

		static Delegate cb_add_Lcom_elretia_iconics_typeface_IIcon_;
		static IntPtr id_add_Lcom_elretia_iconics_typeface_IIcon_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable delegate on the first request and stores it, so later
		/// requests return the same instance.
		/// </summary>
		static Delegate GetAdd_Lcom_elretia_iconics_typeface_IIcon_Handler ()
		{
			if (cb_add_Lcom_elretia_iconics_typeface_IIcon_ == null)
				cb_add_Lcom_elretia_iconics_typeface_IIcon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Lcom_elretia_iconics_typeface_IIcon_);
			return cb_add_Lcom_elretia_iconics_typeface_IIcon_;
		}

		/// <summary>
		/// Java-to-managed entry for add(IIcon). Both handles are borrowed with DoNotTransfer, and
		/// the managed Add result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Add_Lcom_elretia_iconics_typeface_IIcon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
		{
			global::Elretia.Iconics.IconicsArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Elretia.Iconics.Typeface.IIcon icon = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.Typeface.IIcon> (native_icon, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Add (icon));
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_add_Ljava_lang_Character_;
		static IntPtr id_add_Ljava_lang_Character_;
		#pragma warning disable 0169
		static Delegate GetAdd_Ljava_lang_Character_Handler ()
		{
			if (cb_add_Ljava_lang_Character_ == null)
				cb_add_Ljava_lang_Character_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Ljava_lang_Character_);
			return cb_add_Ljava_lang_Character_;
		}

		static IntPtr n_Add_Ljava_lang_Character_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
		{
			global::Elretia.Iconics.IconicsArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The java.lang.Character arrives as a wrapper object, not as a .NET char.
			global::Java.Lang.Character icon = global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (native_icon, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Add (icon));
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_add_Ljava_lang_String_;
		static IntPtr id_add_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetAdd_Ljava_lang_String_Handler ()
		{
			if (cb_add_Ljava_lang_String_ == null)
				cb_add_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Ljava_lang_String_);
			return cb_add_Ljava_lang_String_;
		}

		static IntPtr n_Add_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
		{
			global::Elretia.Iconics.IconicsArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a .NET string before it is passed to
			// Add.
			string icon = JNIEnv.GetString (native_icon, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Add (icon));
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_build;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Build, so the runtime uses it to route Java calls of
		/// build() to n_Build.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Elretia.Iconics.IconicsArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a fresh Java array from the managed result, and that array is what
			// Java receives.
			return JNIEnv.NewArray (__this.Build ());
		}
		#pragma warning restore 0169

		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()[Lcom/elretia/iconics/IconicsDrawable;", "GetBuildHandler")]
		public virtual unsafe global::Elretia.Iconics.IconicsDrawable[] Build ()
		{
			// The method ID is resolved once and kept; IntPtr.Zero means it has not been looked up
			// yet.
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()[Lcom/elretia/iconics/IconicsDrawable;");
			try {

				// For an exact IconicsArrayBuilder, a normal virtual call is enough. A managed
				// subclass instead uses a nonvirtual call to the Java implementation, so that
				// calling base.Build from an override does not loop back through n_Build. With
				// TransferLocalRef, GetArray takes ownership of the returned local reference.
				if (GetType () == ThresholdType)
					return (global::Elretia.Iconics.IconicsDrawable[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef, typeof (global::Elretia.Iconics.IconicsDrawable));
				else
					return (global::Elretia.Iconics.IconicsDrawable[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()[Lcom/elretia/iconics/IconicsDrawable;")), JniHandleOwnership.TransferLocalRef, typeof (global::Elretia.Iconics.IconicsDrawable));
			} finally {
			}
		}

	}
}
