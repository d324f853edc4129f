/*
 * Declares the managed form of a Java interface that reports device identifiers; calls to Java
 * objects go through IDeviceIdentifierProviderInvoker.
 */
namespace Bindings.FabricSdk.Services.Common
{
	using System.Collections.Generic;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android.services.common']/interface[@name='DeviceIdentifierProvider']"
	[Register("io/fabric/sdk/android/services/common/DeviceIdentifierProvider", "", "Bindings.FabricSdk.Services.Common.IDeviceIdentifierProviderInvoker")]
	public interface IDeviceIdentifierProvider : IJavaObject
	{
		/// <summary>
		/// Java returns a java.util.Map, surfaced as an IDictionary from
		/// IdManager.DeviceIdentifierType to a string; there is no setter, so the map cannot be
		/// replaced through this property.
		/// </summary>
		global::System.Collections.Generic.IDictionary<IdManager.DeviceIdentifierType, string> DeviceIdentifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android.services.common']/interface[@name='DeviceIdentifierProvider']/method[@name='getDeviceIdentifiers' and count(parameter)=0]"
			[Register("getDeviceIdentifiers", "()Ljava/util/Map;", "GetGetDeviceIdentifiersHandler:Bindings.FabricSdk.Services.Common.IDeviceIdentifierProviderInvoker, FabricSdk.Platform")]
			get;
		}

	}
}
