using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace DE.Sollevik.Gson.Annotations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Until']"
	[Register ("de/sollevik/gson/annotations/Until", "", "DE.Sollevik.Gson.Annotations.IUntilInvoker")]
	public interface IUntil : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Until']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()D", "GetValueHandler:DE.Sollevik.Gson.Annotations.IUntilInvoker, TorleVik.Droid")]
		double Value ();
	}
}
