using System;
using Android.Runtime;

namespace Elretia.Iconics.Typeface
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elretia.iconics.typeface']/interface[@name='ITypeface']"
	[Register ("com/elretia/iconics/typeface/ITypeface", DoNotGenerateAcw=true)]
	public partial interface ITypeface : IJavaObject
	{
	}
}
