/*
 * Adapts a callback-driven native push controller to the Task-based IController interface. Each
 * operation creates a TaskCompletionSource, passes the native method a small Java-visible handler
 * wrapping a lambda, and returns the task. When the native side invokes the handler, the lambda
 * either faults the task with an ErrorException or completes it. Read-only properties forward
 * straight to the wrapped controller. Query methods cast the native list result and map each
 * element with ToXF, while mutating methods convert their arguments with ToNative before the call.
 */
using Android.Runtime;
using System;
using System.Threading.Tasks;
using Net.Evletro.Push;
using Net.Evletro.Push.Data;
using Java.Lang;
using Java.Util;
using Com.Evletro.Push;
using Net.Evletro.Common.Error;
using Kotlin.Jvm.Functions;
using Object = Java.Lang.Object;
using Android.Content;
using System.Linq;

namespace Com.Evletro.Push.Droid
{
    /// <summary>
    /// Holds no state besides the wrapped controller, so every query is answered by the native side
    /// rather than by anything cached here.
    /// </summary>
    public class Controller : IController
    {
        /// <summary>
        /// Every member delegates to this instance, and it is never reassigned after construction.
        /// </summary>
        readonly CallbackController _controller;

        /// <summary>
        /// The controller is stored as given without a null check, so a null value fails only at
        /// the first member access.
        /// </summary>
        public Controller(CallbackController controller)
        {
            _controller = controller;
        }

        public string BaseUrl => _controller.Baseurl;

        public string Channel => _controller.Channel;

        /// <summary>
        /// Converted with ToXF on each read, and the null-conditional yields null when the native
        /// controller has no profile.
        /// </summary>
        public Profile? Profile => _controller.Profile?.ToXF();

        public string LogFilePath => _controller.LogFilePath;

        /// <summary>
        /// The returned task finishes only when the native side invokes the handler, which can
        /// happen after this method has returned.
        /// </summary>
        public Task<ConnectionOrTrip[]> GetSubscribedConnections()
        {
            // Created without TaskCreationOptions.RunContinuationsAsynchronously, so awaiting code
            // may continue synchronously on whichever thread runs the native callback. A source
            // completes once, so the handler must be invoked at most once; a second SetResult or
            // SetException throws InvalidOperationException.
            var tcs = new TaskCompletionSource<ConnectionOrTrip[]>();
            _controller.GetSubscribedConnections(new Function2Handler((nativeError, result) =>
            {
                // The first handler argument is the error slot. A null argument short-circuits to
                // a null error and selects the success branch.
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    // The converted error is wrapped so that awaiting callers observe it as a
                    // thrown exception.
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    // The cast and element conversion can throw inside the callback. Catching here
                    // moves that failure into the task instead of letting it escape into the
                    // native caller.
                    try
                    {
                        // A null result leaves list null, and the null-conditional chain then
                        // completes the task with a null array rather than an empty one. For
                        // example, a null error and a null result yield a successful task whose
                        // value is null.
                        var list = result?.JavaCast<ArrayList>();
                        // Each element is read as NotificationConnectionOrTrip and converted
                        // individually with ToXF.
                        var arr = list?.ToEnumerable<NotificationConnectionOrTrip>()
                                       .Select(conn => conn.ToXF())
                                       .ToArray();
                        tcs.SetResult(arr);
                    }
                    catch (System.Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                }
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Follows the same pattern as GetSubscribedConnections, but reads the list elements as
        /// NotificationLine.
        /// </summary>
        public Task<Line[]> GetSubscribedLines()
        {
            var tcs = new TaskCompletionSource<Line[]>();
            _controller.GetSubscribedLines(new Function2Handler((nativeError, result) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    try
                    {
                        var list = result?.JavaCast<ArrayList>();
                        var arr = list?.ToEnumerable<NotificationLine>()
                                       .Select(line => line.ToXF())
                                       .ToArray();
                        tcs.SetResult(arr);
                    }
                    catch (System.Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                }
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Follows the same pattern as GetSubscribedConnections, but reads the list elements as
        /// NotificationStop.
        /// </summary>
        public Task<Stop[]> GetSubscribedStops()
        {
            var tcs = new TaskCompletionSource<Stop[]>();
            _controller.GetSubscribedStops(new Function2Handler((nativeError, result) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    try
                    {
                        var list = result?.JavaCast<ArrayList>();
                        var arr = list?.ToEnumerable<NotificationStop>()
                                       .Select(stop => stop.ToXF())
                                       .ToArray();
                        tcs.SetResult(arr);
                    }
                    catch (System.Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                }
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Uses the same element type and conversion as GetSubscribedConnections; only the native
        /// method being queried differs.
        /// </summary>
        public Task<ConnectionOrTrip[]> GetSubscribedTrips()
        {
            var tcs = new TaskCompletionSource<ConnectionOrTrip[]>();
            _controller.GetSubscribedTrips(new Function2Handler((nativeError, result) =>
             {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    try
                    {
                        var list = result?.JavaCast<ArrayList>();
                        var arr = list?.ToEnumerable<NotificationConnectionOrTrip>()
                                       .Select(conn => conn.ToXF())
                                       .ToArray();
                        tcs.SetResult(arr);
                    }
                    catch (System.Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                }
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Completes with no value, and success is signaled only by the handler receiving a null
        /// error.
        /// </summary>
        public Task Register(string token)
        {
            // The result type is object and is always set to null, so the returned Task carries
            // only completion or failure.
            var tcs = new TaskCompletionSource<object>();

            _controller.Register(token, new Function1Handler((nativeError) =>
            {
                // The single handler argument is the error, and a null value means the call
                // succeeded.
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Uses the same completion pattern as Register; only the native method being called
        /// differs.
        /// </summary>
        public Task UpdateToken(string token)
        {
            var tcs = new TaskCompletionSource<object>();

            _controller.UpdateToken(token, new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// The flag is passed through unchanged, and the task settles when the native side reports
        /// back.
        /// </summary>
        public Task SetPushActive(bool isActive)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SetPushActive(isActive, new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// The argument is converted with ToNative before the native call starts.
        /// </summary>
        public Task SubscribeConnection(ConnectionOrTrip connection)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SubscribeConnection(connection.ToNative(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        public Task SubscribeLine(Line line)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SubscribeLine(line.ToNative(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Select throws ArgumentNullException for a null array before any native call, so the
        /// method throws instead of returning a faulted task. An empty array passes an empty list.
        /// </summary>
        public Task SubscribeLines(Line[] lines)
        {
            var tcs = new TaskCompletionSource<object>();
            // Each line is converted separately and the results are gathered into a List. For
            // example, three lines yield a three-element list.
            _controller.SubscribeLines(lines.Select(l => l.ToNative()).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        public Task SubscribeStop(Stop stop)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SubscribeStop(stop.ToNative(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Uses the same conversion and null behavior as SubscribeLines, with each stop mapped
        /// through ToNative.
        /// </summary>
        public Task SubscribeStops(Stop[] stops)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SubscribeStops(stops.Select(s => s.ToNative()).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Mirrors SubscribeConnection but calls the native trip subscription instead.
        /// </summary>
        public Task SubscribeTrip(ConnectionOrTrip connection)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.SubscribeTrip(connection.ToNative(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Each long is boxed into a Java.Lang.Long so the list holds Java objects. For example,
        /// ids {4, 9} become a two-element list of Long.
        /// </summary>
        public Task UnsubscribeConnections(long[] ids)
        {
            var tcs = new TaskCompletionSource<object>();
            // A null ids array throws ArgumentNullException from Select synchronously, before any
            // task exists.
            _controller.UnsubscribeConnections(ids.Select(s => new Long(s)).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Uses the same boxing and completion pattern as UnsubscribeConnections.
        /// </summary>
        public Task UnsubscribeLines(long[] ids)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.UnsubscribeLines(ids.Select(s => new Long(s)).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Uses the same boxing and completion pattern as UnsubscribeConnections.
        /// </summary>
        public Task UnsubscribeStops(long[] ids)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.UnsubscribeStops(ids.Select(s => new Long(s)).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Uses the same boxing and completion pattern as UnsubscribeConnections.
        /// </summary>
        public Task UnsubscribeTrips(long[] ids)
        {
            var tcs = new TaskCompletionSource<object>();
            _controller.UnsubscribeTrips(ids.Select(s => new Long(s)).ToList(), new Function1Handler((nativeError) =>
            {
                var error = nativeError?.JavaCast<EvletroError>()?.ToXF();
                if (error != null)
                {
                    tcs.SetException(new ErrorException(error));
                }
                else
                {
                    tcs.SetResult(null);
                }
            }));
            return tcs.Task;
        }

        /// <summary>
        /// Lets a C# lambda be passed where the native API expects a one-argument function object.
        /// Deriving from Java.Lang.Object gives it a Java peer.
        /// </summary>
        class Function1Handler : Object, IFunction1
        {
            /// <summary>
            /// Runs on every Invoke with the raw argument, leaving all conversion to the lambda.
            /// </summary>
            readonly Action<Object> _callback;
            public Function1Handler(Action<Object> callback)
            {
                _callback = callback;
            }
            /// <summary>
            /// The argument is forwarded unchanged, and in this file it always carries the error or
            /// null.
            /// </summary>
            public Object? Invoke(Object throwable)
            {
                _callback(throwable);
                // The native caller receives null as the function's return value.
                return null;
            }
        }

        /// <summary>
        /// Two-argument counterpart used by the query methods, where the first argument is the
        /// error and the second is the result.
        /// </summary>
        class Function2Handler : Object, IFunction2
        {
            readonly Action<Object, Object> _callback;
            public Function2Handler(Action<Object, Object> callback)
            {
                _callback = callback;
            }
            /// <summary>
            /// p0 and p1 are forwarded in order, so the lambdas must treat p0 as the error and p1
            /// as the result.
            /// </summary>
            public Object? Invoke(Object p0, Object p1)
            {
                _callback(p0, p1);
                return null;
            }
        }
    }
}
