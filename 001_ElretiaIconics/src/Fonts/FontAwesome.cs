/*
 * Binds a Java typeface class and its nested Icon enum, so managed code can hand icons to the
 * builders as IIcon values. Each icon property looks up its static field ID on first read and
 * caches it in its own field. It then reads the enum constant and wraps it as a managed Icon.
 * Class handles are found lazily and cached per type. ThresholdClass and ThresholdType let the
 * binding base class tell a direct instance from a managed subclass.
 */
using System;
using Android.Runtime;

namespace Elretia.Typeface {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.typeface']/class[@name='FontAwesome']"
	[global::Android.Runtime.Register ("com/elretia/typeface/FontAwesome", DoNotGenerateAcw=true)]
	public partial class FontAwesome : global::Java.Lang.Object, global::Elretia.Iconics.Typeface.ITypeface {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle after that.
				return JNIEnv.FindClass ("com/elretia/typeface/FontAwesome", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FontAwesome); }
		}

		/// <summary>
		/// The runtime calls this when a Java FontAwesome object reaches managed code, wrapping the
		/// existing reference instead of creating a Java object.
		/// </summary>
		protected FontAwesome (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The font's icons, a Java enum: each constant is one shared Java object, read from its static field,
		/// so every read returns the same peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/elretia/typeface/FontAwesome$Icon", DoNotGenerateAcw=true)]
		public sealed partial class Icon : global::Java.Lang.Enum, global::Elretia.Iconics.Typeface.IIcon {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ separates the outer class from the nested one in the JNI name of the
					// Java Icon class.
					return JNIEnv.FindClass ("com/elretia/typeface/FontAwesome$Icon", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FontAwesome.Icon); }
			}

			/// <summary>
			/// Being internal, this constructor cannot be called from outside this assembly; Icon
			/// peers come from wrapping the enum's static fields.
			/// </summary>
			internal Icon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID for the faw_cc_amex constant; it stays zero until FawCcAmex is first read.
			/// </summary>
			static IntPtr faw_cc_amex_jfieldId;
			[Register ("faw_cc_amex")]
			public static FontAwesome.Icon FawCcAmex {
				get {
					// The lookup descriptor names the field's type, the nested Icon class, and
					// must match the Java declaration for JNI to find the field.
					if (faw_cc_amex_jfieldId == IntPtr.Zero)
						faw_cc_amex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_cc_amex", "Lcom/elretia/typeface/FontAwesome$Icon;");
					// GetStaticObjectField returns a new local reference to the enum constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_cc_amex_jfieldId);
					// TransferLocalRef hands that local reference to GetObject, which releases it
					// after finding or creating the peer.
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The remaining icons repeat the FawCcAmex pattern, each with its own cached field ID
			/// and its own Java field name.
			/// </summary>
			static IntPtr faw_cc_mastercard_jfieldId;
			[Register ("faw_cc_mastercard")]
			public static FontAwesome.Icon FawCcMastercard {
				get {
					if (faw_cc_mastercard_jfieldId == IntPtr.Zero)
						faw_cc_mastercard_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_cc_mastercard", "Lcom/elretia/typeface/FontAwesome$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_cc_mastercard_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr faw_cc_visa_jfieldId;
			[Register ("faw_cc_visa")]
			public static FontAwesome.Icon FawCcVisa {
				get {
					if (faw_cc_visa_jfieldId == IntPtr.Zero)
						faw_cc_visa_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_cc_visa", "Lcom/elretia/typeface/FontAwesome$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_cc_visa_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr faw_credit_card_jfieldId;
			[Register ("faw_credit_card")]
			public static FontAwesome.Icon FawCreditCard {
				get {
					if (faw_credit_card_jfieldId == IntPtr.Zero)
						faw_credit_card_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_credit_card", "Lcom/elretia/typeface/FontAwesome$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_credit_card_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr faw_credit_card_alt_jfieldId;
			[Register ("faw_credit_card_alt")]
			public static FontAwesome.Icon FawCreditCardAlt {
				get {
					if (faw_credit_card_alt_jfieldId == IntPtr.Zero)
						faw_credit_card_alt_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_credit_card_alt", "Lcom/elretia/typeface/FontAwesome$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_credit_card_alt_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr faw_download_jfieldId;
			[Register ("faw_download")]
			public static FontAwesome.Icon FawDownload {
				get {
					if (faw_download_jfieldId == IntPtr.Zero)
						faw_download_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_download", "Lcom/elretia/typeface/FontAwesome$Icon;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_download_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr faw_home_jfieldId;
			[Register ("faw_home")]
			public static FontAwesome.Icon FawHome {
				get {
					if (faw_home_jfieldId == IntPtr.Zero)
						faw_home_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "faw_home", "Lcom/elretia/typeface/FontAwesome$Icon;");
					// The field is read again on every access; only the field ID is cached, not
					// the wrapped result.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, faw_home_jfieldId);
					return global::Java.Lang.Object.GetObject<FontAwesome.Icon> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
