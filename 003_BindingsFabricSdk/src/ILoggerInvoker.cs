/*
 * Wraps a Java Logger so managed code can call its single-letter methods d, e, i, v and w, each
 * with or without a Throwable. It can also read or set its log level, ask whether a tag is
 * loggable, and log with an explicit priority. Each Java method has a matching trio: a cached
 * delegate getter; a static n_ entry that takes a JNI environment and Java this, rebuilds managed
 * arguments and forwards to the managed ILogger; and an instance method that looks up its id on
 * first use and calls through JNI.
 */
namespace Bindings.FabricSdk
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']"
	[global::Android.Runtime.Register ("io/fabric/sdk/android/Logger", DoNotGenerateAcw=true)]
	internal class ILoggerInvoker : global::Java.Lang.Object, ILogger
	{

		/// <summary>
		/// Resolved once when the type is first used; only Validate reads it, to reject handles
		/// that do not implement the Java interface.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/fabric/sdk/android/Logger");

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Every method id below is looked
		/// up on it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate is evaluated as the base constructor's argument, so a mismatched handle throws
		/// before the base takes ownership of it.
		/// </summary>
		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var class_local = JNIEnv.GetObjectClass (Handle);
			// GetObjectClass yields a local reference that expires with the native frame.
			// NewGlobalRef keeps the class for later calls, and the local one is deleted right
			// away to free its slot.
			this.class_ref = JNIEnv.NewGlobalRef (class_local);
			JNIEnv.DeleteLocalRef (class_local);
		}

		/// <summary>
		/// Both threshold members report this wrapper's Java class and managed type to the base
		/// Java.Lang.Object; here that is the object's own class, not a fixed one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggerInvoker); }
		}

		/// <summary>
		/// Returns the managed object for a handle; the transfer rule decides who owns the
		/// reference afterwards.
		/// </summary>
		public static ILogger GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILogger> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle to any object not implementing io.fabric.sdk.android.Logger fails here, and
			// the exception message names its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.fabric.sdk.android.Logger"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference before the base releases the object handle, and zeroing
			// it makes a repeated Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getLogLevel;
		static Delegate GetGetLogLevelHandler ()
		{
			// Delegates are created on first request and kept in static fields, so all instances
			// share one wrapper per Java method.
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLogLevel);
			return cb_getLogLevel;
		}

		static int n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			// The incoming this is borrowed with DoNotTransfer, so Java keeps ownership, and the
			// int result goes back without conversion.
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogLevel;
		}

		/// <summary>
		/// Zero means the id has not been looked up yet; the LogLevel getter fills it once per
		/// instance.
		/// </summary>
		IntPtr id_getLogLevel;

		static Delegate cb_setLogLevel_I;
		static Delegate GetSetLogLevel_IHandler ()
		{
			if (cb_setLogLevel_I == null)
				cb_setLogLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLogLevel_I);
			return cb_setLogLevel_I;
		}

		/// <summary>
		/// The int level crosses JNI unchanged and is assigned through the managed property setter.
		/// </summary>
		static void n_SetLogLevel_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogLevel = level;
		}

		IntPtr id_setLogLevel_I;
		/// <summary>
		/// Getter and setter resolve different Java methods, "()I" and "(I)V", and cache their ids
		/// apart, so reading the level first does not spare the setter its own lookup.
		/// </summary>
		public unsafe int LogLevel {
			get {
				if (id_getLogLevel == IntPtr.Zero)
					id_getLogLevel = JNIEnv.GetMethodID (class_ref, "getLogLevel", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLogLevel);
			}
			set {
				if (id_setLogLevel_I == IntPtr.Zero)
					id_setLogLevel_I = JNIEnv.GetMethodID (class_ref, "setLogLevel", "(I)V");
				// The one-slot argument array lives on the stack and ends with the call, and the
				// int needs no reference cleanup.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setLogLevel_I, __args);
			}
		}

		static Delegate cb_d_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetD_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Built with the same lazy creation as the other handlers; the Action takes the
			// environment, this, the tag and the message.
			if (cb_d_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_d_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_D_Ljava_lang_String_Ljava_lang_String_);
			return cb_d_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_D_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are read into managed strings from borrowed Java references with
			// DoNotTransfer, so this entry frees nothing itself.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.D (tag, message);
		}

		IntPtr id_d_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The descriptor "(Ljava/lang/String;Ljava/lang/String;)V" picks the two-argument d among
		/// the Java overloads.
		/// </summary>
		public unsafe void D (string tag, string message)
		{
			if (id_d_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_d_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "d", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString makes a local reference for each string. Both are deleted after the call,
			// so repeated logging does not fill the JNI local reference table.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (Handle, id_d_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Handler for the three-argument d; its delegate type carries an extra pointer for the
			// Throwable.
			if (cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_D_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_D_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// The Throwable arrives as a borrowed reference and is found or wrapped as a managed
			// Throwable before the call is forwarded.
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.D (tag, message, throwable);
		}

		IntPtr id_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// Adds the Throwable to d. Only the two strings are created here, so only they are freed
		/// afterwards.
		/// </summary>
		public unsafe void D (string tag, string message, global::Java.Lang.Throwable throwable)
		{
			if (id_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			// JValue takes the Throwable's own handle, which this method does not own, so it is
			// left undeleted.
			__args [2] = new JValue (throwable);
			JNIEnv.CallVoidMethod (Handle, id_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_e_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetE_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Lazy handler for the two-string e, built the same way as the d handlers.
			if (cb_e_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_e_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_E_Ljava_lang_String_Ljava_lang_String_);
			return cb_e_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_E_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			// Forwards e with its tag and message after turning the borrowed string references
			// into managed strings.
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.E (tag, message);
		}

		IntPtr id_e_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Follows the same sequence as D, with its own cached id: look it up once, make two local
		/// strings, call, then delete both.
		/// </summary>
		public unsafe void E (string tag, string message)
		{
			if (id_e_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_e_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "e", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			// The local references are deleted only after CallVoidMethod returns, so Java still
			// holds live arguments during the call.
			JNIEnv.CallVoidMethod (Handle, id_e_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Handler for e with a Throwable; its Action type takes five pointer parameters.
			if (cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_E_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_E_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			// Passes the tag, message and wrapped Throwable to the three-argument E of the managed
			// implementation.
			__this.E (tag, message, throwable);
		}

		IntPtr id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// The descriptor ending in "Ljava/lang/Throwable;)V" selects the three-argument e, and the
		/// stack array has three slots to match.
		/// </summary>
		public unsafe void E (string tag, string message, global::Java.Lang.Throwable throwable)
		{
			if (id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (throwable);
			JNIEnv.CallVoidMethod (Handle, id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_i_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetI_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// A shared static delegate for i, created on the first request and reused afterwards.
			if (cb_i_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_i_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_I_Ljava_lang_String_Ljava_lang_String_);
			return cb_i_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_I_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			// Looks up the managed peer of the Java this and forwards i with its two converted
			// strings.
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.I (tag, message);
		}

		IntPtr id_i_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Each wrapper keeps its own id field, so the two i overloads are resolved separately and
		/// neither lookup serves the other.
		/// </summary>
		public unsafe void I (string tag, string message)
		{
			if (id_i_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_i_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "i", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (Handle, id_i_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_I_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_I_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.I (tag, message, throwable);
		}

		IntPtr id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// The three-argument i follows the same shape: two local strings are made and freed, and
		/// the Throwable is passed by its existing handle.
		/// </summary>
		public unsafe void I (string tag, string message, global::Java.Lang.Throwable throwable)
		{
			if (id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (throwable);
			JNIEnv.CallVoidMethod (Handle, id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_isLoggable_Ljava_lang_String_I;
		static Delegate GetIsLoggable_Ljava_lang_String_IHandler ()
		{
			// Unlike the logging handlers, this one is a Func ending in bool, because Java expects
			// a boolean result back.
			if (cb_isLoggable_Ljava_lang_String_I == null)
				cb_isLoggable_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsLoggable_Ljava_lang_String_I);
			return cb_isLoggable_Ljava_lang_String_I;
		}

		static bool n_IsLoggable_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, int level)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the tag needs converting; the level comes as a plain int, and the answer
			// returns to Java as the result.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return __this.IsLoggable (tag, level);
		}

		IntPtr id_isLoggable_Ljava_lang_String_I;
		/// <summary>
		/// Asks the Java object whether the tag at the given level would be logged; the descriptor
		/// "(Ljava/lang/String;I)Z" ends in Z for a boolean return.
		/// </summary>
		public unsafe bool IsLoggable (string tag, int level)
		{
			if (id_isLoggable_Ljava_lang_String_I == IntPtr.Zero)
				id_isLoggable_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "isLoggable", "(Ljava/lang/String;I)Z");
			IntPtr native_tag = JNIEnv.NewString (tag);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (level);
			// The result is held in __ret, so the tag's local reference can be freed before the
			// method returns.
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_isLoggable_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			return __ret;
		}

		static Delegate cb_log_ILjava_lang_String_Ljava_lang_String_;
		static Delegate GetLog_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			// Handler for log with a leading int priority; the delegate's parameters follow the
			// Java order of int, tag and message.
			if (cb_log_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_log_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Log_ILjava_lang_String_Ljava_lang_String_);
			return cb_log_ILjava_lang_String_Ljava_lang_String_;
		}

		static void n_Log_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_tag, IntPtr native_message)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// The priority passes through as it arrived; only the strings need conversion before
			// the managed Log runs.
			__this.Log (priority, tag, message);
		}

		IntPtr id_log_ILjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The argument order follows the descriptor "(ILjava/lang/String;Ljava/lang/String;)V":
		/// priority first, then tag and message.
		/// </summary>
		public unsafe void Log (int priority, string tag, string message)
		{
			if (id_log_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_log_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "log", "(ILjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (priority);
			__args [1] = new JValue (native_tag);
			__args [2] = new JValue (native_message);
			JNIEnv.CallVoidMethod (Handle, id_log_ILjava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_log_ILjava_lang_String_Ljava_lang_String_Z;
		static Delegate GetLog_ILjava_lang_String_Ljava_lang_String_ZHandler ()
		{
			// Handler for the log overload with a trailing boolean force flag.
			if (cb_log_ILjava_lang_String_Ljava_lang_String_Z == null)
				cb_log_ILjava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr, bool>) n_Log_ILjava_lang_String_Ljava_lang_String_Z);
			return cb_log_ILjava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// force arrives as a bool and is forwarded, with the priority, tag and message, to the
		/// four-argument Log.
		/// </summary>
		static void n_Log_ILjava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_tag, IntPtr native_message, bool force)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Log (priority, tag, message, force);
		}

		IntPtr id_log_ILjava_lang_String_Ljava_lang_String_Z;
		/// <summary>
		/// Four stack slots hold the priority, tag, message and force, and the Z in the descriptor
		/// marks the boolean.
		/// </summary>
		public unsafe void Log (int priority, string tag, string message, bool force)
		{
			if (id_log_ILjava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_log_ILjava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "log", "(ILjava/lang/String;Ljava/lang/String;Z)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (priority);
			__args [1] = new JValue (native_tag);
			__args [2] = new JValue (native_message);
			__args [3] = new JValue (force);
			JNIEnv.CallVoidMethod (Handle, id_log_ILjava_lang_String_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_v_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetV_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Lazily created handler for v with a tag and message.
			if (cb_v_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_v_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_V_Ljava_lang_String_Ljava_lang_String_);
			return cb_v_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_V_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			// Resolves the managed peer for the Java this and forwards v with the two converted
			// strings.
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.V (tag, message);
		}

		IntPtr id_v_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// v follows the two-string pattern: a cached id, two local strings, one void call and two
		/// deletions.
		/// </summary>
		public unsafe void V (string tag, string message)
		{
			if (id_v_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_v_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "v", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (Handle, id_v_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Handler for v with a Throwable, kept in its own static field apart from the
			// two-argument one.
			if (cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_V_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_V_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.V (tag, message, throwable);
		}

		IntPtr id_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// The three-argument v; the Throwable slot holds the wrapper's handle, which stays owned
		/// by its caller.
		/// </summary>
		public unsafe void V (string tag, string message, global::Java.Lang.Throwable throwable)
		{
			if (id_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (throwable);
			JNIEnv.CallVoidMethod (Handle, id_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_w_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetW_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Lazily created delegate for the two-string w.
			if (cb_w_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_w_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_W_Ljava_lang_String_Ljava_lang_String_);
			return cb_w_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_W_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// Forwards w after reading the tag and message from borrowed references.
			__this.W (tag, message);
		}

		IntPtr id_w_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The two-argument w; its id is looked up with "(Ljava/lang/String;Ljava/lang/String;)V"
		/// on the first call only.
		/// </summary>
		public unsafe void W (string tag, string message)
		{
			if (id_w_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_w_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "w", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (Handle, id_w_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Handler for w with a Throwable, built once and shared by all instances.
			if (cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_W_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_W_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			ILogger __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			// Forwards the tag, message and Throwable to the three-argument W.
			__this.W (tag, message, throwable);
		}

		IntPtr id_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// The last of the Throwable overloads; like the others, it frees the two strings it made
		/// and leaves the Throwable's reference alone.
		/// </summary>
		public unsafe void W (string tag, string message, global::Java.Lang.Throwable throwable)
		{
			if (id_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (throwable);
			JNIEnv.CallVoidMethod (Handle, id_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}
}
