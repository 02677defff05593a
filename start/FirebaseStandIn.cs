// Stands in for Firebase Cloud Messaging on a phone: it issues the device's messaging token (kept in
// the app's data folder, so it stays the same across starts) and hands it to the app as the
// messaging service's onNewToken does.
using System;
using System.IO;
using Com.Evletro.Common.Util;

namespace JalroNor.Start
{
    public static class FirebaseStandIn
    {
        public static string Token()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "JalroNor");
            string file = Path.Combine(folder, "firebase_token");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, "fcm-" + Guid.NewGuid().ToString("N"));
            }
            return File.ReadAllText(file);
        }

        public static void Start() => AppConfig.Instance.OnFirebaseTokenRefresh(Token());
    }
}
