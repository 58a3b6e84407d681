using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Schedulr.Helpers;

namespace Schedulr.Configuration {
    /// <summary>
    /// The queued and the uploaded pictures, kept with XmlSerializer in a file in the program's
    /// data folder.
    /// </summary>
    [Serializable]
    public class SchedulrConfiguration {
        public static readonly string ApplicationDataFolder = Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Schedulr")).FullName;
        public static readonly string DefaultConfigurationFilePath = Path.Combine(ApplicationDataFolder, "SchedulrConfiguration.xml");

        static SchedulrConfiguration instance;
        static FileSystemWatcher watcher;

        List<Picture> queuedPictures = new List<Picture>();
        List<UploadedPicture> uploadedPictures = new List<UploadedPicture>();

        public List<Picture> QueuedPictures {
            get { return queuedPictures; }
            set { queuedPictures = value; }
        }

        public List<UploadedPicture> UploadedPictures {
            get { return uploadedPictures; }
            set { uploadedPictures = value; }
        }

        /// <summary>
        /// Read from the file on first use, and again after Invalidate; empty while there is no
        /// file.
        /// </summary>
        public static SchedulrConfiguration Instance {
            get {
                if (instance == null) {
                    instance = File.Exists(DefaultConfigurationFilePath) ? Load(DefaultConfigurationFilePath) : new SchedulrConfiguration();
                }
                return instance;
            }
        }

        public static void Invalidate() {
            instance = null;
        }

        public void Save() {
            Export(DefaultConfigurationFilePath);
        }

        public void Export(string fileName) {
            using (Stream stream = File.Create(fileName)) {
                new XmlSerializer(typeof(SchedulrConfiguration)).Serialize(stream, this);
            }
        }

        /// <summary>
        /// Makes the file's configuration the Instance; a file that can't be read is logged and
        /// throws.
        /// </summary>
        public void Import(string fileName) {
            try {
                instance = Load(fileName);
            } catch (Exception exc) {
                Logger.Log("The configuration file " + fileName + " could not be imported", exc);
                throw;
            }
            Logger.Log("Imported the configuration file " + fileName, TraceEventType.Information);
            OnConfigurationChanged(EventArgs.Empty);
        }

        static SchedulrConfiguration Load(string fileName) {
            using (Stream stream = File.OpenRead(fileName)) {
                return (SchedulrConfiguration)new XmlSerializer(typeof(SchedulrConfiguration)).Deserialize(stream);
            }
        }

        public static event EventHandler<EventArgs> ConfigurationChanged;

        static void OnConfigurationChanged(EventArgs e) {
            if (ConfigurationChanged != null) {
                ConfigurationChanged(null, e);
            }
        }

        static EventHandler<EventArgs> configurationFileChanged;
        static DateTime fileChangeHandled;

        /// <summary>
        /// Raised when the file changes on disk, as when another process saves it.
        /// </summary>
        public static event EventHandler<EventArgs> ConfigurationFileChanged {
            add {
                if (watcher == null) {
                    watcher = new FileSystemWatcher(ApplicationDataFolder, Path.GetFileName(DefaultConfigurationFilePath));
                    watcher.Changed += delegate(object sender, FileSystemEventArgs e) {
                        // One save raises several Changed events, on several threads at once: they
                        // wait for each other, and those for a file written before the last
                        // notification was handled belong to a change already told.
                        lock (watcher) {
                            EventHandler<EventArgs> handler = configurationFileChanged;
                            if (handler != null && File.GetLastWriteTimeUtc(DefaultConfigurationFilePath) > fileChangeHandled) {
                                handler(null, EventArgs.Empty);
                                fileChangeHandled = DateTime.UtcNow;
                            }
                        }
                    };
                    watcher.EnableRaisingEvents = true;
                }
                configurationFileChanged += value;
            }
            remove { configurationFileChanged -= value; }
        }
    }
}
