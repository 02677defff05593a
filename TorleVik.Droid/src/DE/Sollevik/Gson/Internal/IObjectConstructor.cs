using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace DE.Sollevik.Gson.Internal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson.internal']/interface[@name='ObjectConstructor']"
	[Register ("de/sollevik/gson/internal/ObjectConstructor", "", "DE.Sollevik.Gson.Internal.IObjectConstructorInvoker")]
	[JavaTypeParameters (new string [] { "T" })]
	public interface IObjectConstructor : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.internal']/interface[@name='ObjectConstructor']/method[@name='construct' and count(parameter)=0]"
		[Register ("construct", "()Ljava/lang/Object;", "GetConstructHandler:DE.Sollevik.Gson.Internal.IObjectConstructorInvoker, TorleVik.Droid")]
		global::Java.Lang.Object Construct ();
	}
}
