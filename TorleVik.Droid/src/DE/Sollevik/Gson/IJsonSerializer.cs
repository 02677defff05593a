using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonSerializer']"
	[Register ("de/sollevik/gson/JsonSerializer", "", "DE.Sollevik.Gson.IJsonSerializerInvoker")]
	[JavaTypeParameters (new string [] { "T" })]
	public interface IJsonSerializer : IJavaObject, System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='JsonSerializer']/method[@name='serialize' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.reflect.Type'] and parameter[3][@type='de.sollevik.gson.JsonSerializationContext']]"
		[Register ("serialize", "(Ljava/lang/Object;Ljava/lang/reflect/Type;Lde/sollevik/gson/JsonSerializationContext;)Lde/sollevik/gson/JsonElement;", "GetSerialize_Ljava_lang_Object_Ljava_lang_reflect_Type_Lde_sollevik_gson_JsonSerializationContext_Handler:DE.Sollevik.Gson.IJsonSerializerInvoker, TorleVik.Droid")]
		JsonElement Serialize (global::Java.Lang.Object p0, global::Java.Lang.Reflect.IType p1, IJsonSerializationContext p2);
	}
}
