/*
 * Exposes a Java MaterialEditText view to C#, with most properties and methods forwarding through
 * JNI to the Java member of the same registered name and most having a static callback that lets
 * Java reach a managed override. Outbound calls go through small Invoke helpers that cache a
 * method ID per member in a static field on first use and pick a virtual call for an exact
 * MaterialEditText or a nonvirtual call on ThresholdClass for a managed subclass. Constructors
 * create the Java peer through CreateJavaInstance unless the runtime has already attached a
 * handle. Inbound calls run a Get...Handler method, which builds and caches a delegate once, then
 * an n_ method that finds the managed instance and calls the virtual member. A nested invoker
 * wraps Java objects of the FloatingLabelType annotation and holds a global reference to each
 * object's class until it is disposed.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Interop;
using Android.Content.Res;
using Android.Support.V7.Widget;
using Java.Lang;
using Ixnenia.MaterialEditText.Validations;
using Android.Util;
using Android.Content;

namespace Ixnenia.MaterialEditText
{
	[global::Android.Runtime.Register ("com/ixnenia/materialedittext/MaterialEditText", DoNotGenerateAcw=true)]
	public partial class MaterialEditText : global::Android.Support.V7.Widget.AppCompatEditText
	{
		/// <summary>
		/// One of three mode ints passed to SetFloatingLabel; the Register name ties it to the Java
		/// field of the same name, and since the int crosses JNI unchanged its value 2 has to equal
		/// Java's for both sides to read the mode alike.
		/// </summary>
		[Register ("FLOATING_LABEL_HIGHLIGHT")]
		public const int FloatingLabelHighlight = 2;

		/// <summary>
		/// Mode 0 for SetFloatingLabel; constants are compiled into callers, so editing this value
		/// never changes what Java itself defines.
		/// </summary>
		[Register ("FLOATING_LABEL_NONE")]
		public const int FloatingLabelNone = 0;

		/// <summary>
		/// Mode 1; the three modes span 0 to 2, and SetFloatingLabel sends any int it gets to Java
		/// with no range check on this side.
		/// </summary>
		[Register ("FLOATING_LABEL_NORMAL")]
		public const int FloatingLabelNormal = 1;

		/// <summary>
		/// Cache slot for the Java class reference, IntPtr.Zero until the first read of class_ref
		/// fills it through the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class by its JNI name once and returns the cached handle afterwards;
		/// every method ID of the outer class is looked up against this class.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/ixnenia/materialedittext/MaterialEditText", ref java_class_handle); }
		}

		/// <summary>
		/// Names the Java class whose own method bodies back this wrapper; the call paths use it as
		/// the target of nonvirtual calls when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() on every call: equality means the object is exactly
		/// MaterialEditText, so a plain virtual JNI call reaches Java's body; any subclass takes
		/// the nonvirtual branch instead.
		/// </summary>
		protected override System.Type ThresholdType
		{
			get { return typeof (MaterialEditText); }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists; the handle is
		/// adopted as transfer says and no new Java instance is made.
		/// </summary>
		protected MaterialEditText (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method IDs, one per Java constructor signature, filled lazily by
		/// CreateJavaInstance only on the exact-type path; creating a subclass never reads or
		/// writes them.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Matches Java's (Context, AttributeSet, int) constructor; passing IntPtr.Zero to base
		/// first makes a managed wrapper with no Java object behind it, which the body then
		/// creates.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe MaterialEditText (Context context, IAttributeSet attrs, int style)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the runtime is building this managed peer for a Java object
			// that already exists, for example when Java instantiated a managed subclass, so a
			// second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// The stack buffer's order must match the signature string exactly: context, attrs,
			// then style.
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (context);
			args [1] = new JValue (attrs);
			args [2] = new JValue (style);
			// The signature string is also the key for the cached constructor ID, so it must stay
			// identical to the Register attribute above.
			CreateJavaInstance (ref id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", args);
			// JValue holds only raw handles, so these calls keep the managed wrappers, and thus
			// their Java objects, reachable until the constructor call has returned.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Same creation path for Java's (Context, AttributeSet) constructor, with a two-element
		/// buffer to match its two parameters.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MaterialEditText (Context context, IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object, exactly as the
			// three-argument form does.
			if (Handle != IntPtr.Zero)
				return;

			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (context);
			args [1] = new JValue (attrs);
			// Uses its own ID slot because a method ID is tied to one signature; sharing a slot
			// between constructors would call the wrong one.
			CreateJavaInstance (ref id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Smallest constructor; attrs and style are not sent, so how they are filled is up to
		/// Java's one-argument constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MaterialEditText (Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One-element buffer holding only the context handle, kept alive below until creation
			// finishes.
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (context);
			CreateJavaInstance (ref id_ctor_Landroid_content_Context_, "(Landroid/content/Context;)V", args);
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Creates the Java object in two steps and binds it to this wrapper; it is called only
		/// from the public constructors after they have checked that no handle exists yet.
		/// </summary>
		unsafe void CreateJavaInstance (ref IntPtr id, string signature, JValue* args)
		{
			// A managed subclass has its own Java type, so the object is created from GetType()
			// and the signature alone; the cached ID belongs to MaterialEditText's class and would
			// build the wrong type.
			if (GetType () != typeof (MaterialEditText)) {
				// Allocation and the constructor call are split so SetHandle registers the new
				// object with this wrapper before FinishCreateInstance runs the Java constructor,
				// letting callbacks made during construction find this instance; TransferLocalRef
				// makes the wrapper take over the local reference.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, signature, args);
				return;
			}

			// Exact-type path: the constructor ID is fetched once per signature and stored through
			// the ref parameter into the matching static field.
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, "<init>", signature);
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id, args), JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the already-bound handle with the cached ID and the
			// caller's buffer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id, args);
		}

		/// <summary>
		/// Shared by every no-argument boolean getter; the caller's static slot is filled on first
		/// use, so each member does one GetMethodID lookup for the virtual path.
		/// </summary>
		bool InvokeBoolean (ref IntPtr id, string name, string signature)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			// Exact type: a virtual call through the cached ID.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id);
			// Subclass: the ID is looked up on ThresholdClass on every call and called
			// nonvirtually, so Java runs MaterialEditText's own body rather than dispatching to
			// the subclass's Java override, which would call back into the managed override and
			// could loop when that override calls base.
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature));
		}

		/// <summary>
		/// Integer counterpart, used by the color, size, padding, character-limit and line-count
		/// getters, with the same cache-then-dispatch rule.
		/// </summary>
		int InvokeInt32 (ref IntPtr id, string name, string signature)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id);
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature));
		}

		/// <summary>
		/// Float counterpart, used by the fraction and bottom-line getters.
		/// </summary>
		float InvokeSingle (ref IntPtr id, string name, string signature)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			if (GetType () == ThresholdType)
				return JNIEnv.CallFloatMethod (Handle, id);
			return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature));
		}

		/// <summary>
		/// Returns a raw local reference, not a wrapper; each caller hands it to GetObject,
		/// GetString or FromJniHandle with TransferLocalRef so the reference is released.
		/// </summary>
		IntPtr InvokeObject (ref IntPtr id, string name, string signature)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			if (GetType () == ThresholdType)
				return JNIEnv.CallObjectMethod (Handle, id);
			return JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature));
		}

		/// <summary>
		/// The one helper that takes arguments; args points into the caller's stackalloc buffer, so
		/// it is valid only during that caller's frame and must never be stored.
		/// </summary>
		unsafe void InvokeVoid (ref IntPtr id, string name, string signature, JValue* args)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			// Both branches forward the same arguments; only the method that receives them
			// differs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature), args);
		}

		// AccentTypeface

		static Delegate cb_getAccentTypeface;
		/// <summary>
		/// Delegate slots stay null until Java first asks for a handler; holding them in static
		/// fields keeps each delegate alive for as long as native code may call it.
		/// </summary>
		static Delegate cb_setAccentTypeface_Landroid_graphics_Typeface_;
		/// <summary>
		/// Method IDs for the Java getter and setter, zero until InvokeObject or InvokeVoid fills
		/// them through ref.
		/// </summary>
		static IntPtr id_getAccentTypeface;
		static IntPtr id_setAccentTypeface_Landroid_graphics_Typeface_;

		/// <summary>
		/// The getter's Register attribute names this method as a string, so its name must stay
		/// exactly as written; it builds the delegate once and returns it on every later request.
		/// </summary>
		static Delegate GetGetAccentTypefaceHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback so a managed exception is raised
			// in Java instead of unwinding through native frames.
			if (cb_getAccentTypeface == null)
				cb_getAccentTypeface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccentTypeface);
			return cb_getAccentTypeface;
		}

		/// <summary>
		/// Java-to-managed entry point: the instance is found with DoNotTransfer because the
		/// incoming reference belongs to the JNI call, and the property is read virtually so a
		/// managed override supplies what Java gets.
		/// </summary>
		static IntPtr n_GetAccentTypeface (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a fresh local reference it owns; a null typeface becomes
			// a null reference.
			return JNIEnv.ToLocalJniHandle (instance.AccentTypeface);
		}

		static Delegate GetSetAccentTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setAccentTypeface_Landroid_graphics_Typeface_ == null)
				cb_setAccentTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccentTypeface_Landroid_graphics_Typeface_);
			return cb_setAccentTypeface_Landroid_graphics_Typeface_;
		}

		/// <summary>
		/// Both references are only borrowed from Java, so neither wrapper takes ownership;
		/// assigning through the property reaches any managed override of the setter.
		/// </summary>
		static void n_SetAccentTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accentTypeface)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var accentTypeface = Java.Lang.Object.GetObject<Typeface> (native_accentTypeface, JniHandleOwnership.DoNotTransfer);
			instance.AccentTypeface = accentTypeface;
		}

		/// <summary>
		/// The typeface lives on the Java view and the wrapper keeps no copy, so each read wraps
		/// the returned local reference anew with TransferLocalRef.
		/// </summary>
		public virtual unsafe Android.Graphics.Typeface AccentTypeface
		{
			[Register ("getAccentTypeface", "()Landroid/graphics/Typeface;", "GetGetAccentTypefaceHandler")]
			get
			{
				return Java.Lang.Object.GetObject<Typeface> (InvokeObject (ref id_getAccentTypeface, "getAccentTypeface", "()Landroid/graphics/Typeface;"), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccentTypeface", "(Landroid/graphics/Typeface;)V", "GetSetAccentTypeface_Landroid_graphics_Typeface_Handler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				InvokeVoid (ref id_setAccentTypeface_Landroid_graphics_Typeface_, "setAccentTypeface", "(Landroid/graphics/Typeface;)V", args);
				// KeepAlive follows the call so value's Java object stays reachable while Java has
				// only the raw handle in args.
				GC.KeepAlive (value);
			}
		}

		// AutoValidate

		static Delegate cb_isAutoValidate;
		/// <summary>
		/// Same lazy delegate and ID layout as the other properties, for the isAutoValidate and
		/// setAutoValidate pair whose Java getter uses the is prefix.
		/// </summary>
		static Delegate cb_setAutoValidate_Z;
		static IntPtr id_isAutoValidate;
		static IntPtr id_setAutoValidate_Z;

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, bool&gt; matches the JNI environment, the object reference and a
		/// boolean return, the shape of the ()Z signature.
		/// </summary>
		static Delegate GetIsAutoValidateHandler ()
		{
			if (cb_isAutoValidate == null)
				cb_isAutoValidate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoValidate);
			return cb_isAutoValidate;
		}

		/// <summary>
		/// Forwards Java's query to the virtual property so a subclass override decides the answer.
		/// </summary>
		static bool n_IsAutoValidate (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.AutoValidate;
		}

		/// <summary>
		/// Setter handler, named by the setter's Register attribute; an Action because the Java
		/// method returns void.
		/// </summary>
		static Delegate GetSetAutoValidate_ZHandler ()
		{
			if (cb_setAutoValidate_Z == null)
				cb_setAutoValidate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoValidate_Z);
			return cb_setAutoValidate_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so only the instance needs a handle lookup.
		/// </summary>
		static void n_SetAutoValidate_Z (IntPtr jnienv, IntPtr native__this, bool autoValidate)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.AutoValidate = autoValidate;
		}

		/// <summary>
		/// Boolean flag held by the Java view; with no managed field behind it, every read and
		/// write is a JNI round trip.
		/// </summary>
		public virtual unsafe bool AutoValidate
		{
			[Register ("isAutoValidate", "()Z", "GetIsAutoValidateHandler")]
			get
			{
				return InvokeBoolean (ref id_isAutoValidate, "isAutoValidate", "()Z");
			}
			[Register ("setAutoValidate", "(Z)V", "GetSetAutoValidate_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// bool is a value type, so unlike the reference-typed setters no KeepAlive is
				// needed after the call.
				InvokeVoid (ref id_setAutoValidate_Z, "setAutoValidate", "(Z)V", args);
			}
		}

		// BottomTextSize

		static Delegate cb_getBottomTextSize;
		/// <summary>
		/// Slots for the size pair; the int-typed setter has an _I suffix so its names stay
		/// distinct from other overloads.
		/// </summary>
		static Delegate cb_setBottomTextSize_I;
		static IntPtr id_getBottomTextSize;
		static IntPtr id_setBottomTextSize_I;

		/// <summary>
		/// Handler for getBottomTextSize, created once and cached in the static slot.
		/// </summary>
		static Delegate GetGetBottomTextSizeHandler ()
		{
			if (cb_getBottomTextSize == null)
				cb_getBottomTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBottomTextSize);
			return cb_getBottomTextSize;
		}

		/// <summary>
		/// Returns the override's int as Java's result; primitives need no handle conversion.
		/// </summary>
		static int n_GetBottomTextSize (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.BottomTextSize;
		}

		static Delegate GetSetBottomTextSize_IHandler ()
		{
			if (cb_setBottomTextSize_I == null)
				cb_setBottomTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBottomTextSize_I);
			return cb_setBottomTextSize_I;
		}

		/// <summary>
		/// The int arrives already typed, so the callback only routes it to the virtual setter.
		/// </summary>
		static void n_SetBottomTextSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.BottomTextSize = size;
		}

		/// <summary>
		/// Size as an int in whatever unit the Java side stores; the wrapper does no unit
		/// conversion in either direction.
		/// </summary>
		public virtual unsafe int BottomTextSize
		{
			[Register ("getBottomTextSize", "()I", "GetGetBottomTextSizeHandler")]
			get
			{
				return InvokeInt32 (ref id_getBottomTextSize, "getBottomTextSize", "()I");
			}
			[Register ("setBottomTextSize", "(I)V", "GetSetBottomTextSize_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// The int goes straight into the one-element buffer for the (I)V signature.
				InvokeVoid (ref id_setBottomTextSize_I, "setBottomTextSize", "(I)V", args);
			}
		}

		// CurrentBottomLines

		static Delegate cb_getCurrentBottomLines;
		/// <summary>
		/// Float-typed pair, so the setter slot carries an _F suffix for the (F)V signature.
		/// </summary>
		static Delegate cb_setCurrentBottomLines_F;
		static IntPtr id_getCurrentBottomLines;
		static IntPtr id_setCurrentBottomLines_F;

		/// <summary>
		/// Builds the ()F getter handler once; a wrong delegate shape here would break registration
		/// for this member.
		/// </summary>
		static Delegate GetGetCurrentBottomLinesHandler ()
		{
			if (cb_getCurrentBottomLines == null)
				cb_getCurrentBottomLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentBottomLines);
			return cb_getCurrentBottomLines;
		}

		/// <summary>
		/// Float callback whose Func&lt;IntPtr, IntPtr, float&gt; mirrors the ()F return.
		/// </summary>
		static float n_GetCurrentBottomLines (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.CurrentBottomLines;
		}

		static Delegate GetSetCurrentBottomLines_FHandler ()
		{
			if (cb_setCurrentBottomLines_F == null)
				cb_setCurrentBottomLines_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCurrentBottomLines_F);
			return cb_setCurrentBottomLines_F;
		}

		/// <summary>
		/// Passes Java's float to the managed setter unchanged.
		/// </summary>
		static void n_SetCurrentBottomLines_F (IntPtr jnienv, IntPtr native__this, float currentBottomLines)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.CurrentBottomLines = currentBottomLines;
		}

		/// <summary>
		/// Float read through InvokeSingle; nothing here clamps or checks the value, so any float,
		/// NaN included, is passed straight on.
		/// </summary>
		public virtual unsafe float CurrentBottomLines
		{
			[Register ("getCurrentBottomLines", "()F", "GetGetCurrentBottomLinesHandler")]
			get
			{
				return InvokeSingle (ref id_getCurrentBottomLines, "getCurrentBottomLines", "()F");
			}
			[Register ("setCurrentBottomLines", "(F)V", "GetSetCurrentBottomLines_FHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// JValue carries the float unchanged into the (F)V call.
				InvokeVoid (ref id_setCurrentBottomLines_F, "setCurrentBottomLines", "(F)V", args);
			}
		}

		// ErrorColor

		static Delegate cb_getErrorColor;
		/// <summary>
		/// Slots for the error color pair, which takes and returns a packed int.
		/// </summary>
		static Delegate cb_setErrorColor_I;
		static IntPtr id_getErrorColor;
		static IntPtr id_setErrorColor_I;

		/// <summary>
		/// Cached handler for getErrorColor, built on first request.
		/// </summary>
		static Delegate GetGetErrorColorHandler ()
		{
			if (cb_getErrorColor == null)
				cb_getErrorColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetErrorColor);
			return cb_getErrorColor;
		}

		/// <summary>
		/// Returns the override's color int to Java unchanged.
		/// </summary>
		static int n_GetErrorColor (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.ErrorColor;
		}

		static Delegate GetSetErrorColor_IHandler ()
		{
			if (cb_setErrorColor_I == null)
				cb_setErrorColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetErrorColor_I);
			return cb_setErrorColor_I;
		}

		/// <summary>
		/// Color arrives as the same int Java passed and is not converted.
		/// </summary>
		static void n_SetErrorColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ErrorColor = color;
		}

		/// <summary>
		/// A color packed into an int; no Android.Graphics.Color conversion happens here, so
		/// callers holding a Color must pass its int form.
		/// </summary>
		public virtual unsafe int ErrorColor
		{
			[Register ("getErrorColor", "()I", "GetGetErrorColorHandler")]
			get
			{
				return InvokeInt32 (ref id_getErrorColor, "getErrorColor", "()I");
			}
			[Register ("setErrorColor", "(I)V", "GetSetErrorColor_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Sends the color int through the (I)V setter.
				InvokeVoid (ref id_setErrorColor_I, "setErrorColor", "(I)V", args);
			}
		}

		// FloatingLabelAlwaysShown

		static Delegate cb_isFloatingLabelAlwaysShown;
		/// <summary>
		/// Slots for the always-shown flag, following the is/set naming of Java booleans.
		/// </summary>
		static Delegate cb_setFloatingLabelAlwaysShown_Z;
		static IntPtr id_isFloatingLabelAlwaysShown;
		static IntPtr id_setFloatingLabelAlwaysShown_Z;

		/// <summary>
		/// Builds the ()Z handler once and reuses it.
		/// </summary>
		static Delegate GetIsFloatingLabelAlwaysShownHandler ()
		{
			if (cb_isFloatingLabelAlwaysShown == null)
				cb_isFloatingLabelAlwaysShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFloatingLabelAlwaysShown);
			return cb_isFloatingLabelAlwaysShown;
		}

		/// <summary>
		/// Reads the managed flag so a subclass can decide it for Java callers.
		/// </summary>
		static bool n_IsFloatingLabelAlwaysShown (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelAlwaysShown;
		}

		static Delegate GetSetFloatingLabelAlwaysShown_ZHandler ()
		{
			if (cb_setFloatingLabelAlwaysShown_Z == null)
				cb_setFloatingLabelAlwaysShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFloatingLabelAlwaysShown_Z);
			return cb_setFloatingLabelAlwaysShown_Z;
		}

		/// <summary>
		/// Routes Java's boolean into the virtual setter.
		/// </summary>
		static void n_SetFloatingLabelAlwaysShown_Z (IntPtr jnienv, IntPtr native__this, bool floatingLabelAlwaysShown)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelAlwaysShown = floatingLabelAlwaysShown;
		}

		/// <summary>
		/// Flag kept by the Java view, read and written with no managed caching.
		/// </summary>
		public virtual unsafe bool FloatingLabelAlwaysShown
		{
			[Register ("isFloatingLabelAlwaysShown", "()Z", "GetIsFloatingLabelAlwaysShownHandler")]
			get
			{
				return InvokeBoolean (ref id_isFloatingLabelAlwaysShown, "isFloatingLabelAlwaysShown", "()Z");
			}
			[Register ("setFloatingLabelAlwaysShown", "(Z)V", "GetSetFloatingLabelAlwaysShown_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// The bool goes in by value, so the call needs no reference bookkeeping.
				InvokeVoid (ref id_setFloatingLabelAlwaysShown_Z, "setFloatingLabelAlwaysShown", "(Z)V", args);
			}
		}

		// FloatingLabelAnimating

		static Delegate cb_isFloatingLabelAnimating;
		/// <summary>
		/// Slots for the animating flag's getter and setter.
		/// </summary>
		static Delegate cb_setFloatingLabelAnimating_Z;
		static IntPtr id_isFloatingLabelAnimating;
		static IntPtr id_setFloatingLabelAnimating_Z;

		/// <summary>
		/// Handler for isFloatingLabelAnimating, created lazily.
		/// </summary>
		static Delegate GetIsFloatingLabelAnimatingHandler ()
		{
			if (cb_isFloatingLabelAnimating == null)
				cb_isFloatingLabelAnimating = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFloatingLabelAnimating);
			return cb_isFloatingLabelAnimating;
		}

		/// <summary>
		/// Forwards the query to the managed property.
		/// </summary>
		static bool n_IsFloatingLabelAnimating (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelAnimating;
		}

		static Delegate GetSetFloatingLabelAnimating_ZHandler ()
		{
			if (cb_setFloatingLabelAnimating_Z == null)
				cb_setFloatingLabelAnimating_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFloatingLabelAnimating_Z);
			return cb_setFloatingLabelAnimating_Z;
		}

		/// <summary>
		/// Routes Java's value to the virtual setter.
		/// </summary>
		static void n_SetFloatingLabelAnimating_Z (IntPtr jnienv, IntPtr native__this, bool animating)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelAnimating = animating;
		}

		/// <summary>
		/// Boolean state on the Java side; setting it from C# changes only what Java stores, with
		/// no check here against other label settings.
		/// </summary>
		public virtual unsafe bool FloatingLabelAnimating
		{
			[Register ("isFloatingLabelAnimating", "()Z", "GetIsFloatingLabelAnimatingHandler")]
			get
			{
				return InvokeBoolean (ref id_isFloatingLabelAnimating, "isFloatingLabelAnimating", "()Z");
			}
			[Register ("setFloatingLabelAnimating", "(Z)V", "GetSetFloatingLabelAnimating_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Boolean passed by value in the (Z)V call.
				InvokeVoid (ref id_setFloatingLabelAnimating_Z, "setFloatingLabelAnimating", "(Z)V", args);
			}
		}

		// FloatingLabelFraction

		static Delegate cb_getFloatingLabelFraction;
		/// <summary>
		/// Slots for the label fraction, a float pair.
		/// </summary>
		static Delegate cb_setFloatingLabelFraction_F;
		static IntPtr id_getFloatingLabelFraction;
		static IntPtr id_setFloatingLabelFraction_F;

		/// <summary>
		/// Builds the float getter handler once.
		/// </summary>
		static Delegate GetGetFloatingLabelFractionHandler ()
		{
			if (cb_getFloatingLabelFraction == null)
				cb_getFloatingLabelFraction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFloatingLabelFraction);
			return cb_getFloatingLabelFraction;
		}

		/// <summary>
		/// Returns the managed override's float to Java.
		/// </summary>
		static float n_GetFloatingLabelFraction (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelFraction;
		}

		static Delegate GetSetFloatingLabelFraction_FHandler ()
		{
			if (cb_setFloatingLabelFraction_F == null)
				cb_setFloatingLabelFraction_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetFloatingLabelFraction_F);
			return cb_setFloatingLabelFraction_F;
		}

		/// <summary>
		/// Passes Java's float to the managed setter.
		/// </summary>
		static void n_SetFloatingLabelFraction_F (IntPtr jnienv, IntPtr native__this, float floatingLabelFraction)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelFraction = floatingLabelFraction;
		}

		/// <summary>
		/// Float kept on the Java view; this wrapper forwards any value without range checks, so
		/// whether values outside a range make sense is left to Java.
		/// </summary>
		public virtual unsafe float FloatingLabelFraction
		{
			[Register ("getFloatingLabelFraction", "()F", "GetGetFloatingLabelFractionHandler")]
			get
			{
				return InvokeSingle (ref id_getFloatingLabelFraction, "getFloatingLabelFraction", "()F");
			}
			[Register ("setFloatingLabelFraction", "(F)V", "GetSetFloatingLabelFraction_FHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Float carried unchanged into setFloatingLabelFraction.
				InvokeVoid (ref id_setFloatingLabelFraction_F, "setFloatingLabelFraction", "(F)V", args);
			}
		}

		// FloatingLabelPadding

		static Delegate cb_getFloatingLabelPadding;
		/// <summary>
		/// Slots for the label padding int pair.
		/// </summary>
		static Delegate cb_setFloatingLabelPadding_I;
		static IntPtr id_getFloatingLabelPadding;
		static IntPtr id_setFloatingLabelPadding_I;

		/// <summary>
		/// Lazily built handler for getFloatingLabelPadding.
		/// </summary>
		static Delegate GetGetFloatingLabelPaddingHandler ()
		{
			if (cb_getFloatingLabelPadding == null)
				cb_getFloatingLabelPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFloatingLabelPadding);
			return cb_getFloatingLabelPadding;
		}

		/// <summary>
		/// Returns the override's padding int to Java.
		/// </summary>
		static int n_GetFloatingLabelPadding (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelPadding;
		}

		static Delegate GetSetFloatingLabelPadding_IHandler ()
		{
			if (cb_setFloatingLabelPadding_I == null)
				cb_setFloatingLabelPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFloatingLabelPadding_I);
			return cb_setFloatingLabelPadding_I;
		}

		/// <summary>
		/// Routes Java's padding int to the virtual setter.
		/// </summary>
		static void n_SetFloatingLabelPadding_I (IntPtr jnienv, IntPtr native__this, int padding)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelPadding = padding;
		}

		/// <summary>
		/// Padding as a raw int, sent and received without unit conversion.
		/// </summary>
		public virtual unsafe int FloatingLabelPadding
		{
			[Register ("getFloatingLabelPadding", "()I", "GetGetFloatingLabelPaddingHandler")]
			get
			{
				return InvokeInt32 (ref id_getFloatingLabelPadding, "getFloatingLabelPadding", "()I");
			}
			[Register ("setFloatingLabelPadding", "(I)V", "GetSetFloatingLabelPadding_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Sends the padding through the (I)V setter.
				InvokeVoid (ref id_setFloatingLabelPadding_I, "setFloatingLabelPadding", "(I)V", args);
			}
		}

		// FloatingLabelText

		static Delegate cb_getFloatingLabelText;
		/// <summary>
		/// Slots for the label text pair, which is typed as CharSequence on the Java side.
		/// </summary>
		static Delegate cb_setFloatingLabelText_Ljava_lang_CharSequence_;
		static IntPtr id_getFloatingLabelText;
		static IntPtr id_setFloatingLabelText_Ljava_lang_CharSequence_;

		/// <summary>
		/// Handler for getFloatingLabelText, built once.
		/// </summary>
		static Delegate GetGetFloatingLabelTextHandler ()
		{
			if (cb_getFloatingLabelText == null)
				cb_getFloatingLabelText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFloatingLabelText);
			return cb_getFloatingLabelText;
		}

		/// <summary>
		/// Reads the Formatted property, the one mapped to Java, so an override of it decides the
		/// label Java sees.
		/// </summary>
		static IntPtr n_GetFloatingLabelText (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// CharSequence.ToLocalJniHandle turns the managed text into a local reference Java
			// owns; a null label yields a null reference.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (instance.FloatingLabelTextFormatted);
		}

		static Delegate GetSetFloatingLabelText_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setFloatingLabelText_Ljava_lang_CharSequence_ == null)
				cb_setFloatingLabelText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFloatingLabelText_Ljava_lang_CharSequence_);
			return cb_setFloatingLabelText_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// The incoming text is borrowed from Java and wrapped as ICharSequence without taking
		/// ownership.
		/// </summary>
		static void n_SetFloatingLabelText_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_floatingLabelText)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var floatingLabelText = Java.Lang.Object.GetObject<ICharSequence> (native_floatingLabelText, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelTextFormatted = floatingLabelText;
		}

		/// <summary>
		/// The ICharSequence form of the label; FloatingLabelText below is a string view over it,
		/// and both reach the same Java getter and setter.
		/// </summary>
		public virtual unsafe Java.Lang.ICharSequence FloatingLabelTextFormatted
		{
			[Register ("getFloatingLabelText", "()Ljava/lang/CharSequence;", "GetGetFloatingLabelTextHandler")]
			get
			{
				// Wraps the returned CharSequence, taking over its local reference.
				return Java.Lang.Object.GetObject<ICharSequence> (InvokeObject (ref id_getFloatingLabelText, "getFloatingLabelText", "()Ljava/lang/CharSequence;"), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFloatingLabelText", "(Ljava/lang/CharSequence;)V", "GetSetFloatingLabelText_Ljava_lang_CharSequence_Handler")]
			set
			{
				// ToLocalJniHandle creates a local reference owned here, which the finally block
				// deletes even when the call throws; without that, each set would leave an entry
				// in the local reference table.
				IntPtr native_value = global::Android.Runtime.CharSequence.ToLocalJniHandle (value);
				try {
					JValue* args = stackalloc JValue [1];
					args [0] = new JValue (native_value);
					InvokeVoid (ref id_setFloatingLabelText_Ljava_lang_CharSequence_, "setFloatingLabelText", "(Ljava/lang/CharSequence;)V", args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// KeepAlive holds value until after the delete so its Java object is not
					// collected while the raw handle is in use.
					GC.KeepAlive (value);
				}
			}
		}

        /// <summary>
        /// String view of the label; it is not virtual and has no Register attribute, so Java never
        /// calls it, and overriding the Formatted property changes what it reads and writes.
        /// </summary>
        public string FloatingLabelText
        {
            // A null Java label gives null instead of throwing; otherwise the CharSequence text is
            // copied into a .NET string, and any styling is dropped.
            get { return FloatingLabelTextFormatted?.ToString(); }
			set
			{
				// A null string sends null; otherwise a temporary Java.Lang.String is made and
				// disposed by using right after the setter returns, which releases only the
				// wrapper's own reference.
				using (ICharSequence floatingLabelText = value == null
					? null
					: new Java.Lang.String(value))
				{
					this.FloatingLabelTextFormatted = floatingLabelText;
				}
			}
        }

		// FloatingLabelTextColor

		static Delegate cb_getFloatingLabelTextColor;
		/// <summary>
		/// Slots for the label text color pair.
		/// </summary>
		static Delegate cb_setFloatingLabelTextColor_I;
		static IntPtr id_getFloatingLabelTextColor;
		static IntPtr id_setFloatingLabelTextColor_I;

		/// <summary>
		/// Cached handler for getFloatingLabelTextColor.
		/// </summary>
		static Delegate GetGetFloatingLabelTextColorHandler ()
		{
			if (cb_getFloatingLabelTextColor == null)
				cb_getFloatingLabelTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFloatingLabelTextColor);
			return cb_getFloatingLabelTextColor;
		}

		/// <summary>
		/// Hands the override's color int back to Java.
		/// </summary>
		static int n_GetFloatingLabelTextColor (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelTextColor;
		}

		static Delegate GetSetFloatingLabelTextColor_IHandler ()
		{
			if (cb_setFloatingLabelTextColor_I == null)
				cb_setFloatingLabelTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFloatingLabelTextColor_I);
			return cb_setFloatingLabelTextColor_I;
		}

		/// <summary>
		/// Routes Java's color to the virtual setter.
		/// </summary>
		static void n_SetFloatingLabelTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelTextColor = color;
		}

		/// <summary>
		/// Packed color int for the label, with no conversion in the wrapper.
		/// </summary>
		public virtual unsafe int FloatingLabelTextColor
		{
			[Register ("getFloatingLabelTextColor", "()I", "GetGetFloatingLabelTextColorHandler")]
			get
			{
				return InvokeInt32 (ref id_getFloatingLabelTextColor, "getFloatingLabelTextColor", "()I");
			}
			[Register ("setFloatingLabelTextColor", "(I)V", "GetSetFloatingLabelTextColor_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Color int sent through the (I)V setter.
				InvokeVoid (ref id_setFloatingLabelTextColor_I, "setFloatingLabelTextColor", "(I)V", args);
			}
		}

		// FloatingLabelTextSize

		static Delegate cb_getFloatingLabelTextSize;
		/// <summary>
		/// Slots for the label text size pair.
		/// </summary>
		static Delegate cb_setFloatingLabelTextSize_I;
		static IntPtr id_getFloatingLabelTextSize;
		static IntPtr id_setFloatingLabelTextSize_I;

		/// <summary>
		/// Builds the size getter handler once.
		/// </summary>
		static Delegate GetGetFloatingLabelTextSizeHandler ()
		{
			if (cb_getFloatingLabelTextSize == null)
				cb_getFloatingLabelTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFloatingLabelTextSize);
			return cb_getFloatingLabelTextSize;
		}

		/// <summary>
		/// Returns the override's size int.
		/// </summary>
		static int n_GetFloatingLabelTextSize (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FloatingLabelTextSize;
		}

		static Delegate GetSetFloatingLabelTextSize_IHandler ()
		{
			if (cb_setFloatingLabelTextSize_I == null)
				cb_setFloatingLabelTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFloatingLabelTextSize_I);
			return cb_setFloatingLabelTextSize_I;
		}

		/// <summary>
		/// Passes Java's size int to the managed setter.
		/// </summary>
		static void n_SetFloatingLabelTextSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FloatingLabelTextSize = size;
		}

		/// <summary>
		/// Size int in the Java side's unit, passed through unchanged.
		/// </summary>
		public virtual unsafe int FloatingLabelTextSize
		{
			[Register ("getFloatingLabelTextSize", "()I", "GetGetFloatingLabelTextSizeHandler")]
			get
			{
				return InvokeInt32 (ref id_getFloatingLabelTextSize, "getFloatingLabelTextSize", "()I");
			}
			[Register ("setFloatingLabelTextSize", "(I)V", "GetSetFloatingLabelTextSize_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Size sent in the one-element buffer.
				InvokeVoid (ref id_setFloatingLabelTextSize_I, "setFloatingLabelTextSize", "(I)V", args);
			}
		}

		// FocusFraction

		static Delegate cb_getFocusFraction;
		/// <summary>
		/// Slots for the focus fraction float pair.
		/// </summary>
		static Delegate cb_setFocusFraction_F;
		static IntPtr id_getFocusFraction;
		static IntPtr id_setFocusFraction_F;

		/// <summary>
		/// Lazily built handler for getFocusFraction.
		/// </summary>
		static Delegate GetGetFocusFractionHandler ()
		{
			if (cb_getFocusFraction == null)
				cb_getFocusFraction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFocusFraction);
			return cb_getFocusFraction;
		}

		/// <summary>
		/// Returns the override's float to Java.
		/// </summary>
		static float n_GetFocusFraction (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.FocusFraction;
		}

		static Delegate GetSetFocusFraction_FHandler ()
		{
			if (cb_setFocusFraction_F == null)
				cb_setFocusFraction_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetFocusFraction_F);
			return cb_setFocusFraction_F;
		}

		/// <summary>
		/// Routes Java's float into the virtual setter.
		/// </summary>
		static void n_SetFocusFraction_F (IntPtr jnienv, IntPtr native__this, float focusFraction)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.FocusFraction = focusFraction;
		}

		/// <summary>
		/// Float held on the Java view; this side applies no clamping.
		/// </summary>
		public virtual unsafe float FocusFraction
		{
			[Register ("getFocusFraction", "()F", "GetGetFocusFractionHandler")]
			get
			{
				return InvokeSingle (ref id_getFocusFraction, "getFocusFraction", "()F");
			}
			[Register ("setFocusFraction", "(F)V", "GetSetFocusFraction_FHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Float passed by value into setFocusFraction.
				InvokeVoid (ref id_setFocusFraction_F, "setFocusFraction", "(F)V", args);
			}
		}

		// HasValidators

		static Delegate cb_hasValidators;
		/// <summary>
		/// Getter-only slots: hasValidators has no setter, so there is a single delegate and a
		/// single ID.
		/// </summary>
		static IntPtr id_hasValidators;

		/// <summary>
		/// Handler for the read-only query, built once.
		/// </summary>
		static Delegate GetHasValidatorsHandler ()
		{
			if (cb_hasValidators == null)
				cb_hasValidators = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasValidators);
			return cb_hasValidators;
		}

		/// <summary>
		/// Asks the managed property so an override can answer Java.
		/// </summary>
		static bool n_HasValidators (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.HasValidators;
		}

		/// <summary>
		/// Read-only answer from Java; the validators themselves are reached through Validators.
		/// </summary>
		public virtual bool HasValidators
		{
			[Register ("hasValidators", "()Z", "GetHasValidatorsHandler")]
			get
			{
				return InvokeBoolean (ref id_hasValidators, "hasValidators", "()Z");
			}
		}

		// HelperText

		static Delegate cb_getHelperText;
		/// <summary>
		/// One slot pair for a getter-only member.
		/// </summary>
		static IntPtr id_getHelperText;

		/// <summary>
		/// Handler for getHelperText, which Java types as returning String.
		/// </summary>
		static Delegate GetGetHelperTextHandler ()
		{
			if (cb_getHelperText == null)
				cb_getHelperText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHelperText);
			return cb_getHelperText;
		}

		/// <summary>
		/// Reads the managed helper text for a Java caller.
		/// </summary>
		static IntPtr n_GetHelperText (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString copies the .NET string into a new Java String that is returned to
			// Java.
			return JNIEnv.NewString (instance.HelperText);
		}

		/// <summary>
		/// Getter only: the Java setter takes a CharSequence while this getter returns a String, so
		/// the two cannot pair as one property and writing goes through the SetHelperText
		/// overloads.
		/// </summary>
		public virtual string HelperText
		{
			[Register ("getHelperText", "()Ljava/lang/String;", "GetGetHelperTextHandler")]
			get
			{
				// GetString copies the Java string into .NET and, with TransferLocalRef, frees the
				// local reference; a null Java string gives null.
				return JNIEnv.GetString (InvokeObject (ref id_getHelperText, "getHelperText", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);
			}
		}

		// HelperTextAlwaysShown

		static Delegate cb_isHelperTextAlwaysShown;
		/// <summary>
		/// Slots for the helper-text always-shown flag.
		/// </summary>
		static Delegate cb_setHelperTextAlwaysShown_Z;
		static IntPtr id_isHelperTextAlwaysShown;
		static IntPtr id_setHelperTextAlwaysShown_Z;

		/// <summary>
		/// Cached ()Z handler for this flag.
		/// </summary>
		static Delegate GetIsHelperTextAlwaysShownHandler ()
		{
			if (cb_isHelperTextAlwaysShown == null)
				cb_isHelperTextAlwaysShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHelperTextAlwaysShown);
			return cb_isHelperTextAlwaysShown;
		}

		/// <summary>
		/// Forwards the query to the managed property.
		/// </summary>
		static bool n_IsHelperTextAlwaysShown (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.HelperTextAlwaysShown;
		}

		static Delegate GetSetHelperTextAlwaysShown_ZHandler ()
		{
			if (cb_setHelperTextAlwaysShown_Z == null)
				cb_setHelperTextAlwaysShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHelperTextAlwaysShown_Z);
			return cb_setHelperTextAlwaysShown_Z;
		}

		/// <summary>
		/// Routes Java's boolean into the virtual setter.
		/// </summary>
		static void n_SetHelperTextAlwaysShown_Z (IntPtr jnienv, IntPtr native__this, bool helperTextAlwaysShown)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.HelperTextAlwaysShown = helperTextAlwaysShown;
		}

		/// <summary>
		/// Boolean on the Java view, read and written with no caching here.
		/// </summary>
		public virtual unsafe bool HelperTextAlwaysShown
		{
			[Register ("isHelperTextAlwaysShown", "()Z", "GetIsHelperTextAlwaysShownHandler")]
			get
			{
				return InvokeBoolean (ref id_isHelperTextAlwaysShown, "isHelperTextAlwaysShown", "()Z");
			}
			[Register ("setHelperTextAlwaysShown", "(Z)V", "GetSetHelperTextAlwaysShown_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Value-typed argument, so no KeepAlive follows the call.
				InvokeVoid (ref id_setHelperTextAlwaysShown_Z, "setHelperTextAlwaysShown", "(Z)V", args);
			}
		}

		// HelperTextColor

		static Delegate cb_getHelperTextColor;
		/// <summary>
		/// Slots for the helper text color pair.
		/// </summary>
		static Delegate cb_setHelperTextColor_I;
		static IntPtr id_getHelperTextColor;
		static IntPtr id_setHelperTextColor_I;

		/// <summary>
		/// Lazily built handler for getHelperTextColor.
		/// </summary>
		static Delegate GetGetHelperTextColorHandler ()
		{
			if (cb_getHelperTextColor == null)
				cb_getHelperTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHelperTextColor);
			return cb_getHelperTextColor;
		}

		/// <summary>
		/// Returns the override's color to Java.
		/// </summary>
		static int n_GetHelperTextColor (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.HelperTextColor;
		}

		static Delegate GetSetHelperTextColor_IHandler ()
		{
			if (cb_setHelperTextColor_I == null)
				cb_setHelperTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHelperTextColor_I);
			return cb_setHelperTextColor_I;
		}

		/// <summary>
		/// Passes Java's color int to the managed setter.
		/// </summary>
		static void n_SetHelperTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.HelperTextColor = color;
		}

		/// <summary>
		/// Packed color int for the helper text.
		/// </summary>
		public virtual unsafe int HelperTextColor
		{
			[Register ("getHelperTextColor", "()I", "GetGetHelperTextColorHandler")]
			get
			{
				return InvokeInt32 (ref id_getHelperTextColor, "getHelperTextColor", "()I");
			}
			[Register ("setHelperTextColor", "(I)V", "GetSetHelperTextColor_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Color int sent through the (I)V setter.
				InvokeVoid (ref id_setHelperTextColor_I, "setHelperTextColor", "(I)V", args);
			}
		}

		// HideUnderline

		static Delegate cb_isHideUnderline;
		/// <summary>
		/// Slots for the underline-hiding flag.
		/// </summary>
		static Delegate cb_setHideUnderline_Z;
		static IntPtr id_isHideUnderline;
		static IntPtr id_setHideUnderline_Z;

		/// <summary>
		/// Builds the isHideUnderline handler once.
		/// </summary>
		static Delegate GetIsHideUnderlineHandler ()
		{
			if (cb_isHideUnderline == null)
				cb_isHideUnderline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHideUnderline);
			return cb_isHideUnderline;
		}

		/// <summary>
		/// Lets a managed override answer Java's query.
		/// </summary>
		static bool n_IsHideUnderline (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.HideUnderline;
		}

		static Delegate GetSetHideUnderline_ZHandler ()
		{
			if (cb_setHideUnderline_Z == null)
				cb_setHideUnderline_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHideUnderline_Z);
			return cb_setHideUnderline_Z;
		}

		/// <summary>
		/// Routes Java's boolean to the virtual setter.
		/// </summary>
		static void n_SetHideUnderline_Z (IntPtr jnienv, IntPtr native__this, bool hideUnderline)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.HideUnderline = hideUnderline;
		}

		/// <summary>
		/// Flag on the Java view controlling the underline, forwarded both ways.
		/// </summary>
		public virtual unsafe bool HideUnderline
		{
			[Register ("isHideUnderline", "()Z", "GetIsHideUnderlineHandler")]
			get
			{
				return InvokeBoolean (ref id_isHideUnderline, "isHideUnderline", "()Z");
			}
			[Register ("setHideUnderline", "(Z)V", "GetSetHideUnderline_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Boolean passed by value in the (Z)V call.
				InvokeVoid (ref id_setHideUnderline_Z, "setHideUnderline", "(Z)V", args);
			}
		}

		// InnerPaddingBottom

		static Delegate cb_getInnerPaddingBottom;
		/// <summary>
		/// The inner paddings are read-only here, so each has only a getter delegate and ID.
		/// </summary>
		static IntPtr id_getInnerPaddingBottom;

		/// <summary>
		/// Handler for getInnerPaddingBottom, built on first request.
		/// </summary>
		static Delegate GetGetInnerPaddingBottomHandler ()
		{
			if (cb_getInnerPaddingBottom == null)
				cb_getInnerPaddingBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInnerPaddingBottom);
			return cb_getInnerPaddingBottom;
		}

		/// <summary>
		/// Returns the override's padding int to Java.
		/// </summary>
		static int n_GetInnerPaddingBottom (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.InnerPaddingBottom;
		}

		/// <summary>
		/// Read-only; the padding values are set through SetPaddings, which takes all four sides at
		/// once.
		/// </summary>
		public virtual int InnerPaddingBottom
		{
			[Register ("getInnerPaddingBottom", "()I", "GetGetInnerPaddingBottomHandler")]
			get
			{
				// Reads the bottom value via the shared int helper.
				return InvokeInt32 (ref id_getInnerPaddingBottom, "getInnerPaddingBottom", "()I");
			}
		}

		// InnerPaddingLeft

		static Delegate cb_getInnerPaddingLeft;
		/// <summary>
		/// Getter-only slots for the left padding.
		/// </summary>
		static IntPtr id_getInnerPaddingLeft;

		/// <summary>
		/// Cached handler for getInnerPaddingLeft.
		/// </summary>
		static Delegate GetGetInnerPaddingLeftHandler ()
		{
			if (cb_getInnerPaddingLeft == null)
				cb_getInnerPaddingLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInnerPaddingLeft);
			return cb_getInnerPaddingLeft;
		}

		/// <summary>
		/// Forwards to the managed property for Java callers.
		/// </summary>
		static int n_GetInnerPaddingLeft (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.InnerPaddingLeft;
		}

		/// <summary>
		/// Read-only left padding as Java reports it.
		/// </summary>
		public virtual int InnerPaddingLeft
		{
			[Register ("getInnerPaddingLeft", "()I", "GetGetInnerPaddingLeftHandler")]
			get
			{
				return InvokeInt32 (ref id_getInnerPaddingLeft, "getInnerPaddingLeft", "()I");
			}
		}

		// InnerPaddingRight

		static Delegate cb_getInnerPaddingRight;
		/// <summary>
		/// Getter-only slots for the right padding.
		/// </summary>
		static IntPtr id_getInnerPaddingRight;

		/// <summary>
		/// Cached handler for getInnerPaddingRight.
		/// </summary>
		static Delegate GetGetInnerPaddingRightHandler ()
		{
			if (cb_getInnerPaddingRight == null)
				cb_getInnerPaddingRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInnerPaddingRight);
			return cb_getInnerPaddingRight;
		}

		/// <summary>
		/// Forwards to the managed property for Java callers.
		/// </summary>
		static int n_GetInnerPaddingRight (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.InnerPaddingRight;
		}

		/// <summary>
		/// Read-only right padding as Java reports it.
		/// </summary>
		public virtual int InnerPaddingRight
		{
			[Register ("getInnerPaddingRight", "()I", "GetGetInnerPaddingRightHandler")]
			get
			{
				return InvokeInt32 (ref id_getInnerPaddingRight, "getInnerPaddingRight", "()I");
			}
		}

		// InnerPaddingTop

		static Delegate cb_getInnerPaddingTop;
		/// <summary>
		/// Getter-only slots for the top padding.
		/// </summary>
		static IntPtr id_getInnerPaddingTop;

		/// <summary>
		/// Cached handler for getInnerPaddingTop.
		/// </summary>
		static Delegate GetGetInnerPaddingTopHandler ()
		{
			if (cb_getInnerPaddingTop == null)
				cb_getInnerPaddingTop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInnerPaddingTop);
			return cb_getInnerPaddingTop;
		}

		/// <summary>
		/// Forwards to the managed property for Java callers.
		/// </summary>
		static int n_GetInnerPaddingTop (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.InnerPaddingTop;
		}

		/// <summary>
		/// Read-only top padding as Java reports it.
		/// </summary>
		public virtual int InnerPaddingTop
		{
			[Register ("getInnerPaddingTop", "()I", "GetGetInnerPaddingTopHandler")]
			get
			{
				return InvokeInt32 (ref id_getInnerPaddingTop, "getInnerPaddingTop", "()I");
			}
		}

		// IsCharactersCountValid

		static Delegate cb_isCharactersCountValid;
		/// <summary>
		/// Getter-only slots for the character count check.
		/// </summary>
		static IntPtr id_isCharactersCountValid;

		/// <summary>
		/// Handler for isCharactersCountValid, built once.
		/// </summary>
		static Delegate GetIsCharactersCountValidHandler ()
		{
			if (cb_isCharactersCountValid == null)
				cb_isCharactersCountValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCharactersCountValid);
			return cb_isCharactersCountValid;
		}

		/// <summary>
		/// Lets an override answer whether the count is valid.
		/// </summary>
		static bool n_IsCharactersCountValid (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.IsCharactersCountValid;
		}

		/// <summary>
		/// Read-only verdict computed by Java; the limits it compares against are set through
		/// MinCharacters and MaxCharacters, and how it treats a limit of zero is decided in Java.
		/// </summary>
		public virtual bool IsCharactersCountValid
		{
			[Register ("isCharactersCountValid", "()Z", "GetIsCharactersCountValidHandler")]
			get
			{
				return InvokeBoolean (ref id_isCharactersCountValid, "isCharactersCountValid", "()Z");
			}
		}

		// MaxCharacters

		static Delegate cb_getMaxCharacters;
		/// <summary>
		/// Slots for the maximum character count pair.
		/// </summary>
		static Delegate cb_setMaxCharacters_I;
		static IntPtr id_getMaxCharacters;
		static IntPtr id_setMaxCharacters_I;

		/// <summary>
		/// Lazily built handler for getMaxCharacters.
		/// </summary>
		static Delegate GetGetMaxCharactersHandler ()
		{
			if (cb_getMaxCharacters == null)
				cb_getMaxCharacters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxCharacters);
			return cb_getMaxCharacters;
		}

		/// <summary>
		/// Returns the override's limit to Java.
		/// </summary>
		static int n_GetMaxCharacters (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.MaxCharacters;
		}

		static Delegate GetSetMaxCharacters_IHandler ()
		{
			if (cb_setMaxCharacters_I == null)
				cb_setMaxCharacters_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxCharacters_I);
			return cb_setMaxCharacters_I;
		}

		/// <summary>
		/// Routes Java's limit to the virtual setter.
		/// </summary>
		static void n_SetMaxCharacters_I (IntPtr jnienv, IntPtr native__this, int max)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.MaxCharacters = max;
		}

		/// <summary>
		/// Upper character limit as an int; no check here that it is not below MinCharacters.
		/// </summary>
		public virtual unsafe int MaxCharacters
		{
			[Register ("getMaxCharacters", "()I", "GetGetMaxCharactersHandler")]
			get
			{
				return InvokeInt32 (ref id_getMaxCharacters, "getMaxCharacters", "()I");
			}
			[Register ("setMaxCharacters", "(I)V", "GetSetMaxCharacters_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Sends the limit through the (I)V setter.
				InvokeVoid (ref id_setMaxCharacters_I, "setMaxCharacters", "(I)V", args);
			}
		}

		// MinBottomTextLines

		static Delegate cb_getMinBottomTextLines;
		/// <summary>
		/// Slots for the minimum bottom text lines pair.
		/// </summary>
		static Delegate cb_setMinBottomTextLines_I;
		static IntPtr id_getMinBottomTextLines;
		static IntPtr id_setMinBottomTextLines_I;

		/// <summary>
		/// Cached handler for getMinBottomTextLines.
		/// </summary>
		static Delegate GetGetMinBottomTextLinesHandler ()
		{
			if (cb_getMinBottomTextLines == null)
				cb_getMinBottomTextLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinBottomTextLines);
			return cb_getMinBottomTextLines;
		}

		/// <summary>
		/// Returns the override's line count to Java.
		/// </summary>
		static int n_GetMinBottomTextLines (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.MinBottomTextLines;
		}

		static Delegate GetSetMinBottomTextLines_IHandler ()
		{
			if (cb_setMinBottomTextLines_I == null)
				cb_setMinBottomTextLines_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinBottomTextLines_I);
			return cb_setMinBottomTextLines_I;
		}

		/// <summary>
		/// Passes Java's line count to the managed setter.
		/// </summary>
		static void n_SetMinBottomTextLines_I (IntPtr jnienv, IntPtr native__this, int lines)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.MinBottomTextLines = lines;
		}

		/// <summary>
		/// Line count as an int, forwarded without range checks on this side.
		/// </summary>
		public virtual unsafe int MinBottomTextLines
		{
			[Register ("getMinBottomTextLines", "()I", "GetGetMinBottomTextLinesHandler")]
			get
			{
				return InvokeInt32 (ref id_getMinBottomTextLines, "getMinBottomTextLines", "()I");
			}
			[Register ("setMinBottomTextLines", "(I)V", "GetSetMinBottomTextLines_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Count sent in the one-element buffer.
				InvokeVoid (ref id_setMinBottomTextLines_I, "setMinBottomTextLines", "(I)V", args);
			}
		}

		// MinCharacters

		static Delegate cb_getMinCharacters;
		/// <summary>
		/// Slots for the minimum character count pair.
		/// </summary>
		static Delegate cb_setMinCharacters_I;
		static IntPtr id_getMinCharacters;
		static IntPtr id_setMinCharacters_I;

		/// <summary>
		/// Handler for getMinCharacters, built once.
		/// </summary>
		static Delegate GetGetMinCharactersHandler ()
		{
			if (cb_getMinCharacters == null)
				cb_getMinCharacters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinCharacters);
			return cb_getMinCharacters;
		}

		/// <summary>
		/// Returns the override's minimum to Java.
		/// </summary>
		static int n_GetMinCharacters (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.MinCharacters;
		}

		static Delegate GetSetMinCharacters_IHandler ()
		{
			if (cb_setMinCharacters_I == null)
				cb_setMinCharacters_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinCharacters_I);
			return cb_setMinCharacters_I;
		}

		/// <summary>
		/// Routes Java's minimum to the virtual setter.
		/// </summary>
		static void n_SetMinCharacters_I (IntPtr jnienv, IntPtr native__this, int min)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.MinCharacters = min;
		}

		/// <summary>
		/// Lower character limit, paired with MaxCharacters and used by Java when it evaluates
		/// IsCharactersCountValid.
		/// </summary>
		public virtual unsafe int MinCharacters
		{
			[Register ("getMinCharacters", "()I", "GetGetMinCharactersHandler")]
			get
			{
				return InvokeInt32 (ref id_getMinCharacters, "getMinCharacters", "()I");
			}
			[Register ("setMinCharacters", "(I)V", "GetSetMinCharacters_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Minimum sent through the (I)V setter.
				InvokeVoid (ref id_setMinCharacters_I, "setMinCharacters", "(I)V", args);
			}
		}

		// ShowClearButton

		static Delegate cb_isShowClearButton;
		/// <summary>
		/// Slots for the clear-button flag.
		/// </summary>
		static Delegate cb_setShowClearButton_Z;
		static IntPtr id_isShowClearButton;
		static IntPtr id_setShowClearButton_Z;

		/// <summary>
		/// Cached ()Z handler for isShowClearButton.
		/// </summary>
		static Delegate GetIsShowClearButtonHandler ()
		{
			if (cb_isShowClearButton == null)
				cb_isShowClearButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowClearButton);
			return cb_isShowClearButton;
		}

		/// <summary>
		/// Lets an override answer Java's query.
		/// </summary>
		static bool n_IsShowClearButton (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.ShowClearButton;
		}

		static Delegate GetSetShowClearButton_ZHandler ()
		{
			if (cb_setShowClearButton_Z == null)
				cb_setShowClearButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowClearButton_Z);
			return cb_setShowClearButton_Z;
		}

		/// <summary>
		/// Routes Java's boolean to the virtual setter.
		/// </summary>
		static void n_SetShowClearButton_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ShowClearButton = show;
		}

		/// <summary>
		/// Flag on the Java view for the clear button, forwarded both ways.
		/// </summary>
		public virtual unsafe bool ShowClearButton
		{
			[Register ("isShowClearButton", "()Z", "GetIsShowClearButtonHandler")]
			get
			{
				return InvokeBoolean (ref id_isShowClearButton, "isShowClearButton", "()Z");
			}
			[Register ("setShowClearButton", "(Z)V", "GetSetShowClearButton_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Boolean sent by value.
				InvokeVoid (ref id_setShowClearButton_Z, "setShowClearButton", "(Z)V", args);
			}
		}

		// UnderlineColor

		static Delegate cb_getUnderlineColor;
		/// <summary>
		/// Slots for the underline color pair.
		/// </summary>
		static Delegate cb_setUnderlineColor_I;
		static IntPtr id_getUnderlineColor;
		static IntPtr id_setUnderlineColor_I;

		/// <summary>
		/// Lazily built handler for getUnderlineColor.
		/// </summary>
		static Delegate GetGetUnderlineColorHandler ()
		{
			if (cb_getUnderlineColor == null)
				cb_getUnderlineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnderlineColor);
			return cb_getUnderlineColor;
		}

		/// <summary>
		/// Returns the override's color int.
		/// </summary>
		static int n_GetUnderlineColor (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.UnderlineColor;
		}

		static Delegate GetSetUnderlineColor_IHandler ()
		{
			if (cb_setUnderlineColor_I == null)
				cb_setUnderlineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnderlineColor_I);
			return cb_setUnderlineColor_I;
		}

		/// <summary>
		/// Passes Java's color to the managed setter.
		/// </summary>
		static void n_SetUnderlineColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.UnderlineColor = color;
		}

		/// <summary>
		/// Packed color int for the underline.
		/// </summary>
		public virtual unsafe int UnderlineColor
		{
			[Register ("getUnderlineColor", "()I", "GetGetUnderlineColorHandler")]
			get
			{
				return InvokeInt32 (ref id_getUnderlineColor, "getUnderlineColor", "()I");
			}
			[Register ("setUnderlineColor", "(I)V", "GetSetUnderlineColor_IHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Color sent through the (I)V setter.
				InvokeVoid (ref id_setUnderlineColor_I, "setUnderlineColor", "(I)V", args);
			}
		}

		// ValidateOnFocusLost

		static Delegate cb_isValidateOnFocusLost;
		/// <summary>
		/// Slots for the validate-on-focus-lost flag.
		/// </summary>
		static Delegate cb_setValidateOnFocusLost_Z;
		static IntPtr id_isValidateOnFocusLost;
		static IntPtr id_setValidateOnFocusLost_Z;

		/// <summary>
		/// Cached handler for isValidateOnFocusLost.
		/// </summary>
		static Delegate GetIsValidateOnFocusLostHandler ()
		{
			if (cb_isValidateOnFocusLost == null)
				cb_isValidateOnFocusLost = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidateOnFocusLost);
			return cb_isValidateOnFocusLost;
		}

		/// <summary>
		/// Lets an override decide the flag for Java.
		/// </summary>
		static bool n_IsValidateOnFocusLost (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.ValidateOnFocusLost;
		}

		static Delegate GetSetValidateOnFocusLost_ZHandler ()
		{
			if (cb_setValidateOnFocusLost_Z == null)
				cb_setValidateOnFocusLost_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetValidateOnFocusLost_Z);
			return cb_setValidateOnFocusLost_Z;
		}

		/// <summary>
		/// Routes Java's boolean to the virtual setter.
		/// </summary>
		static void n_SetValidateOnFocusLost_Z (IntPtr jnienv, IntPtr native__this, bool validate)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ValidateOnFocusLost = validate;
		}

		/// <summary>
		/// Flag on the Java view; it only stores the setting, and whatever runs when focus is lost
		/// is Java's code.
		/// </summary>
		public virtual unsafe bool ValidateOnFocusLost
		{
			[Register ("isValidateOnFocusLost", "()Z", "GetIsValidateOnFocusLostHandler")]
			get
			{
				return InvokeBoolean (ref id_isValidateOnFocusLost, "isValidateOnFocusLost", "()Z");
			}
			[Register ("setValidateOnFocusLost", "(Z)V", "GetSetValidateOnFocusLost_ZHandler")]
			set
			{
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				// Boolean passed by value in the (Z)V call.
				InvokeVoid (ref id_setValidateOnFocusLost_Z, "setValidateOnFocusLost", "(Z)V", args);
			}
		}

		// Validators

		static Delegate cb_getValidators;
		/// <summary>
		/// Getter-only slots for the validator list.
		/// </summary>
		static IntPtr id_getValidators;

		/// <summary>
		/// Handler for getValidators, built on first request.
		/// </summary>
		static Delegate GetGetValidatorsHandler ()
		{
			if (cb_getValidators == null)
				cb_getValidators = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidators);
			return cb_getValidators;
		}

		/// <summary>
		/// Reads the managed list so an override can supply it to Java.
		/// </summary>
		static IntPtr n_GetValidators (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<METValidator>.ToLocalJniHandle turns the managed list into a java.util.List
			// reference returned to Java.
			return global::Android.Runtime.JavaList<METValidator>.ToLocalJniHandle (instance.Validators);
		}

		/// <summary>
		/// Read-only property returning the list Java reports; validators are added with
		/// AddValidator and removed with ClearValidators.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<global::Ixnenia.MaterialEditText.Validations.METValidator> Validators
		{
			[Register ("getValidators", "()Ljava/util/List;", "GetGetValidatorsHandler")]
			get
			{
				// FromJniHandle wraps the returned list and takes over its local reference.
				return global::Android.Runtime.JavaList<global::Ixnenia.MaterialEditText.Validations.METValidator>.FromJniHandle (InvokeObject (ref id_getValidators, "getValidators", "()Ljava/util/List;"), JniHandleOwnership.TransferLocalRef);
			}
		}

		// AddValidator

		static Delegate cb_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_;
		/// <summary>
		/// Method ID for addValidator, cached by AddValidator itself rather than a helper.
		/// </summary>
		static IntPtr id_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_;

		/// <summary>
		/// Handler whose Func has three IntPtr inputs and an IntPtr result, matching the object
		/// argument and the returned MaterialEditText.
		/// </summary>
		static Delegate GetAddValidator_Lcom_ixnenia_materialedittext_validation_METValidator_Handler ()
		{
			if (cb_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_ == null)
				cb_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddValidator_Lcom_ixnenia_materialedittext_validation_METValidator_);
			return cb_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_;
		}

		/// <summary>
		/// Both references are borrowed from Java; the managed method's result is handed back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_AddValidator_Lcom_ixnenia_materialedittext_validation_METValidator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validator)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var validator = Java.Lang.Object.GetObject<METValidator> (native_validator, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.AddValidator (validator));
		}

		/// <summary>
		/// Adds a validator on the Java view and returns a MaterialEditText, so calls can be
		/// chained.
		/// </summary>
		[Register ("addValidator", "(Lcom/ixnenia/materialedittext/validation/METValidator;)Lcom/ixnenia/materialedittext/MaterialEditText;", "GetAddValidator_Lcom_ixnenia_materialedittext_validation_METValidator_Handler")]
		public virtual unsafe MaterialEditText AddValidator (METValidator validator)
		{
			// The signature is held in one constant so the cached lookup and the subclass lookup
			// cannot drift apart.
			const string signature = "(Lcom/ixnenia/materialedittext/validation/METValidator;)Lcom/ixnenia/materialedittext/MaterialEditText;";
			// Cached on first use, like the Invoke helpers, but written inline since none of them
			// takes arguments and returns an object.
			if (id_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_ == IntPtr.Zero)
				id_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_ = JNIEnv.GetMethodID (class_ref, "addValidator", signature);

			// One-element buffer holding the validator handle.
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (validator);

			IntPtr result;
			// Same virtual or nonvirtual choice as the helpers; the subclass branch looks the ID
			// up on ThresholdClass on every call.
			if (GetType () == ThresholdType)
				result = JNIEnv.CallObjectMethod (Handle, id_addValidator_Lcom_ixnenia_materialedittext_validation_METValidator_, args);
			else
				result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValidator", signature), args);

			// The returned local reference is adopted with TransferLocalRef; when Java returns an
			// object that already has a managed peer, GetObject maps it back to that peer.
			var editText = Java.Lang.Object.GetObject<MaterialEditText> (result, JniHandleOwnership.TransferLocalRef);
			// KeepAlive sits after the call and the wrapping so validator stays reachable while
			// its raw handle is in use.
			GC.KeepAlive (validator);
			return editText;
		}

		// ClearValidators

		static Delegate cb_clearValidators;
		/// <summary>
		/// ID slot for the no-argument clearValidators.
		/// </summary>
		static IntPtr id_clearValidators;

		/// <summary>
		/// Action with only the environment and object references, since nothing is passed or
		/// returned.
		/// </summary>
		static Delegate GetClearValidatorsHandler ()
		{
			if (cb_clearValidators == null)
				cb_clearValidators = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearValidators);
			return cb_clearValidators;
		}

		/// <summary>
		/// Forwards Java's call to the managed method so an override runs.
		/// </summary>
		static void n_ClearValidators (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ClearValidators ();
		}

		/// <summary>
		/// Empties Java's validator list; afterwards HasValidators reports whatever Java computes
		/// for an empty list.
		/// </summary>
		[Register ("clearValidators", "()V", "GetClearValidatorsHandler")]
		public virtual void ClearValidators ()
		{
			// With no arguments it calls JNIEnv directly instead of InvokeVoid, which needs an
			// argument buffer; caching and dispatch follow the same rules.
			if (id_clearValidators == IntPtr.Zero)
				id_clearValidators = JNIEnv.GetMethodID (class_ref, "clearValidators", "()V");
			// Exact type calls virtually; a subclass calls Java's body nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clearValidators);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearValidators", "()V"));
		}

		// SetBaseColor

		static Delegate cb_setBaseColor_I;
		/// <summary>
		/// Slots for the setter-only base color method.
		/// </summary>
		static IntPtr id_setBaseColor_I;

		/// <summary>
		/// Handler for setBaseColor, built once.
		/// </summary>
		static Delegate GetSetBaseColor_IHandler ()
		{
			if (cb_setBaseColor_I == null)
				cb_setBaseColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBaseColor_I);
			return cb_setBaseColor_I;
		}

		/// <summary>
		/// Routes Java's color to the virtual method.
		/// </summary>
		static void n_SetBaseColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetBaseColor (color);
		}

		/// <summary>
		/// Setter with no getter on this wrapper; the color int is forwarded unchanged.
		/// </summary>
		[Register ("setBaseColor", "(I)V", "GetSetBaseColor_IHandler")]
		public virtual unsafe void SetBaseColor (int color)
		{
			// One-element buffer with the color int.
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (color);
			InvokeVoid (ref id_setBaseColor_I, "setBaseColor", "(I)V", args);
		}

		// SetFloatingLabel

		static Delegate cb_setFloatingLabel_I;
		/// <summary>
		/// Slots for SetFloatingLabel.
		/// </summary>
		static IntPtr id_setFloatingLabel_I;

		/// <summary>
		/// Cached handler for setFloatingLabel.
		/// </summary>
		static Delegate GetSetFloatingLabel_IHandler ()
		{
			if (cb_setFloatingLabel_I == null)
				cb_setFloatingLabel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFloatingLabel_I);
			return cb_setFloatingLabel_I;
		}

		/// <summary>
		/// Passes Java's mode int to the managed method.
		/// </summary>
		static void n_SetFloatingLabel_I (IntPtr jnienv, IntPtr native__this, int mode)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetFloatingLabel (mode);
		}

		/// <summary>
		/// Takes one of the three constants at the top of the class; other ints are still sent, and
		/// how Java treats them is decided there.
		/// </summary>
		[Register ("setFloatingLabel", "(I)V", "GetSetFloatingLabel_IHandler")]
		public virtual unsafe void SetFloatingLabel (int mode)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (mode);
			// Mode sent through the shared void helper.
			InvokeVoid (ref id_setFloatingLabel_I, "setFloatingLabel", "(I)V", args);
		}

		// SetHelperText

		static Delegate cb_setHelperText_Ljava_lang_CharSequence_;
		/// <summary>
		/// Slots for the CharSequence overload of setHelperText.
		/// </summary>
		static IntPtr id_setHelperText_Ljava_lang_CharSequence_;

		/// <summary>
		/// Handler for the CharSequence overload, built once.
		/// </summary>
		static Delegate GetSetHelperText_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setHelperText_Ljava_lang_CharSequence_ == null)
				cb_setHelperText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHelperText_Ljava_lang_CharSequence_);
			return cb_setHelperText_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// The incoming text is borrowed and wrapped as ICharSequence before it reaches the virtual
		/// method.
		/// </summary>
		static void n_SetHelperText_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_helperText)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var helperText = Java.Lang.Object.GetObject<ICharSequence> (native_helperText, JniHandleOwnership.DoNotTransfer);
			instance.SetHelperText (helperText);
		}

		/// <summary>
		/// Sets the helper text from an ICharSequence; the string overload below funnels into this
		/// one.
		/// </summary>
		[Register ("setHelperText", "(Ljava/lang/CharSequence;)V", "GetSetHelperText_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetHelperText (ICharSequence helperText)
		{
			// The text becomes a local reference owned here, released in finally even when the
			// call throws.
			IntPtr native_helperText = global::Android.Runtime.CharSequence.ToLocalJniHandle (helperText);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_helperText);
				InvokeVoid (ref id_setHelperText_Ljava_lang_CharSequence_, "setHelperText", "(Ljava/lang/CharSequence;)V", args);
			} finally {
				// Deletes the local reference and only then lets helperText become collectable.
				JNIEnv.DeleteLocalRef (native_helperText);
				GC.KeepAlive (helperText);
			}
		}

		/// <summary>
		/// Convenience overload; it is not virtual and has no Register attribute, so Java never
		/// calls it.
		/// </summary>
		public void SetHelperText (string helperText)
		{
			// A null string sends null; otherwise a temporary Java.Lang.String is made and
			// disposed once the call returns.
			using (ICharSequence text = helperText == null
				? null
				: new Java.Lang.String (helperText))
			{
				SetHelperText (text);
			}
		}

		// SetIconLeft

		static Delegate cb_setIconLeft_Landroid_graphics_Bitmap_;
		/// <summary>
		/// Slots for the Bitmap overload of setIconLeft; each overload has its own delegate and ID
		/// because a method ID is tied to one signature.
		/// </summary>
		static IntPtr id_setIconLeft_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Handler for the Bitmap overload.
		/// </summary>
		static Delegate GetSetIconLeft_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setIconLeft_Landroid_graphics_Bitmap_ == null)
				cb_setIconLeft_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIconLeft_Landroid_graphics_Bitmap_);
			return cb_setIconLeft_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the borrowed bitmap reference before forwarding.
		/// </summary>
		static void n_SetIconLeft_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bitmap = Java.Lang.Object.GetObject<Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			instance.SetIconLeft (bitmap);
		}

		/// <summary>
		/// Sets the left icon from a Bitmap.
		/// </summary>
		[Register ("setIconLeft", "(Landroid/graphics/Bitmap;)V", "GetSetIconLeft_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void SetIconLeft (Bitmap bitmap)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (bitmap);
			InvokeVoid (ref id_setIconLeft_Landroid_graphics_Bitmap_, "setIconLeft", "(Landroid/graphics/Bitmap;)V", args);
			// Keeps bitmap alive until Java has received its handle.
			GC.KeepAlive (bitmap);
		}

		/// <summary>
		/// Slots for the Drawable overload.
		/// </summary>
		static Delegate cb_setIconLeft_Landroid_graphics_drawable_Drawable_;
		static IntPtr id_setIconLeft_Landroid_graphics_drawable_Drawable_;

		/// <summary>
		/// Handler for the Drawable overload.
		/// </summary>
		static Delegate GetSetIconLeft_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setIconLeft_Landroid_graphics_drawable_Drawable_ == null)
				cb_setIconLeft_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIconLeft_Landroid_graphics_drawable_Drawable_);
			return cb_setIconLeft_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Wraps the borrowed drawable reference before forwarding.
		/// </summary>
		static void n_SetIconLeft_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var drawable = Java.Lang.Object.GetObject<Drawable> (native_drawable, JniHandleOwnership.DoNotTransfer);
			instance.SetIconLeft (drawable);
		}

		/// <summary>
		/// Sets the left icon from a Drawable.
		/// </summary>
		[Register ("setIconLeft", "(Landroid/graphics/drawable/Drawable;)V", "GetSetIconLeft_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe void SetIconLeft (Drawable drawable)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (drawable);
			InvokeVoid (ref id_setIconLeft_Landroid_graphics_drawable_Drawable_, "setIconLeft", "(Landroid/graphics/drawable/Drawable;)V", args);
			// KeepAlive after the call, as for the Bitmap overload.
			GC.KeepAlive (drawable);
		}

		/// <summary>
		/// Slots for the resource-id overload.
		/// </summary>
		static Delegate cb_setIconLeft_I;
		static IntPtr id_setIconLeft_I;

		/// <summary>
		/// Handler for the int overload.
		/// </summary>
		static Delegate GetSetIconLeft_IHandler ()
		{
			if (cb_setIconLeft_I == null)
				cb_setIconLeft_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIconLeft_I);
			return cb_setIconLeft_I;
		}

		/// <summary>
		/// Forwards Java's int to the managed overload.
		/// </summary>
		static void n_SetIconLeft_I (IntPtr jnienv, IntPtr native__this, int res)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetIconLeft (res);
		}

		/// <summary>
		/// The int goes to Java as is; nothing here checks that it names a drawable resource.
		/// </summary>
		[Register ("setIconLeft", "(I)V", "GetSetIconLeft_IHandler")]
		public virtual unsafe void SetIconLeft (int res)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (res);
			InvokeVoid (ref id_setIconLeft_I, "setIconLeft", "(I)V", args);
		}

		// SetIconRight

		static Delegate cb_setIconRight_Landroid_graphics_Bitmap_;
		/// <summary>
		/// Slots for the Bitmap overload of setIconRight.
		/// </summary>
		static IntPtr id_setIconRight_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Handler for the right icon's Bitmap overload.
		/// </summary>
		static Delegate GetSetIconRight_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setIconRight_Landroid_graphics_Bitmap_ == null)
				cb_setIconRight_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIconRight_Landroid_graphics_Bitmap_);
			return cb_setIconRight_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the borrowed bitmap before forwarding.
		/// </summary>
		static void n_SetIconRight_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bitmap = Java.Lang.Object.GetObject<Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			instance.SetIconRight (bitmap);
		}

		/// <summary>
		/// Sets the right icon from a Bitmap.
		/// </summary>
		[Register ("setIconRight", "(Landroid/graphics/Bitmap;)V", "GetSetIconRight_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void SetIconRight (Bitmap bitmap)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (bitmap);
			InvokeVoid (ref id_setIconRight_Landroid_graphics_Bitmap_, "setIconRight", "(Landroid/graphics/Bitmap;)V", args);
			// Keeps bitmap reachable until the call is done.
			GC.KeepAlive (bitmap);
		}

		/// <summary>
		/// Slots for the right icon's Drawable overload.
		/// </summary>
		static Delegate cb_setIconRight_Landroid_graphics_drawable_Drawable_;
		static IntPtr id_setIconRight_Landroid_graphics_drawable_Drawable_;

		/// <summary>
		/// Handler for the Drawable overload.
		/// </summary>
		static Delegate GetSetIconRight_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setIconRight_Landroid_graphics_drawable_Drawable_ == null)
				cb_setIconRight_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIconRight_Landroid_graphics_drawable_Drawable_);
			return cb_setIconRight_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Wraps the borrowed drawable before forwarding.
		/// </summary>
		static void n_SetIconRight_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var drawable = Java.Lang.Object.GetObject<Drawable> (native_drawable, JniHandleOwnership.DoNotTransfer);
			instance.SetIconRight (drawable);
		}

		/// <summary>
		/// Sets the right icon from a Drawable.
		/// </summary>
		[Register ("setIconRight", "(Landroid/graphics/drawable/Drawable;)V", "GetSetIconRight_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe void SetIconRight (Drawable drawable)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (drawable);
			InvokeVoid (ref id_setIconRight_Landroid_graphics_drawable_Drawable_, "setIconRight", "(Landroid/graphics/drawable/Drawable;)V", args);
			// KeepAlive after the JNI call.
			GC.KeepAlive (drawable);
		}

		/// <summary>
		/// Slots for the right icon's int overload.
		/// </summary>
		static Delegate cb_setIconRight_I;
		static IntPtr id_setIconRight_I;

		/// <summary>
		/// Handler for the int overload.
		/// </summary>
		static Delegate GetSetIconRight_IHandler ()
		{
			if (cb_setIconRight_I == null)
				cb_setIconRight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIconRight_I);
			return cb_setIconRight_I;
		}

		/// <summary>
		/// Forwards the int to the managed overload.
		/// </summary>
		static void n_SetIconRight_I (IntPtr jnienv, IntPtr native__this, int res)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetIconRight (res);
		}

		/// <summary>
		/// Resource-id overload; the int is passed unchecked.
		/// </summary>
		[Register ("setIconRight", "(I)V", "GetSetIconRight_IHandler")]
		public virtual unsafe void SetIconRight (int res)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (res);
			InvokeVoid (ref id_setIconRight_I, "setIconRight", "(I)V", args);
		}

		// SetLengthChecker

		static Delegate cb_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_;
		/// <summary>
		/// Slots for setLengthChecker.
		/// </summary>
		static IntPtr id_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_;

		/// <summary>
		/// Handler for setLengthChecker, built on first request.
		/// </summary>
		static Delegate GetSetLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_Handler ()
		{
			if (cb_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_ == null)
				cb_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_);
			return cb_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_;
		}

		/// <summary>
		/// Wraps the borrowed checker reference before forwarding.
		/// </summary>
		static void n_SetLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lengthChecker)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var lengthChecker = Java.Lang.Object.GetObject<METLengthChecker> (native_lengthChecker, JniHandleOwnership.DoNotTransfer);
			instance.SetLengthChecker (lengthChecker);
		}

		/// <summary>
		/// Passes a METLengthChecker to Java; what Java does with a null checker is left to Java.
		/// </summary>
		[Register ("setLengthChecker", "(Lcom/ixnenia/materialedittext/validation/METLengthChecker;)V", "GetSetLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_Handler")]
		public virtual unsafe void SetLengthChecker (METLengthChecker lengthChecker)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (lengthChecker);
			InvokeVoid (ref id_setLengthChecker_Lcom_ixnenia_materialedittext_validation_METLengthChecker_, "setLengthChecker", "(Lcom/ixnenia/materialedittext/validation/METLengthChecker;)V", args);
			// Keeps lengthChecker alive until Java has its handle.
			GC.KeepAlive (lengthChecker);
		}

		// SetMetHintTextColor

		static Delegate cb_setMetHintTextColor_Landroid_content_res_ColorStateList_;
		/// <summary>
		/// Slots for the ColorStateList overload of setMetHintTextColor.
		/// </summary>
		static IntPtr id_setMetHintTextColor_Landroid_content_res_ColorStateList_;

		/// <summary>
		/// Handler for the ColorStateList overload.
		/// </summary>
		static Delegate GetSetMetHintTextColor_Landroid_content_res_ColorStateList_Handler ()
		{
			if (cb_setMetHintTextColor_Landroid_content_res_ColorStateList_ == null)
				cb_setMetHintTextColor_Landroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMetHintTextColor_Landroid_content_res_ColorStateList_);
			return cb_setMetHintTextColor_Landroid_content_res_ColorStateList_;
		}

		/// <summary>
		/// Wraps the borrowed color list before forwarding.
		/// </summary>
		static void n_SetMetHintTextColor_Landroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colors)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var colors = Java.Lang.Object.GetObject<ColorStateList> (native_colors, JniHandleOwnership.DoNotTransfer);
			instance.SetMetHintTextColor (colors);
		}

		/// <summary>
		/// Sets the hint color from a ColorStateList.
		/// </summary>
		[Register ("setMetHintTextColor", "(Landroid/content/res/ColorStateList;)V", "GetSetMetHintTextColor_Landroid_content_res_ColorStateList_Handler")]
		public virtual unsafe void SetMetHintTextColor (ColorStateList colors)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (colors);
			InvokeVoid (ref id_setMetHintTextColor_Landroid_content_res_ColorStateList_, "setMetHintTextColor", "(Landroid/content/res/ColorStateList;)V", args);
			// KeepAlive after the call for the reference argument.
			GC.KeepAlive (colors);
		}

		/// <summary>
		/// Slots for the int overload of setMetHintTextColor.
		/// </summary>
		static Delegate cb_setMetHintTextColor_I;
		static IntPtr id_setMetHintTextColor_I;

		/// <summary>
		/// Handler for the int overload.
		/// </summary>
		static Delegate GetSetMetHintTextColor_IHandler ()
		{
			if (cb_setMetHintTextColor_I == null)
				cb_setMetHintTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMetHintTextColor_I);
			return cb_setMetHintTextColor_I;
		}

		/// <summary>
		/// Forwards the color int to the managed overload.
		/// </summary>
		static void n_SetMetHintTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetMetHintTextColor (color);
		}

		/// <summary>
		/// Sets the hint color from a single packed color int.
		/// </summary>
		[Register ("setMetHintTextColor", "(I)V", "GetSetMetHintTextColor_IHandler")]
		public virtual unsafe void SetMetHintTextColor (int color)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (color);
			InvokeVoid (ref id_setMetHintTextColor_I, "setMetHintTextColor", "(I)V", args);
		}

		// SetMetTextColor

		static Delegate cb_setMetTextColor_Landroid_content_res_ColorStateList_;
		/// <summary>
		/// Slots for the ColorStateList overload of setMetTextColor.
		/// </summary>
		static IntPtr id_setMetTextColor_Landroid_content_res_ColorStateList_;

		/// <summary>
		/// Handler for the ColorStateList overload.
		/// </summary>
		static Delegate GetSetMetTextColor_Landroid_content_res_ColorStateList_Handler ()
		{
			if (cb_setMetTextColor_Landroid_content_res_ColorStateList_ == null)
				cb_setMetTextColor_Landroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMetTextColor_Landroid_content_res_ColorStateList_);
			return cb_setMetTextColor_Landroid_content_res_ColorStateList_;
		}

		/// <summary>
		/// Wraps the borrowed color list before forwarding.
		/// </summary>
		static void n_SetMetTextColor_Landroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colors)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var colors = Java.Lang.Object.GetObject<ColorStateList> (native_colors, JniHandleOwnership.DoNotTransfer);
			instance.SetMetTextColor (colors);
		}

		/// <summary>
		/// Sets the text color from a ColorStateList.
		/// </summary>
		[Register ("setMetTextColor", "(Landroid/content/res/ColorStateList;)V", "GetSetMetTextColor_Landroid_content_res_ColorStateList_Handler")]
		public virtual unsafe void SetMetTextColor (ColorStateList colors)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (colors);
			InvokeVoid (ref id_setMetTextColor_Landroid_content_res_ColorStateList_, "setMetTextColor", "(Landroid/content/res/ColorStateList;)V", args);
			// Keeps colors reachable through the call.
			GC.KeepAlive (colors);
		}

		/// <summary>
		/// Slots for the int overload of setMetTextColor.
		/// </summary>
		static Delegate cb_setMetTextColor_I;
		static IntPtr id_setMetTextColor_I;

		/// <summary>
		/// Handler for the int overload.
		/// </summary>
		static Delegate GetSetMetTextColor_IHandler ()
		{
			if (cb_setMetTextColor_I == null)
				cb_setMetTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMetTextColor_I);
			return cb_setMetTextColor_I;
		}

		/// <summary>
		/// Forwards the color int to the managed overload.
		/// </summary>
		static void n_SetMetTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetMetTextColor (color);
		}

		/// <summary>
		/// Sets the text color from a single packed color int.
		/// </summary>
		[Register ("setMetTextColor", "(I)V", "GetSetMetTextColor_IHandler")]
		public virtual unsafe void SetMetTextColor (int color)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (color);
			InvokeVoid (ref id_setMetTextColor_I, "setMetTextColor", "(I)V", args);
		}

		// SetPaddings

		static Delegate cb_setPaddings_IIII;
		/// <summary>
		/// Slots for the four-int setPaddings.
		/// </summary>
		static IntPtr id_setPaddings_IIII;

		/// <summary>
		/// Action with four int parameters after the two references, matching (IIII)V.
		/// </summary>
		static Delegate GetSetPaddings_IIIIHandler ()
		{
			if (cb_setPaddings_IIII == null)
				cb_setPaddings_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetPaddings_IIII);
			return cb_setPaddings_IIII;
		}

		/// <summary>
		/// Passes the four sides in the same order Java sent them.
		/// </summary>
		static void n_SetPaddings_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int right, int bottom)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetPaddings (left, top, right, bottom);
		}

		/// <summary>
		/// Sets all four paddings in one call; the values then show up through the InnerPadding
		/// getters as Java reports them.
		/// </summary>
		[Register ("setPaddings", "(IIII)V", "GetSetPaddings_IIIIHandler")]
		public virtual unsafe void SetPaddings (int left, int top, int right, int bottom)
		{
			// Order must be left, top, right, bottom; swapping entries would put a value on the
			// wrong side with no error.
			JValue* args = stackalloc JValue [4];
			args [0] = new JValue (left);
			args [1] = new JValue (top);
			args [2] = new JValue (right);
			args [3] = new JValue (bottom);
			InvokeVoid (ref id_setPaddings_IIII, "setPaddings", "(IIII)V", args);
		}

		// SetPrimaryColor

		static Delegate cb_setPrimaryColor_I;
		/// <summary>
		/// Slots for setPrimaryColor.
		/// </summary>
		static IntPtr id_setPrimaryColor_I;

		/// <summary>
		/// Handler for setPrimaryColor, built once.
		/// </summary>
		static Delegate GetSetPrimaryColor_IHandler ()
		{
			if (cb_setPrimaryColor_I == null)
				cb_setPrimaryColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPrimaryColor_I);
			return cb_setPrimaryColor_I;
		}

		/// <summary>
		/// Forwards Java's color to the managed method.
		/// </summary>
		static void n_SetPrimaryColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetPrimaryColor (color);
		}

		/// <summary>
		/// Setter-only primary color; the int is sent unchanged.
		/// </summary>
		[Register ("setPrimaryColor", "(I)V", "GetSetPrimaryColor_IHandler")]
		public virtual unsafe void SetPrimaryColor (int color)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (color);
			InvokeVoid (ref id_setPrimaryColor_I, "setPrimaryColor", "(I)V", args);
		}

		// SetSingleLineEllipsis

		static Delegate cb_setSingleLineEllipsis;
		/// <summary>
		/// Slots for the no-argument overload of setSingleLineEllipsis.
		/// </summary>
		static IntPtr id_setSingleLineEllipsis;

		/// <summary>
		/// Handler for the no-argument overload.
		/// </summary>
		static Delegate GetSetSingleLineEllipsisHandler ()
		{
			if (cb_setSingleLineEllipsis == null)
				cb_setSingleLineEllipsis = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetSingleLineEllipsis);
			return cb_setSingleLineEllipsis;
		}

		/// <summary>
		/// Forwards Java's call to the managed overload.
		/// </summary>
		static void n_SetSingleLineEllipsis (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetSingleLineEllipsis ();
		}

		/// <summary>
		/// No-argument overload; what it turns on is decided by Java's method of the same name.
		/// </summary>
		[Register ("setSingleLineEllipsis", "()V", "GetSetSingleLineEllipsisHandler")]
		public virtual void SetSingleLineEllipsis ()
		{
			// No arguments, so it calls JNIEnv directly rather than through InvokeVoid.
			if (id_setSingleLineEllipsis == IntPtr.Zero)
				id_setSingleLineEllipsis = JNIEnv.GetMethodID (class_ref, "setSingleLineEllipsis", "()V");
			// Virtual call for the exact type, nonvirtual on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSingleLineEllipsis);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSingleLineEllipsis", "()V"));
		}

		/// <summary>
		/// Slots for the boolean overload, kept apart from the no-argument one because their
		/// signatures differ.
		/// </summary>
		static Delegate cb_setSingleLineEllipsis_Z;
		static IntPtr id_setSingleLineEllipsis_Z;

		/// <summary>
		/// Handler for the boolean overload.
		/// </summary>
		static Delegate GetSetSingleLineEllipsis_ZHandler ()
		{
			if (cb_setSingleLineEllipsis_Z == null)
				cb_setSingleLineEllipsis_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSingleLineEllipsis_Z);
			return cb_setSingleLineEllipsis_Z;
		}

		/// <summary>
		/// Forwards Java's flag to the managed overload.
		/// </summary>
		static void n_SetSingleLineEllipsis_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.SetSingleLineEllipsis (enabled);
		}

		/// <summary>
		/// Boolean overload that passes enabled to Java.
		/// </summary>
		[Register ("setSingleLineEllipsis", "(Z)V", "GetSetSingleLineEllipsis_ZHandler")]
		public virtual unsafe void SetSingleLineEllipsis (bool enabled)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (enabled);
			InvokeVoid (ref id_setSingleLineEllipsis_Z, "setSingleLineEllipsis", "(Z)V", args);
		}

		// Validate

		static Delegate cb_validate;
		/// <summary>
		/// Slots for validate.
		/// </summary>
		static IntPtr id_validate;

		/// <summary>
		/// Handler for validate, built once.
		/// </summary>
		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Validate);
			return cb_validate;
		}

		/// <summary>
		/// Lets a managed override produce the result Java receives.
		/// </summary>
		static bool n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return instance.Validate ();
		}

		/// <summary>
		/// Runs the Java validation and returns its boolean; validate takes no arguments, so the
		/// shared boolean helper serves it.
		/// </summary>
		[Register ("validate", "()Z", "GetValidateHandler")]
		public virtual bool Validate ()
		{
			return InvokeBoolean (ref id_validate, "validate", "()Z");
		}

		// ValidateWith

		static Delegate cb_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_;
		/// <summary>
		/// Slots for validateWith.
		/// </summary>
		static IntPtr id_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_;

		/// <summary>
		/// Handler whose Func takes the validator reference and returns bool.
		/// </summary>
		static Delegate GetValidateWith_Lcom_ixnenia_materialedittext_validation_METValidator_Handler ()
		{
			if (cb_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_ == null)
				cb_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ValidateWith_Lcom_ixnenia_materialedittext_validation_METValidator_);
			return cb_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_;
		}

		/// <summary>
		/// Wraps the borrowed validator before calling the managed method.
		/// </summary>
		static bool n_ValidateWith_Lcom_ixnenia_materialedittext_validation_METValidator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validator)
		{
			var instance = Java.Lang.Object.GetObject<MaterialEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var validator = Java.Lang.Object.GetObject<METValidator> (native_validator, JniHandleOwnership.DoNotTransfer);
			return instance.ValidateWith (validator);
		}

		/// <summary>
		/// Checks the current text with one given validator and returns Java's verdict.
		/// </summary>
		[Register ("validateWith", "(Lcom/ixnenia/materialedittext/validation/METValidator;)Z", "GetValidateWith_Lcom_ixnenia_materialedittext_validation_METValidator_Handler")]
		public virtual unsafe bool ValidateWith (METValidator validator)
		{
			// One constant serves both the cached lookup and the subclass lookup.
			const string signature = "(Lcom/ixnenia/materialedittext/validation/METValidator;)Z";
			// The ID is cached here because no shared helper takes arguments and returns a
			// boolean.
			if (id_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_ == IntPtr.Zero)
				id_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_ = JNIEnv.GetMethodID (class_ref, "validateWith", signature);

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (validator);

			bool valid;
			// Virtual call for the exact type, nonvirtual on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				valid = JNIEnv.CallBooleanMethod (Handle, id_validateWith_Lcom_ixnenia_materialedittext_validation_METValidator_, args);
			else
				valid = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validateWith", signature), args);

			// KeepAlive follows the call so validator is not collected while Java uses its handle.
			GC.KeepAlive (validator);
			return valid;
		}

		/// <summary>
		/// Wraps a Java object implementing the FloatingLabelType annotation so it can be used
		/// through IFloatingLabelType; the Register name maps it to the nested Java type, and
		/// DoNotGenerateAcw keeps the build from emitting a Java class for it.
		/// </summary>
		[Register ("com/ixnenia/materialedittext/MaterialEditText$FloatingLabelType", DoNotGenerateAcw=true)]
		internal class IFloatingLabelTypeInvoker : Java.Lang.Object, MaterialEditText.IFloatingLabelType, Java.Lang.Annotation.IAnnotation
		{
			/// <summary>
			/// Resolved once when the type is first used; Validate checks each incoming handle
			/// against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/ixnenia/materialedittext/MaterialEditText$FloatingLabelType");

			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete class, against which
			/// this invoker's method IDs are looked up; Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object for a handle through the runtime's registry, applying
			/// transfer as given.
			/// </summary>
			public static MaterialEditText.IFloatingLabelType GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<MaterialEditText.IFloatingLabelType> (handle, transfer);
			}

			/// <summary>
			/// Runs before base adopts a handle, so an object of another type is rejected before
			/// any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The message names the object's actual Java class next to the expected type.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixnenia.materialedittext.MaterialEditText.FloatingLabelType"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before base disposal; zeroing it after the check makes
			/// a second Dispose skip the delete instead of freeing the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs as the base argument, so a bad handle throws before any field is set.
			/// </summary>
			public IFloatingLabelTypeInvoker (IntPtr handle, JniHandleOwnership transfer)
				: base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference; it is promoted to a global one so it
				// outlives this JNI frame, and the local is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Uses the object's own class rather than a static lookup, because the wrapped
			/// object's concrete class is not fixed.
			/// </summary>
			protected override IntPtr ThresholdClass
			{
				get { return class_ref; }
			}

			/// <summary>
			/// Equal only for the invoker type itself; the methods below call virtually without
			/// consulting it.
			/// </summary>
			protected override System.Type ThresholdType
			{
				get { return typeof (IFloatingLabelTypeInvoker); }
			}

			/// <summary>
			/// The delegate slot is static and shared by all invokers, while the ID below is per
			/// instance because it comes from that instance's class_ref.
			/// </summary>
			static Delegate cb_annotationType;
			IntPtr id_annotationType;

			/// <summary>
			/// Handler for annotationType, built once.
			/// </summary>
			static Delegate GetAnnotationTypeHandler ()
			{
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
				return cb_annotationType;
			}

			/// <summary>
			/// Finds the instance through the interface type, then returns its Class as a new local
			/// reference.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				var instance = Java.Lang.Object.GetObject<MaterialEditText.IFloatingLabelType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (instance.AnnotationType ());
			}

			/// <summary>
			/// Calls Java's annotationType() virtually and wraps the returned Class, taking over
			/// its local reference.
			/// </summary>
			public Java.Lang.Class AnnotationType ()
			{
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				return Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_equals_Ljava_lang_Object_;
			IntPtr id_equals_Ljava_lang_Object_;

			/// <summary>
			/// Handler for equals, created lazily.
			/// </summary>
			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Both references are borrowed for the call; obj comes back null when Java passes
			/// null.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				var instance = Java.Lang.Object.GetObject<MaterialEditText.IFloatingLabelType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var obj = Java.Lang.Object.GetObject<Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				return instance.Equals (obj);
			}

			/// <summary>
			/// new hides Java.Lang.Object's Equals for calls made through this type and asks Java's
			/// equals on the wrapped object.
			/// </summary>
			public new unsafe bool Equals (Java.Lang.Object obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (obj);
				return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, args);
			}

			/// <summary>
			/// hashCode slot; its ID is again per instance.
			/// </summary>
			static Delegate cb_hashCode;
			IntPtr id_hashCode;

			/// <summary>
			/// Handler for hashCode, created lazily.
			/// </summary>
			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
				return cb_hashCode;
			}

			/// <summary>
			/// Forwards Java's hashCode request to the managed instance.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				var instance = Java.Lang.Object.GetObject<MaterialEditText.IFloatingLabelType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return instance.GetHashCode ();
			}

			/// <summary>
			/// Hides the .NET GetHashCode for calls through this type and returns Java's hashCode
			/// of the wrapped object.
			/// </summary>
			public new int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_hashCode);
			}

			/// <summary>
			/// toString slot, with a per-instance ID like the others.
			/// </summary>
			static Delegate cb_toString;
			IntPtr id_toString;

			/// <summary>
			/// Handler for toString, created lazily.
			/// </summary>
			static Delegate GetToStringHandler ()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
				return cb_toString;
			}

			/// <summary>
			/// NewString copies the managed result into a Java String returned to the caller.
			/// </summary>
			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				var instance = Java.Lang.Object.GetObject<MaterialEditText.IFloatingLabelType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (instance.ToString ());
			}

			/// <summary>
			/// Returns Java's toString of the wrapped object.
			/// </summary>
			public new string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// GetString copies the text into .NET and releases the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
