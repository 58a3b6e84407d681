using System;
using System.Diagnostics;

namespace Schedulr.Helpers {
    /// <summary>
    /// Opens a link or a file in the user's preferred program.
    /// </summary>
    public static class Launcher {
        /// <summary>
        /// Mono cannot open a link or a document through Process.Start alone, so on Unix it goes
        /// through xdg-open.
        /// </summary>
        public static void Open(string target) {
            if (Environment.OSVersion.Platform == PlatformID.Unix) {
                Process.Start("xdg-open", "\"" + target + "\"");
            } else {
                Process.Start(target);
            }
        }
    }
}
