/*
 * Round-trips a queued and an uploaded picture through Export and Import, and checks that a broken
 * file is refused, logged and leaves the cached instance in place.
 */
using System;
using System.IO;
using Schedulr.Configuration;
using Xunit;

namespace Schedulr.Tests {
    public class SchedulrConfigurationTests {
        public SchedulrConfigurationTests() {
            TestEnvironment.Reset();
        }

        [Fact]
        public void ExportedConfigurationImportsBack() {
            SchedulrConfiguration configuration = SchedulrConfiguration.Instance;
            Picture queued = new Picture();
            queued.FileName = "/pictures/a.jpg";
            queued.Title = "A";
            // Two set IDs check that the array comes back whole and in order.
            queued.SetIds = new[] { "1", "2" };
            configuration.QueuedPictures.Add(queued);
            configuration.UploadedPictures.Add(new UploadedPicture(queued));
            string file = Path.Combine(TestEnvironment.Folder, "exported.xml");
            configuration.Export(file);
            bool changed = false;
            EventHandler<EventArgs> handler = delegate { changed = true; };
            // This handler is subscribed after Export, so only the import can set the flag.
            SchedulrConfiguration.ConfigurationChanged += handler;

            // The import lands in a fresh instance, not the one still holding the picture.
            SchedulrConfiguration.Invalidate();
            SchedulrConfiguration.Instance.Import(file);
            SchedulrConfiguration.ConfigurationChanged -= handler;

            Assert.True(changed);
            Picture imported = SchedulrConfiguration.Instance.QueuedPictures[0];
            Assert.Equal(new[] { "/pictures/a.jpg", "A" }, new[] { imported.FileName, imported.Title });
            Assert.Equal(new[] { "1", "2" }, imported.SetIds);
            // The upload time survives the round trip.
            Assert.Equal(configuration.UploadedPictures[0].Uploaded, SchedulrConfiguration.Instance.UploadedPictures[0].Uploaded);
        }

        [Fact]
        public void BrokenFileIsLoggedAndNotImported() {
            SchedulrConfiguration configuration = SchedulrConfiguration.Instance;
            configuration.QueuedPictures.Add(new Picture());
            string file = Path.Combine(TestEnvironment.Folder, "broken.xml");
            // Unclosed elements make this file fail to parse.
            File.WriteAllText(file, "<SchedulrConfiguration><QueuedPictures>");

            // ThrowsAny accepts any exception type, derived ones included.
            Assert.ThrowsAny<Exception>(() => configuration.Import(file));

            // The failed import must not replace the cached instance.
            Assert.Same(configuration, SchedulrConfiguration.Instance);
            Assert.Contains("could not be imported", File.ReadAllText(Schedulr.Helpers.Logger.DefaultLogFilePath));
        }
    }
}
