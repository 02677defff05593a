using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='TypeAdapterFactory']"
	[Register ("de/sollevik/gson/TypeAdapterFactory", "", "DE.Sollevik.Gson.ITypeAdapterFactoryInvoker")]
	public interface ITypeAdapterFactory : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='TypeAdapterFactory']/method[@name='create' and count(parameter)=2 and parameter[1][@type='de.sollevik.gson.Gson'] and parameter[2][@type='de.sollevik.gson.reflect.TypeToken']]"
		[Register ("create", "(Lde/sollevik/gson/Gson;Lde/sollevik/gson/reflect/TypeToken;)Lde/sollevik/gson/TypeAdapter;", "GetCreate_Lde_sollevik_gson_Gson_Lde_sollevik_gson_reflect_TypeToken_Handler:DE.Sollevik.Gson.ITypeAdapterFactoryInvoker, TorleVik.Droid")]
		[JavaTypeParameters (new string [] { "T" })]
		global::DE.Sollevik.Gson.TypeAdapter Create (global::DE.Sollevik.Gson.Gson p0, global::DE.Sollevik.Gson.Reflect.TypeToken p1);
	}
}
