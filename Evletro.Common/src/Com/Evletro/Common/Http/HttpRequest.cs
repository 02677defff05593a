using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Config;
using Com.Evletro.Common.Util.Helpers;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// One request to a server. Request() builds the URL through GenerateUrl, sends it off the UI
    /// thread and then calls HandleResponse (success) or HandleError on the UI thread, unless the
    /// request was aborted meanwhile.
    /// </summary>
    public abstract class HttpRequest
    {
        /// <summary>
        /// Milliseconds a request may take before it fails.
        /// </summary>
        public static int CONNECTION_TIMEOUT = 30000;

        private static readonly HttpClient Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private CancellationTokenSource _cancellation;

        public IHttpListener HttpListener { get; set; }

        /// <summary>
        /// Started and neither finished nor aborted.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// The number of requests whose answer has not yet been handed to the main thread.
        /// </summary>
        public static int Running => _running;

        private static int _running;

        public bool IsNoCache { get; set; }

        public int HttpStatusCode { get; private set; }

        public Stream InputStream { get; private set; }

        protected abstract string GenerateUrl();

        protected abstract void HandleResponse();

        /// <summary>
        /// The active EFA config's extra parameters for this kind of request: its field
        /// "&lt;class name&gt;_AdditionalParameters" (StopFinderRequest_AdditionalParameters, ...) for
        /// the nearest class of this request that has one, else null.
        /// </summary>
        protected virtual string GenerateAdditionalParameterString()
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                var field = typeof(EfaConfig).GetField(type.Name + "_AdditionalParameters");
                if (field != null) return field.GetValue(ProfileManager.Instance.GetActiveEfa()) as string;
            }
            return null;
        }

        internal virtual HttpContent GenerateContent() => null;

        protected virtual void HandleError()
        {
            HttpListener?.OnAborted(this);
        }

        public void Request()
        {
            var cancellation = new CancellationTokenSource(CONNECTION_TIMEOUT);
            _cancellation = cancellation;
            IsActive = true;
            HttpStatusCode = 0;
            InputStream = null;
            var message = new HttpRequestMessage(HttpMethod.Get, MapUrl(GenerateUrl()));
            HttpContent content = GenerateContent();
            if (content != null)
            {
                message.Method = HttpMethod.Post;
                message.Content = content;
            }
            if (IsNoCache)
            {
                message.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
            }
            Interlocked.Increment(ref _running);
            Task.Run(() => Send(message, cancellation));
        }

        /// <summary>
        /// Sends the request anew; a running one is aborted first.
        /// </summary>
        public void Start()
        {
            if (IsActive) Abort();
            Request();
        }

        public void Abort()
        {
            IsActive = false;
            _cancellation?.Cancel();
            _cancellation = null;
        }

        private async Task Send(HttpRequestMessage message, CancellationTokenSource cancellation)
        {
            int status = 0;
            byte[] body = null;
            try
            {
                using (var response = await Client.SendAsync(message, cancellation.Token))
                {
                    status = (int)response.StatusCode;
                    if (response.IsSuccessStatusCode)
                    {
                        body = await response.Content.ReadAsByteArrayAsync(cancellation.Token);
                    }
                }
            }
            catch (Exception e)
            {
                EvletroLogger.w("HttpRequest " + message.RequestUri + ": " + e.Message);
            }
            MainThreadHelper.InvokeOnMainThread(() => Deliver(cancellation, status, body));
            Interlocked.Decrement(ref _running);
        }

        private void Deliver(CancellationTokenSource cancellation, int status, byte[] body)
        {
            if (cancellation != _cancellation || !IsActive)
            {
                return;
            }
            HttpStatusCode = status;
            try
            {
                if (body != null)
                {
                    InputStream = new MemoryStream(body);
                    HandleResponse();
                }
                else
                {
                    HandleError();
                }
            }
            catch (Exception e)
            {
                EvletroLogger.e("HttpRequest: handling the response failed", e);
                if (IsActive && body != null) HandleError();
            }
            if (cancellation == _cancellation) IsActive = false;
        }

        /// <summary>
        /// Maps scheme and host of the URL through the setting EVLETRO_HOSTS
        /// ("host=http://127.0.0.1:5100,other.host=..."); unset or unlisted, the URL is kept.
        /// </summary>
        public static string MapUrl(string url)
        {
            string hosts = Environment.GetEnvironmentVariable("EVLETRO_HOSTS");
            int start = url.IndexOf("://", StringComparison.Ordinal) + 3;
            if (string.IsNullOrEmpty(hosts) || start < 3)
            {
                return url;
            }
            int end = url.IndexOfAny(new[] { '/', '?', '#' }, start);
            if (end < 0) end = url.Length;
            string host = url.Substring(start, end - start);
            foreach (string entry in hosts.Split(','))
            {
                string[] pair = entry.Split('=', 2);
                if (pair.Length == 2 && pair[0].Trim().Equals(host, StringComparison.OrdinalIgnoreCase))
                {
                    return pair[1].Trim().TrimEnd('/') + url.Substring(end);
                }
            }
            return url;
        }
    }

    public abstract class HttpGetRequest : HttpRequest
    {
    }

    public abstract class HttpPostRequest : HttpRequest
    {
        protected abstract HttpContent GeneratePostData();

        internal override HttpContent GenerateContent() => GeneratePostData();
    }
}
