namespace Bindings.FabricSdk {
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='InitializationCallback']"
	[Android.Runtime.Register ("io/fabric/sdk/android/InitializationCallback", "", "Bindings.FabricSdk.IInitializationCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IInitializationCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='InitializationCallback']/method[@name='failure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register("failure", "(Ljava/lang/Exception;)V", "GetFailure_Ljava_lang_Exception_Handler:Bindings.FabricSdk.IInitializationCallbackInvoker, FabricSdk.Platform")]
		void Failure(global::Java.Lang.Exception exception);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='InitializationCallback']/method[@name='success' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register("success", "(Ljava/lang/Object;)V", "GetSuccess_Ljava_lang_Object_Handler:Bindings.FabricSdk.IInitializationCallbackInvoker, FabricSdk.Platform")]
		void Success(global::Java.Lang.Object t);

	}
}
