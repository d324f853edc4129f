namespace Bindings.FabricSdk
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']"
	[Register("io/fabric/sdk/android/Logger", "", "Bindings.FabricSdk.ILoggerInvoker")]
	public interface ILogger : IJavaObject
	{
		/// <summary>
		/// A plain int passed straight through. This interface places no range check on it.
		/// </summary>
		int LogLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='getLogLevel' and count(parameter)=0]"
			[Register("getLogLevel", "()I", "GetGetLogLevelHandler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register("setLogLevel", "(I)V", "GetSetLogLevel_IHandler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("d", "(Ljava/lang/String;Ljava/lang/String;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void D(string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void D(string tag, string message, global::Java.Lang.Throwable throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("e", "(Ljava/lang/String;Ljava/lang/String;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void E(string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void E(string tag, string message, global::Java.Lang.Throwable throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("i", "(Ljava/lang/String;Ljava/lang/String;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void I(string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void I(string tag, string message, global::Java.Lang.Throwable throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='isLoggable' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register("isLoggable", "(Ljava/lang/String;I)Z", "GetIsLoggable_Ljava_lang_String_IHandler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		bool IsLoggable(string tag, int level);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register("log", "(ILjava/lang/String;Ljava/lang/String;)V", "GetLog_ILjava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void Log(int priority, string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='log' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register("log", "(ILjava/lang/String;Ljava/lang/String;Z)V", "GetLog_ILjava_lang_String_Ljava_lang_String_ZHandler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void Log(int priority, string tag, string message, bool force);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='v' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("v", "(Ljava/lang/String;Ljava/lang/String;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void V(string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void V(string tag, string message, global::Java.Lang.Throwable throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='w' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("w", "(Ljava/lang/String;Ljava/lang/String;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void W(string tag, string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='Logger']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Bindings.FabricSdk.ILoggerInvoker, FabricSdk.Platform")]
		void W(string tag, string message, global::Java.Lang.Throwable throwable);

	}
}
