using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='FieldNamingStrategy']"
	[Register ("de/sollevik/gson/FieldNamingStrategy", "", "DE.Sollevik.Gson.IFieldNamingStrategyInvoker")]
	public interface IFieldNamingStrategy : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='FieldNamingStrategy']/method[@name='translateName' and count(parameter)=1 and parameter[1][@type='java.lang.reflect.Field']]"
		[Register ("translateName", "(Ljava/lang/reflect/Field;)Ljava/lang/String;", "GetTranslateName_Ljava_lang_reflect_Field_Handler:DE.Sollevik.Gson.IFieldNamingStrategyInvoker, TorleVik.Droid")]
		string TranslateName (Java.Lang.Reflect.Field p0);
	}
}
