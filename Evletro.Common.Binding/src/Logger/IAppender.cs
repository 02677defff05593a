using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Logger
{
    /// <summary>
    /// Each level binds to the same-named Java method taking java.lang.Object, so any Java object
    /// can be logged. Handler names are looked up by string in IAppenderInvoker inside
    /// Evletro.Common.Binding, so renaming either one breaks the binding.
    /// </summary>
    [global::Android.Runtime.Register ("net/evletro/common/logger/Appender", "", "Net.Evletro.Common.Logger.IAppenderInvoker")]
    public interface IAppender : global::Android.Runtime.IJavaObject {
        [Register ("debug", "(Ljava/lang/Object;)V", "GetDebug_Ljava_lang_Object_Handler:Net.Evletro.Common.Logger.IAppenderInvoker, Evletro.Common.Binding")]
        void Debug (global::Java.Lang.Object message);
        [Register ("error", "(Ljava/lang/Object;)V", "GetError_Ljava_lang_Object_Handler:Net.Evletro.Common.Logger.IAppenderInvoker, Evletro.Common.Binding")]
        void Error (global::Java.Lang.Object message);

        [Register ("info", "(Ljava/lang/Object;)V", "GetInfo_Ljava_lang_Object_Handler:Net.Evletro.Common.Logger.IAppenderInvoker, Evletro.Common.Binding")]
        void Info (global::Java.Lang.Object message);

        [Register ("trace", "(Ljava/lang/Object;)V", "GetTrace_Ljava_lang_Object_Handler:Net.Evletro.Common.Logger.IAppenderInvoker, Evletro.Common.Binding")]
        void Trace (global::Java.Lang.Object message);
        [Register ("warn", "(Ljava/lang/Object;)V", "GetWarn_Ljava_lang_Object_Handler:Net.Evletro.Common.Logger.IAppenderInvoker, Evletro.Common.Binding")]
        void Warn (global::Java.Lang.Object message);
    }
}
