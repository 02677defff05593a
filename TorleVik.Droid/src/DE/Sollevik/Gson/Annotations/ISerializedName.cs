using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace DE.Sollevik.Gson.Annotations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='SerializedName']"
	[Register ("de/sollevik/gson/annotations/SerializedName", "", "DE.Sollevik.Gson.Annotations.ISerializedNameInvoker")]
	public interface ISerializedName : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='SerializedName']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:DE.Sollevik.Gson.Annotations.ISerializedNameInvoker, TorleVik.Droid")]
		string Value ();
	}
}
