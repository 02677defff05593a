using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;
using Java.Lang;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonDeserializationContext']"
	[Register ("de/sollevik/gson/JsonDeserializationContext", "", "DE.Sollevik.Gson.IJsonDeserializationContextInvoker")]
	public interface IJsonDeserializationContext : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonDeserializationContext']/method[@name='deserialize' and count(parameter)=2 and parameter[1][@type='de.sollevik.gson.JsonElement'] and parameter[2][@type='java.lang.reflect.Type']]"
		[Register ("deserialize", "(Lde/sollevik/gson/JsonElement;Ljava/lang/reflect/Type;)Ljava/lang/Object;", "GetDeserialize_Lde_sollevik_gson_JsonElement_Ljava_lang_reflect_Type_Handler:DE.Sollevik.Gson.IJsonDeserializationContextInvoker, TorleVik.Droid")]
		[JavaTypeParameters (new string [] { "T" })]
		Java.Lang.Object Deserialize (global::DE.Sollevik.Gson.JsonElement p0, Java.Lang.Reflect.IType p1);
	}
}
