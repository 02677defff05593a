// Stands in for the Xamarin.Essentials package, whose device calls throw on this machine: only
// the calls the app makes. Opening a URI records it (LastOpenedUri) and prints it instead of
// starting a browser.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public static class Connectivity
    {
        /// <summary>
        /// Internet unless a test sets another state.
        /// </summary>
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    public static class Launcher
    {
        public static Uri LastOpenedUri { get; internal set; }

        public static Task OpenAsync(Uri uri)
        {
            LastOpenedUri = uri;
            Console.WriteLine("[open] " + uri);
            return Task.CompletedTask;
        }

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));
    }
}
