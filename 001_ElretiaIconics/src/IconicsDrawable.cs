/*
 * Binds a Java drawable that renders an icon, and exposes its chained setters to managed code in
 * both directions. Managed calls to InvokeIcon, Color and SizeDp pass their argument to the Java
 * method through a cached method ID. The call is virtual for the exact type and non-virtual for a
 * managed subclass. Each setter also has a static callback, registered through the handler named
 * in its Register attribute, through which Java reaches the managed virtual method, so a managed
 * override runs when Java calls the setter. The constructor creates the Java object from a
 * context.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Elretia.Iconics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsDrawable']"
	[global::Android.Runtime.RegisterAttribute ("com/elretia/iconics/IconicsDrawable", DoNotGenerateAcw=true)]
	public partial class IconicsDrawable : global::Android.Graphics.Drawables.Drawable {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elretia/iconics/IconicsDrawable", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IconicsDrawable); }
		}

		/// <summary>
		/// Wraps an existing Java drawable; the runtime and GetObject use it when no peer exists
		/// yet for a handle.
		/// </summary>
		protected IconicsDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsDrawable']/constructor[@name='IconicsDrawable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe IconicsDrawable (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once if a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// A managed subclass gets a Java object of its own Java type, so Java calls to the
				// setters reach its overrides through the callbacks below.
				if (GetType () != typeof (IconicsDrawable)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// Allocation and the constructor call are split so that the peer's handle is set
				// before the Java constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the icon callback, created once by the handler below.
		/// </summary>
		static Delegate cb_icon_Lcom_elretia_iconics_typeface_IIcon_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is found by name from the Register attribute's third argument rather than
		/// called directly, which is why the unused-member warning is disabled around it.
		/// </summary>
		static Delegate GetIcon_Lcom_elretia_iconics_typeface_IIcon_Handler ()
		{
			// The Func shape matches the native method: the JNI environment, the Java this, the
			// icon reference, and the returned reference.
			if (cb_icon_Lcom_elretia_iconics_typeface_IIcon_ == null)
				cb_icon_Lcom_elretia_iconics_typeface_IIcon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeIcon_Lcom_elretia_iconics_typeface_IIcon_);
			return cb_icon_Lcom_elretia_iconics_typeface_IIcon_;
		}

		static IntPtr n_InvokeIcon_Lcom_elretia_iconics_typeface_IIcon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
		{
			// DoNotTransfer is used because these references belong to the Java caller, so the
			// peers must not release them.
			global::Elretia.Iconics.IconicsDrawable __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Elretia.Iconics.Typeface.IIcon icon = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.Typeface.IIcon> (native_icon, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual InvokeIcon, so a managed override runs. Its result becomes a new
			// local reference, which is what Java receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InvokeIcon (icon));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_icon_Lcom_elretia_iconics_typeface_IIcon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsDrawable']/method[@name='icon' and count(parameter)=1 and parameter[1][@type='com.elretia.iconics.typeface.IIcon']]"
		[Register ("icon", "(Lcom/elretia/iconics/typeface/IIcon;)Lcom/elretia/iconics/IconicsDrawable;", "GetIcon_Lcom_elretia_iconics_typeface_IIcon_Handler")]
		public virtual unsafe global::Elretia.Iconics.IconicsDrawable InvokeIcon (global::Elretia.Iconics.Typeface.IIcon icon)
		{
			// Looked up against class_ref only once; the non-virtual branch does its own lookup on
			// ThresholdClass on every call.
			if (id_icon_Lcom_elretia_iconics_typeface_IIcon_ == IntPtr.Zero)
				id_icon_Lcom_elretia_iconics_typeface_IIcon_ = JNIEnv.GetMethodID (class_ref, "icon", "(Lcom/elretia/iconics/typeface/IIcon;)Lcom/elretia/iconics/IconicsDrawable;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (icon);

				// The Java method returns this same drawable, and GetObject hands back the peer already
				// registered for its handle, so the chain keeps working on one object.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallObjectMethod (Handle, id_icon_Lcom_elretia_iconics_typeface_IIcon_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "icon", "(Lcom/elretia/iconics/typeface/IIcon;)Lcom/elretia/iconics/IconicsDrawable;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the icon peer alive until the Java call has returned.
				GC.KeepAlive (icon);
			}
		}

		static Delegate cb_color_I;
#pragma warning disable 0169
		static Delegate GetColor_IHandler ()
		{
			if (cb_color_I == null)
				cb_color_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Color_I);
			return cb_color_I;
		}

		/// <summary>
		/// The color arrives from Java as a plain int, so only the drawable itself needs a peer
		/// lookup.
		/// </summary>
		static IntPtr n_Color_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Elretia.Iconics.IconicsDrawable __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Color (color));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_color_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsDrawable']/method[@name='color' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("color", "(I)Lcom/elretia/iconics/IconicsDrawable;", "GetColor_IHandler")]
		public virtual unsafe global::Elretia.Iconics.IconicsDrawable Color (int color)
		{
			if (id_color_I == IntPtr.Zero)
				id_color_I = JNIEnv.GetMethodID (class_ref, "color", "(I)Lcom/elretia/iconics/IconicsDrawable;");
			try {
				JValue* __args = stackalloc JValue [1];
				// An int is passed by value, so there is no peer to keep alive and the finally
				// block is empty.
				__args [0] = new JValue (color);

				// The Java method returns this same drawable, and GetObject hands back the peer already
				// registered for its handle, so the chain keeps working on one object.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallObjectMethod (Handle, id_color_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "color", "(I)Lcom/elretia/iconics/IconicsDrawable;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Helper overload that accepts an "Android.Graphics.Color color" instead of its "int" ARGB value.
		public global::Elretia.Iconics.IconicsDrawable Color (global::Android.Graphics.Color color)
		{
			// ToArgb packs alpha, red, green and blue into one int, with alpha in the top byte.
			// Opaque red, with alpha 255 and red 255, becomes 0xFFFF0000, which is -65536 as a
			// signed int.
			return Color (color.ToArgb ());
		}

		/// <summary>
		/// Uses the same callback pattern as color, here for sizeDp.
		/// </summary>
		static Delegate cb_sizeDp_I;
#pragma warning disable 0169
		static Delegate GetSizeDp_IHandler ()
		{
			if (cb_sizeDp_I == null)
				cb_sizeDp_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SizeDp_I);
			return cb_sizeDp_I;
		}

		/// <summary>
		/// Java passes the size as an int. The managed SizeDp, or an override of it, produces the
		/// drawable that is returned to Java.
		/// </summary>
		static IntPtr n_SizeDp_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::Elretia.Iconics.IconicsDrawable __this = global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SizeDp (size));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_sizeDp_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsDrawable']/method[@name='sizeDp' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("sizeDp", "(I)Lcom/elretia/iconics/IconicsDrawable;", "GetSizeDp_IHandler")]
		public virtual unsafe global::Elretia.Iconics.IconicsDrawable SizeDp (int size)
		{
			if (id_sizeDp_I == IntPtr.Zero)
				id_sizeDp_I = JNIEnv.GetMethodID (class_ref, "sizeDp", "(I)Lcom/elretia/iconics/IconicsDrawable;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int goes to Java unchanged, in the same single-argument layout as Color.
				__args [0] = new JValue (size);

				// The Java method returns this same drawable, and GetObject hands back the peer already
				// registered for its handle, so the chain keeps working on one object.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallObjectMethod (Handle, id_sizeDp_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsDrawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sizeDp", "(I)Lcom/elretia/iconics/IconicsDrawable;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
