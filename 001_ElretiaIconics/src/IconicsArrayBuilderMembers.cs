/*
 * Creates Java array builder objects from an IconicsDrawable and forwards the add overloads to
 * them over JNI. The constructor either lets the runtime build a Java object for a managed
 * subclass type, or calls the bound Java constructor directly through a cached method ID. Every
 * add overload marshals its one argument and goes through InvokeAdd. InvokeAdd picks a virtual or
 * non-virtual Java call and wraps the builder that comes back.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Elretia.Iconics {
	/// <summary>
	/// The IconicsArrayBuilder constructor and the Add overloads whose Java callbacks IconicsArrayBuilder.cs holds.
	/// </summary>
	public partial class IconicsArrayBuilder {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']/constructor[@name='IconicsArrayBuilder' and count(parameter)=1 and parameter[1][@type='com.elretia.iconics.IconicsDrawable']]"
		[Register (".ctor", "(Lcom/elretia/iconics/IconicsDrawable;)V", "")]
		public unsafe IconicsArrayBuilder (global::Elretia.Iconics.IconicsDrawable drawable)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (drawable);
				// For a managed subclass, the Java object is created from the subclass type's own
				// Java counterpart, so Java can reach its overrides. The exact type instead uses
				// the cached constructor ID below.
				if (GetType () != typeof (IconicsArrayBuilder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/elretia/iconics/IconicsDrawable;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/elretia/iconics/IconicsDrawable;)V", __args);
					return;
				}

				if (id_ctor_Lcom_elretia_iconics_IconicsDrawable_ == IntPtr.Zero)
					id_ctor_Lcom_elretia_iconics_IconicsDrawable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elretia/iconics/IconicsDrawable;)V");
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// peer before FinishCreateInstance runs the Java constructor. This way the peer is
				// already registered if Java calls back into it during construction.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elretia_iconics_IconicsDrawable_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elretia_iconics_IconicsDrawable_, __args);
			} finally {
				// Keeps the drawable peer reachable until construction ends, so its Java reference
				// stays valid throughout.
				GC.KeepAlive (drawable);
			}
		}

		// Each Add returns the builder itself, so the same peer comes back and calls can be chained.
		unsafe global::Elretia.Iconics.IconicsArrayBuilder InvokeAdd (ref IntPtr id, string signature, JValue* args)
		{
			// id is the overload's own cached field, passed by ref, so this lookup fills it once
			// for each overload.
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, "add", signature);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (JNIEnv.CallObjectMethod (Handle, id, args), JniHandleOwnership.TransferLocalRef);
			// A managed subclass calls the bound Java add non-virtually, and looks up that method
			// ID on every call instead of caching it.
			return global::Java.Lang.Object.GetObject<global::Elretia.Iconics.IconicsArrayBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", signature), args), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.elretia.iconics.typeface.IIcon']]"
		[Register ("add", "(Lcom/elretia/iconics/typeface/IIcon;)Lcom/elretia/iconics/IconicsArrayBuilder;", "GetAdd_Lcom_elretia_iconics_typeface_IIcon_Handler")]
		public virtual unsafe global::Elretia.Iconics.IconicsArrayBuilder Add (global::Elretia.Iconics.Typeface.IIcon icon)
		{
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (icon);
			var __ret = InvokeAdd (ref id_add_Lcom_elretia_iconics_typeface_IIcon_, "(Lcom/elretia/iconics/typeface/IIcon;)Lcom/elretia/iconics/IconicsArrayBuilder;", __args);
			// KeepAlive comes after the call, so the icon's Java reference outlives the call.
			GC.KeepAlive (icon);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']/method[@name='add' and count(parameter)=1 and parameter[1][@type='java.lang.Character']]"
		[Register ("add", "(Ljava/lang/Character;)Lcom/elretia/iconics/IconicsArrayBuilder;", "GetAdd_Ljava_lang_Character_Handler")]
		public virtual unsafe global::Elretia.Iconics.IconicsArrayBuilder Add (global::Java.Lang.Character icon)
		{
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (icon);
			var __ret = InvokeAdd (ref id_add_Ljava_lang_Character_, "(Ljava/lang/Character;)Lcom/elretia/iconics/IconicsArrayBuilder;", __args);
			GC.KeepAlive (icon);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics']/class[@name='IconicsArrayBuilder']/method[@name='add' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("add", "(Ljava/lang/String;)Lcom/elretia/iconics/IconicsArrayBuilder;", "GetAdd_Ljava_lang_String_Handler")]
		public virtual unsafe global::Elretia.Iconics.IconicsArrayBuilder Add (string icon)
		{
			// The managed string is copied into a new Java string. Its local reference is released
			// in finally, even when the call throws.
			IntPtr native_icon = JNIEnv.NewString (icon);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_icon);
				return InvokeAdd (ref id_add_Ljava_lang_String_, "(Ljava/lang/String;)Lcom/elretia/iconics/IconicsArrayBuilder;", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_icon);
			}
		}
	}
}
