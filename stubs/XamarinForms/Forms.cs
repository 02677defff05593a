// Stand-in for what Xamarin.Forms.Forms.Init and the platform renderers do on a phone: the
// platform services (RuntimePlatform "Android", the main thread, timers, named sizes, opening a
// URI), the system resources provider and the device info. There is no native UI: the text
// screen (TextScreen.cs) prints pages instead.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Text
{
    public static class Forms
    {
        static bool _initialized;

        /// <summary>URIs the app asked the platform to open, newest last.</summary>
        public static List<Uri> OpenedUris { get; } = new List<Uri>();

        /// <summary>Sets up the platform; the calling thread becomes the main thread.</summary>
        public static void Init()
        {
            MainThread.Bind();
            if (_initialized)
                return;
            _initialized = true;
            Device.PlatformServices = new TextPlatformServices();
            Device.Info = new TextDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, TextSystemResourcesProvider>();
        }
    }

    /// <summary>The main (UI) thread: a queue of work that the thread which called Init runs.</summary>
    public static class MainThread
    {
        static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        static int _threadId;

        class Context : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMain) d(state);
                else { var done = new ManualResetEventSlim(); _queue.Add(() => { d(state); done.Set(); }); done.Wait(); }
            }
            public override SynchronizationContext CreateCopy() => this;
        }

        public static bool IsMain => Environment.CurrentManagedThreadId == _threadId;

        internal static void Bind()
        {
            _threadId = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new Context());
        }

        /// <summary>Set by the host: true while the app waits for work that will come to the queue (a running request).</summary>
        public static Func<bool> Busy;

        public static void Post(Action action) => _queue.Add(action);

        /// <summary>Runs queued work until nothing has arrived for quietMs while not Busy, or until maxMs passed.</summary>
        public static void Drain(int quietMs = 200, int maxMs = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(maxMs);
            while (DateTime.UtcNow < end)
            {
                if (_queue.TryTake(out var action, quietMs))
                    action();
                else if (Busy?.Invoke() != true)
                    break;
            }
        }

        /// <summary>Runs queued work until the condition holds or maxMs passed; returns the condition.</summary>
        public static bool RunUntil(Func<bool> condition, int maxMs = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(maxMs);
            while (!condition() && DateTime.UtcNow < end)
                if (_queue.TryTake(out var action, 20))
                    action();
            return condition();
        }
    }

    class TextPlatformServices : IPlatformServices
    {
        static readonly HttpClient _http = new HttpClient();

        public bool IsInvokeRequired => !MainThread.IsMain;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);
        public Ticker CreateTicker() => new TextTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                case NamedSize.Header: return 22;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 18;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => _http.GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri)
        {
            Forms.OpenedUris.Add(uri);
            Console.WriteLine("[opens " + uri + "]");
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => MainThread.Post(() =>
            {
                if (!callback()) timer.Dispose();
            }), null, interval, interval);
        }

        public void QuitApplication() { }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = (view as Label)?.Text ?? (view as Button)?.Text ?? "";
            return new SizeRequest(new Size(Math.Min(widthConstraint, 8 * text.Length + 16), 20));
        }
    }

    class TextTicker : Ticker
    {
        Timer _timer;
        protected override void EnableTimer() => _timer = new Timer(_ => MainThread.Post(() => SendSignals()), null, 16, 16);
        protected override void DisableTimer() => _timer?.Dispose();
    }

    class TextDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    class TextSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
