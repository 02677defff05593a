/*
 * Binds the Java KtorResponse interface to C#, exposing only its error as a read-only property
 * that is dispatched through IKtorResponseInvoker.
 */
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base
{
    [Register ("net/evletro/common/http/base/KtorResponse", "", "Net.Evletro.Common.Http.Base.IKtorResponseInvoker")]
    public interface IKtorResponse : IJavaObject
    {

        ResponseError Error {
            [Register ("getError", "()Lnet/evletro/common/http/base/ResponseError;", "GetGetErrorHandler:Net.Evletro.Common.Http.Base.IKtorResponseInvoker, Evletro.Common.Binding")]
            get;
        }
    }
}
