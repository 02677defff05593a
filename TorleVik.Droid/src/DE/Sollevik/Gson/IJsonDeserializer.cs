using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;
using Java.Lang;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonDeserializer']"
	[Register ("de/sollevik/gson/JsonDeserializer", "", "DE.Sollevik.Gson.IJsonDeserializerInvoker")]
	[JavaTypeParameters (new string [] { "T" })]
	public interface IJsonDeserializer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonDeserializer']/method[@name='deserialize' and count(parameter)=3 and parameter[1][@type='de.sollevik.gson.JsonElement'] and parameter[2][@type='java.lang.reflect.Type'] and parameter[3][@type='de.sollevik.gson.JsonDeserializationContext']]"
		[Register ("deserialize", "(Lde/sollevik/gson/JsonElement;Ljava/lang/reflect/Type;Lde/sollevik/gson/JsonDeserializationContext;)Ljava/lang/Object;", "GetDeserialize_Lde_sollevik_gson_JsonElement_Ljava_lang_reflect_Type_Lde_sollevik_gson_JsonDeserializationContext_Handler:DE.Sollevik.Gson.IJsonDeserializerInvoker, TorleVik.Droid")]
		Java.Lang.Object Deserialize (global::DE.Sollevik.Gson.JsonElement p0, Java.Lang.Reflect.IType p1, global::DE.Sollevik.Gson.IJsonDeserializationContext p2);
	}
}
