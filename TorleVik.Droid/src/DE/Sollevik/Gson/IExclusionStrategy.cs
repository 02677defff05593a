using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='ExclusionStrategy']"
	[Register ("de/sollevik/gson/ExclusionStrategy", "", "DE.Sollevik.Gson.IExclusionStrategyInvoker")]
	public interface IExclusionStrategy : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='ExclusionStrategy']/method[@name='shouldSkipClass' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("shouldSkipClass", "(Ljava/lang/Class;)Z", "GetShouldSkipClass_Ljava_lang_Class_Handler:DE.Sollevik.Gson.IExclusionStrategyInvoker, TorleVik.Droid")]
		bool ShouldSkipClass (Java.Lang.Class p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='ExclusionStrategy']/method[@name='shouldSkipField' and count(parameter)=1 and parameter[1][@type='de.sollevik.gson.FieldAttributes']]"
		[Register ("shouldSkipField", "(Lde/sollevik/gson/FieldAttributes;)Z", "GetShouldSkipField_Lde_sollevik_gson_FieldAttributes_Handler:DE.Sollevik.Gson.IExclusionStrategyInvoker, TorleVik.Droid")]
		bool ShouldSkipField (global::DE.Sollevik.Gson.FieldAttributes p0);
	}
}
