/*
 * Exposes the Java IconicsCompatButton, a subclass of AppCompatButton, to C#. Its constructor
 * wraps an existing Java object by handle. The class lookup is cached in java_class_handle on
 * first use of class_ref.
 */
using System;
using Android.Runtime;
using Android.Util;

namespace Elretia.Iconics.View
{
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.view']/class[@name='IconicsCompatButton']"
	[global::Android.Runtime.Register ("com/elretia/iconics/view/IconicsCompatButton", DoNotGenerateAcw=true)]
	public class IconicsCompatButton : global::Android.Support.V7.Widget.AppCompatButton
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;

		protected IconicsCompatButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/view/IconicsCompatButton", ref java_class_handle); }
		}

		/// <summary>
		/// Inherited AppCompatButton members use this class to choose between virtual and
		/// non-virtual calls on managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IconicsCompatButton); }
		}
	}

}
