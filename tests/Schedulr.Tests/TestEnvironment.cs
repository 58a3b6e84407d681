using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FlickrNet;
using Schedulr.Configuration;
using Schedulr.Helpers;
using Schedulr.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute {}
}

namespace Schedulr.Tests {
    /// <summary>
    /// Gives the tests a data folder, settings, a Flickr account (a copy of the stand-in's sample
    /// account) and a browser that records what it is asked to open, all in a temporary folder.
    /// </summary>
    internal static class TestEnvironment {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "schedulr-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string AccountFolder = Path.Combine(Folder, "account");
        public static readonly string OpenedFile = Path.Combine(Folder, "opened");

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Initialize() {
            Directory.CreateDirectory(AccountFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.SetEnvironmentVariable(Flickr.AccountFolderVariable, AccountFolder);
            foreach (string file in Directory.GetFiles(DataPath("sample-account"))) {
                File.Copy(file, Path.Combine(AccountFolder, Path.GetFileName(file)));
            }
            string browser = Path.Combine(Folder, "browser");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> '" + OpenedFile + "'\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
        }

        public static string DataPath(string name) {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// An empty queue and the default settings, heard by no earlier window, signed in to the account with a new token.
        /// </summary>
        public static void Reset() {
            // The windows of earlier tests would still hear of the sign-in.
            typeof(FlickrServer).GetField("CurrentUserChanged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            File.Delete(SchedulrConfiguration.DefaultConfigurationFilePath);
            SchedulrConfiguration.Invalidate();
            Settings.Default.Reset();
            Flickr flickr = new Flickr();
            Settings.Default.FlickrAuthToken = flickr.AuthGetToken(flickr.AuthGetFrob());
            FlickrServer.Login();
        }

        /// <summary>
        /// A new copy of a JPEG file in Data, padded with the given number of bytes, in a new folder.
        /// </summary>
        public static string CreatePicture(string name, string source = "tagged.jpg", int padding = 0) {
            string folder = Directory.CreateDirectory(Path.Combine(Folder, Guid.NewGuid().ToString("N"))).FullName;
            string path = Path.Combine(folder, name);
            File.Copy(DataPath(Path.Combine("Data", source)), path);
            using (FileStream stream = new FileStream(path, FileMode.Append)) {
                stream.Write(new byte[padding], 0, padding);
            }
            return path;
        }

        /// <summary>
        /// Waits until the recording browser has been asked to open something, and returns it.
        /// </summary>
        public static string WaitForOpened() {
            for (int i = 0; i < 100 && !File.Exists(OpenedFile); i++) {
                System.Threading.Thread.Sleep(100);
            }
            string opened = File.ReadAllText(OpenedFile).Trim();
            File.Delete(OpenedFile);
            return opened;
        }

        /// <summary>
        /// Runs the action and answers each message box that it shows with the named button;
        /// returns the boxes' captions and texts.
        /// </summary>
        public static string AnswerMessageBox(string button, Action action) {
            string shown = null;
            using (Timer timer = new Timer()) {
                timer.Interval = 50;
                timer.Tick += delegate {
                    foreach (Form form in Application.OpenForms) {
                        if (form.GetType().Name != "MessageBoxForm") {
                            continue;
                        }
                        shown += form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        foreach (Control control in form.Controls) {
                            if (control is Button && control.Text.Replace("&", string.Empty) == button) {
                                ((Button)control).PerformClick();
                            }
                        }
                        return;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public static T GetField<T>(object owner, string name) {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments) {
            Type type = owner as Type ?? owner.GetType();
            MethodInfo method = null;
            for (; method == null; type = type.BaseType) {
                method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
            }
            return method.Invoke(owner is Type ? null : owner, arguments);
        }
    }
}
