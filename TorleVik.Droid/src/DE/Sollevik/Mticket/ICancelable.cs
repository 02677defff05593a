using Android.Runtime;


namespace DE.Sollevik.Mticket
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='Cancelable']"
	[Register ("de/sollevik/mticket/Cancelable", "", "DE.Sollevik.Mticket.ICancelableInvoker")]
	public interface ICancelable : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='Cancelable']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:DE.Sollevik.Mticket.ICancelableInvoker, TorleVik.Droid")]
		void Cancel ();

		/// <summary>
		/// Read-only here, so the cancelled state can change only through Cancel or the Java object
		/// itself.
		/// </summary>
		bool IsCancelled {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='Cancelable']/method[@name='isCancelled' and count(parameter)=0]"
			[Register ("isCancelled", "()Z", "GetIsCancelledHandler:DE.Sollevik.Mticket.ICancelableInvoker, TorleVik.Droid")]
			get;
		}
	}
}
