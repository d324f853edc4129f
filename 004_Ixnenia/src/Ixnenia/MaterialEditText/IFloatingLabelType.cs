using System;
using Android.Runtime;

namespace Ixnenia.MaterialEditText
{
	public partial class MaterialEditText
	{
		/// <summary>
		/// The annotation that marks the floating label modes (FloatingLabelNone, FloatingLabelNormal,
		/// FloatingLabelHighlight). It has no members of its own; IFloatingLabelTypeInvoker wraps Java objects of it.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixnenia.materialedittext']/interface[@name='MaterialEditText.FloatingLabelType']"
		[Register ("com/ixnenia/materialedittext/MaterialEditText$FloatingLabelType", "", "Ixnenia.MaterialEditText.MaterialEditText/IFloatingLabelTypeInvoker")]
		public partial interface IFloatingLabelType : global::Java.Lang.Annotation.IAnnotation
		{
		}
	}
}
