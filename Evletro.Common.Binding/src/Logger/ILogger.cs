/*
 * Managed view of the Java logger type, which declares no members here.
 */
using Android.Runtime;

namespace Net.Evletro.Common.Logger {

	[global::Android.Runtime.Register ("net/evletro/common/logger/Logger", "", "Net.Evletro.Common.Logger.ILoggerInvoker")]
	public interface ILogger : global::Android.Runtime.IJavaObject {
	}
}
