/*
 * Exposes the Java IconicsButton, a subclass of Button, to C#. Its only constructor wraps an
 * existing Java object by handle, and the Threshold overrides let base Button members use this
 * class for dispatch.
 */
using System;
using Android.Runtime;
using Android.Util;

using Elretia.Iconics;
using Elretia.Iconics.Typeface;
using Elretia.Iconics.Utils;

namespace Elretia.Iconics.View
{
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elretia.iconics.view']/class[@name='IconicsButton']"
	[global::Android.Runtime.Register ("com/elretia/iconics/view/IconicsButton", DoNotGenerateAcw=true)]
	public class IconicsButton : global::Android.Widget.Button
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Used when a Java IconicsButton reaches managed code. transfer says whether this wrapper
		/// owns the JNI reference.
		/// </summary>
		protected IconicsButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elretia/iconics/view/IconicsButton", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IconicsButton); }
		}
	}

}
