using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonSerializationContext']"
	[Register ("de/sollevik/gson/JsonSerializationContext", "", "DE.Sollevik.Gson.IJsonSerializationContextInvoker")]
	public interface IJsonSerializationContext : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonSerializationContext']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("serialize", "(Ljava/lang/Object;)Lde/sollevik/gson/JsonElement;", "GetSerialize_Ljava_lang_Object_Handler:DE.Sollevik.Gson.IJsonSerializationContextInvoker, TorleVik.Droid")]
		global::DE.Sollevik.Gson.JsonElement Serialize (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonSerializationContext']/method[@name='serialize' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.reflect.Type']]"
		[Register ("serialize", "(Ljava/lang/Object;Ljava/lang/reflect/Type;)Lde/sollevik/gson/JsonElement;", "GetSerialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Handler:DE.Sollevik.Gson.IJsonSerializationContextInvoker, TorleVik.Droid")]
		global::DE.Sollevik.Gson.JsonElement Serialize (Java.Lang.Object p0, Java.Lang.Reflect.IType p1);
	}
}
