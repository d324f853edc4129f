/*
 * Gives managed code a peer for a Java ContextWrapper subclass and a static Wrap call into it. The
 * Java class handle is found once and cached. Wrap looks up the static method ID on first use,
 * passes the context as the only JNI argument, and wraps the returned Java object as a managed
 * ContextWrapper.
 */
using System;
using Android.Runtime;

namespace Com.Elretia.Iconics.Context {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.context']/class[@name='IconicsContextWrapper']"
	[global::Android.Runtime.Register ("com/elretia/iconics/context/IconicsContextWrapper", DoNotGenerateAcw=true)]
	public partial class IconicsContextWrapper : global::Android.Content.ContextWrapper {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elretia/iconics/context/IconicsContextWrapper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IconicsContextWrapper); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance; transfer says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected IconicsContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_wrap_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elretia.iconics.context']/class[@name='IconicsContextWrapper']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("wrap", "(Landroid/content/Context;)Landroid/content/ContextWrapper;", "")]
		public static unsafe global::Android.Content.ContextWrapper Wrap (global::Android.Content.Context @base)
		{
			// Zero means the method has not been looked up yet; after the first call the stored ID
			// is reused.
			if (id_wrap_Landroid_content_Context_ == IntPtr.Zero)
				id_wrap_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "wrap", "(Landroid/content/Context;)Landroid/content/ContextWrapper;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (@base);
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContextWrapper> (JNIEnv.CallStaticObjectMethod (class_ref, id_wrap_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context peer reachable until the Java call returns, so its Java
				// reference stays valid during the call.
				GC.KeepAlive (@base);
			}
		}
	}
}
