using Android.Runtime;
using Java.Interop;

namespace DE.Sollevik.Gson.Annotations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Since']"
	[Register ("de/sollevik/gson/annotations/Since", "", "DE.Sollevik.Gson.Annotations.ISinceInvoker")]
	public interface ISince : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Since']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()D", "GetValueHandler:DE.Sollevik.Gson.Annotations.ISinceInvoker, TorleVik.Droid")]
		double Value ();
	}
}
