/*
 * Static wrapper that forwards info and message logs to one stored log source; Init must run
 * before either call.
 */
using BepInEx.Logging;

namespace AutoBuyShop {
    internal static class Log
    {
        private static ManualLogSource logSource;

        internal static void Init(ManualLogSource logSource) { Log.logSource = logSource; }
        internal static void LogInfo(object data) { logSource.LogInfo(data); }
        internal static void LogMessage(object data) { logSource.LogMessage(data); }
    }
}
