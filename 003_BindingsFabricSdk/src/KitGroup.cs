/*
 * Declares the managed form of a Java interface with one getter that returns the kits of a group;
 * calls to Java objects go through IKitGroupInvoker, which the Register attribute names.
 */
namespace Bindings.FabricSdk
{
	using System.Collections.Generic;
	using Android.Runtime;

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='KitGroup']"
	[Register("io/fabric/sdk/android/KitGroup", "", "Bindings.FabricSdk.IKitGroupInvoker")]
	public interface IKitGroup : IJavaObject
	{
		/// <summary>
		/// Java's getKits returns a java.util.Collection, which this binding exposes as an
		/// ICollection of Kit.
		/// </summary>
		global::System.Collections.Generic.ICollection<Kit> Kits {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.fabric.sdk.android']/interface[@name='KitGroup']/method[@name='getKits' and count(parameter)=0]"
			[Register("getKits", "()Ljava/util/Collection;", "GetGetKitsHandler:Bindings.FabricSdk.IKitGroupInvoker, FabricSdk.Platform")]
			get;
		}

	}
}
