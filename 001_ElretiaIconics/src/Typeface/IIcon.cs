using System;
using Android.Runtime;

namespace Elretia.Iconics.Typeface
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elretia.iconics.typeface']/interface[@name='IIcon']"
	[Register ("com/elretia/iconics/typeface/IIcon", DoNotGenerateAcw=true)]
	public partial interface IIcon : IJavaObject
	{
	}
}
