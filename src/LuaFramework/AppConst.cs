using System;

namespace LuaFramework
{
    public static class AppConst
    {
        /// <summary>
        /// Whether resuming the app checks the server for a resource update.
        /// </summary>
        public static bool checkResInRunning = true;

        /// <summary>
        /// Set while the build is under store review, when no update is looked for.
        /// </summary>
        public static bool isVerify = false;

        /// <summary>
        /// Where version.txt is served; a setting (WEB_URL) that points at this machine by default.
        /// </summary>
        public static string WebUrl = Environment.GetEnvironmentVariable("WEB_URL") ?? "http://localhost:8700/";
    }
}
