/*
 * Binds a second Java typeface class and its nested Icon enum, in the same way as the FontAwesome
 * binding. The single icon property looks up its static field ID once. On each access it reads the
 * enum constant and wraps it as a managed Icon.
 */
using System;
using Android.Runtime;

namespace Elretia.Typeface {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.typeface']/class[@name='GoogleMaterial']"
	[global::Android.Runtime.Register ("com/elretia/typeface/GoogleMaterial", DoNotGenerateAcw=true)]
	public partial class GoogleMaterial : global::Java.Lang.Object, global::Elretia.Iconics.Typeface.ITypeface {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class lookup is cached in java_class_handle after the first call.
				return JNIEnv.FindClass ("com/elretia/typeface/GoogleMaterial", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleMaterial); }
		}

		protected GoogleMaterial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The font's icons, a Java enum: each constant is one shared Java object, read from its static field,
		/// so every read returns the same peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/elretia/typeface/GoogleMaterial$Icon", DoNotGenerateAcw=true)]
		public sealed partial class Icon : global::Java.Lang.Enum, global::Elretia.Iconics.Typeface.IIcon {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// JNI name of the nested Java Icon class, with $ between the outer and nested
					// class names.
					return JNIEnv.FindClass ("com/elretia/typeface/GoogleMaterial$Icon", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleMaterial.Icon); }
			}

			/// <summary>
			/// Internal constructor: peers come from the runtime wrapping the Java enum constant.
			/// </summary>
			internal Icon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr gmd_navigate_next_jfieldId;
			[Register ("gmd_navigate_next")]
			public static GoogleMaterial.Icon GmdNavigateNext {
				get {
					// The field ID is zero until the first read; after that the cached ID is
					// reused.
					if (gmd_navigate_next_jfieldId == IntPtr.Zero)
						gmd_navigate_next_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "gmd_navigate_next", "Lcom/elretia/typeface/GoogleMaterial$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, gmd_navigate_next_jfieldId);
					// The local reference from the field read goes to GetObject, which takes
					// ownership of it and releases it.
					return global::Java.Lang.Object.GetObject<GoogleMaterial.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
