using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Schedulr.Configuration;

namespace Schedulr.Helpers {
    /// <summary>
    /// Appends time-stamped lines to the log file in the program's data folder.
    /// </summary>
    public static class Logger {
        public static readonly string DefaultLogFilePath = Path.Combine(SchedulrConfiguration.ApplicationDataFolder, "Schedulr.log");
        static readonly object logLock = new object();

        public static void Log(string message, TraceEventType eventType) {
            // The invariant culture keeps the time stamp's form the same for every user; the time
            // is local.
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, eventType, message, Environment.NewLine);
            // The lock keeps lines from several threads of this process from mixing.
            lock (logLock) {
                File.AppendAllText(DefaultLogFilePath, line);
            }
        }

        public static void Log(string message, Exception exception) {
            // The exception's ToString carries its type, message and stack trace.
            Log(message + ": " + exception, TraceEventType.Error);
        }
    }
}
