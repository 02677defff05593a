// Stands in for the Java side of the ticketing SDK: the listener interfaces of de.sollevik.mticket
// and the library class that takes the app's purchase and product-sync listeners (not bound in TorleVik.Droid)
// and reports to them. On a phone the reports follow the SDK's shop and product server; here the host
// plays their part through the report* methods, so no purchase finishes unless its own call says so.
namespace jvm.de.sollevik.mticket
{
    public interface TickeosLibraryPurchaseEventListener
    {
        void onPurchaseFinished(bool p0, bool p1);

        void onPurchaseInterrupted();
    }

    public interface TickeosLibraryProductSyncEventListener
    {
        void onProductSyncFailed(int p0);

        void onProductSyncFinished();
    }

    public static class TickeosLibrary
    {
        static TickeosLibraryPurchaseEventListener purchaseListener;
        static TickeosLibraryProductSyncEventListener productSyncListener;

        public static void setPurchaseEventListener(TickeosLibraryPurchaseEventListener listener) => purchaseListener = listener;

        public static void setProductSyncEventListener(TickeosLibraryProductSyncEventListener listener) => productSyncListener = listener;

        public static void reportPurchaseFinished(bool p0, bool p1) => purchaseListener?.onPurchaseFinished(p0, p1);

        public static void reportPurchaseInterrupted() => purchaseListener?.onPurchaseInterrupted();

        public static void reportProductSyncFinished() => productSyncListener?.onProductSyncFinished();

        public static void reportProductSyncFailed(int code) => productSyncListener?.onProductSyncFailed(code);
    }
}
