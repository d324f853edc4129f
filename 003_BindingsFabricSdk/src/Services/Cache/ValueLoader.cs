namespace Bindings.FabricSdk.Services.Cache
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.cache']/interface[@name='ValueLoader']"
	[Register("io/fabric/sdk/android/services/cache/ValueLoader", "", "Bindings.FabricSdk.Services.Cache.IValueLoaderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IValueLoader : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.cache']/interface[@name='ValueLoader']/method[@name='load' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("load", "(Landroid/content/Context;)Ljava/lang/Object;", "GetLoad_Landroid_content_Context_Handler:Bindings.FabricSdk.Services.Cache.IValueLoaderInvoker, FabricSdk.Platform")]
		global::Java.Lang.Object Load(global::Android.Content.Context context);

	}
}
