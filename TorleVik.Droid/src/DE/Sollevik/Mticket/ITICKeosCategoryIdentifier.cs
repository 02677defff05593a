/*
 * Binds a Java interface as a managed interface with two read-only string properties, each mapped
 * to a Java getter. The Register attribute names the invoker class that is used to call Java
 * implementations of the interface.
 */
using System;

using Android.Runtime;


namespace DE.Sollevik.Mticket
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TICKeosCategoryIdentifier']"
	[Register ("de/sollevik/mticket/TICKeosCategoryIdentifier", "", "DE.Sollevik.Mticket.ITICKeosCategoryIdentifierInvoker")]
	public interface ITICKeosCategoryIdentifier : IJavaObject
	{
		/// <summary>
		/// Read-only here because only the Java getter is bound, so implementations supply no
		/// setter.
		/// </summary>
		string Identifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TICKeosCategoryIdentifier']/method[@name='getIdentifier' and count(parameter)=0]"
			[Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler:DE.Sollevik.Mticket.ITICKeosCategoryIdentifierInvoker, TorleVik.Droid")]
			get;
		}

		/// <summary>
		/// A string returned by the Java getter, not a System.Type.
		/// </summary>
		string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TICKeosCategoryIdentifier']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler:DE.Sollevik.Mticket.ITICKeosCategoryIdentifierInvoker, TorleVik.Droid")]
			get;
		}
	}
}
