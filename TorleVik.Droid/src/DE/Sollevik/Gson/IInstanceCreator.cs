using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;
using Java.Lang;

namespace DE.Sollevik.Gson
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='InstanceCreator']"
	[Register ("de/sollevik/gson/InstanceCreator", "", "DE.Sollevik.Gson.IInstanceCreatorInvoker")]
	[JavaTypeParameters (new string [] { "T" })]
	public interface IInstanceCreator : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson']/interface[@name='InstanceCreator']/method[@name='createInstance' and count(parameter)=1 and parameter[1][@type='java.lang.reflect.Type']]"
		[Register ("createInstance", "(Ljava/lang/reflect/Type;)Ljava/lang/Object;", "GetCreateInstance_Ljava_lang_reflect_Type_Handler:DE.Sollevik.Gson.IInstanceCreatorInvoker, TorleVik.Droid")]
		Java.Lang.Object CreateInstance (Java.Lang.Reflect.IType p0);
	}
}
