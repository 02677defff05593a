using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace DE.Sollevik.Gson.Annotations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Expose']"
	[Register ("de/sollevik/gson/annotations/Expose", "", "DE.Sollevik.Gson.Annotations.IExposeInvoker")]
	public interface IExpose : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Expose']/method[@name='deserialize' and count(parameter)=0]"
		[Register ("deserialize", "()Z", "GetDeserializeHandler:DE.Sollevik.Gson.Annotations.IExposeInvoker, TorleVik.Droid")]
		bool Deserialize ();

		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.gson.annotations']/interface[@name='Expose']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()Z", "GetSerializeHandler:DE.Sollevik.Gson.Annotations.IExposeInvoker, TorleVik.Droid")]
		bool Serialize ();
	}
}
