using System;
using System.Diagnostics;
using Schedulr.Configuration;
using Schedulr.Helpers;
using Schedulr.Tools;

namespace Schedulr {
    static class Program {
        /// <summary>
        /// Opens the main window; with /upload, as a scheduler starts it, uploads the next
        /// pictures of the queue without a window instead.
        /// </summary>
        [STAThread]
        static int Main(string[] args) {
            if (args.Length > 0 && string.Equals(args[0], "/upload", StringComparison.OrdinalIgnoreCase)) {
                return Upload();
            }
            GuardedApplication.Run<MainForm>();
            return 0;
        }

        static int Upload() {
            Logger.Log("Uploading the next pictures in the queue.", TraceEventType.Information);
            if (!FlickrServer.LoginWithKeptToken()) {
                Logger.Log("Nobody is logged in to Flickr: start Schedulr and log in first.", TraceEventType.Error);
                return 1;
            }
            SchedulrConfiguration configuration = SchedulrConfiguration.Instance;
            try {
                FlickrServer.UploadNextPictures(configuration);
            } catch (Exception exc) {
                // Without a window, the log is the only place that can tell of the failure.
                Logger.Log("Uploading the next pictures failed", exc);
                return 1;
            } finally {
                configuration.Save();
            }
            return 0;
        }
    }
}
