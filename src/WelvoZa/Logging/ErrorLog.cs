/*
 * Appends timestamped error lines to errors.log in the working directory, silently ignoring any
 * failure to write.
 */
using System;
using System.IO;

namespace WelvoZa.Logging
{
    public class ErrorLog
    {
        public static void LogError(string message, Exception exc)
        {
            try
            {
                File.AppendAllText("errors.log", DateTime.Now.ToString() + ": " + message + " - " + exc.Message + Environment.NewLine);
            }
            catch (Exception) { }
        }
    }
}
