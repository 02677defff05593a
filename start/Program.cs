using System;
using Xamarin.Forms.Platform.Text;

namespace JalroNor.Start
{
    /// <summary>
    /// The start: the part an Android head project plays on a phone (Forms.Init, the push setup,
    /// LoadApplication(new App()), the messaging token), with the text screen in place of the native UI.
    /// </summary>
    public static class Program
    {
        /// <summary>Sets up the platform and the push implementation, creates the app and starts it.</summary>
        public static App Launch()
        {
            Forms.Init();
            MainThread.Busy = () => Com.Evletro.Common.Http.HttpRequest.Running > 0;
            Com.Evletro.Push.Setup.Run();
            var app = new App();
            app.SendStart();
            FirebaseStandIn.Start();
            MainThread.Drain();
            return app;
        }

        /// <summary>A link given as the argument is handed to the app after the start, as when a link opens it on a phone.</summary>
        public static void Main(string[] args)
        {
            var app = Launch();
            if (args.Length > 0)
            {
                app.SendOnAppLinkRequestReceived(new Uri(args[0]));
                MainThread.Drain();
            }
            new TextScreen(app).Run(Console.In, Console.Out);
            app.SendSleep();
            MainThread.Drain(50, 2000);
        }
    }
}
