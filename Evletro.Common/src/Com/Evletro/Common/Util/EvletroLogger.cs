using System;

namespace Com.Evletro.Common.Util
{
    /// <summary>
    /// Writes log lines to standard error, as a phone writes them to its system log.
    /// </summary>
    public static class EvletroLogger
    {
        static void Log(string level, string message) => Console.Error.WriteLine("[" + level + "] " + message);

        public static void d(string message) => Log("D", message);
        public static void w(string message) => Log("W", message);
        public static void w(Exception e) => Log("W", e.ToString());
        public static void e(string message) => Log("E", message);
        public static void e(Exception e) => Log("E", e.ToString());
        public static void e(string message, Exception e) => Log("E", message + " " + e);
    }
}
