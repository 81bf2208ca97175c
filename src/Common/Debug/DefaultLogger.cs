using System;
using System.IO;

namespace Common.Debug
{
    /// <summary>
    /// Appends diagnostic lines to debug.log in the working directory. Logging never throws.
    /// </summary>
    public static class DefaultLogger
    {
        private static readonly object fileLock = new object();

        public static void Log(string message) => Log(message, null);

        public static void Log(string message, string source)
        {
            try
            {
                lock (fileLock)
                {
                    File.AppendAllText("debug.log", DateTime.Now.ToString() + ": " + (source == null ? "" : source + ": ") + message + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }
    }
}
