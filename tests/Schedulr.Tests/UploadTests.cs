/*
 * Exercises the scheduled upload run end to end. Each test queues pictures in the shared
 * configuration, saves it, and starts the program's entry point with "/upload". It then checks the
 * XML records in the account's uploads folder, the reloaded queued and uploaded lists, and the
 * log. Pictures chain through UploadWithNext: a true value pulls the next picture into the same
 * batch, so a batch ends at the first picture with false.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using FlickrNet;
using Schedulr.Configuration;
using Schedulr.Helpers;
using Schedulr.Properties;
using Xunit;

namespace Schedulr.Tests {
    public class UploadTests {
        /// <summary>
        /// Resets the environment and empties the uploads folder, so records left by an earlier
        /// test never count towards this one's assertions.
        /// </summary>
        public UploadTests() {
            TestEnvironment.Reset();
            Directory.CreateDirectory(Path.Combine(TestEnvironment.AccountFolder, "uploads"));
            foreach (string file in Directory.GetFiles(Path.Combine(TestEnvironment.AccountFolder, "uploads"))) {
                File.Delete(file);
            }
        }

        static Picture Queue(string title, bool uploadWithNext, int padding = 0) {
            Picture picture = new Picture();
            picture.FileName = TestEnvironment.CreatePicture(title + ".jpg", "plain.jpg", padding);
            picture.Title = title;
            picture.UploadWithNext = uploadWithNext;
            SchedulrConfiguration.Instance.QueuedPictures.Add(picture);
            return picture;
        }

        /// <summary>
        /// Saves the queue and runs the program as a scheduler starts it.
        /// </summary>
        static int RunUpload() {
            SchedulrConfiguration.Instance.Save();
            // Drops the cached instance, so the run started next reads the configuration that was
            // just saved.
            SchedulrConfiguration.Invalidate();
            // The entry point's return value is the exit code; these tests expect 0 after a
            // completed run and 1 after a failed one.
            return (int)typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/upload" } });
        }

        static UploadedPhoto[] Uploads() {
            XmlSerializer serializer = new XmlSerializer(typeof(UploadedPhoto));
            return Directory.GetFiles(Path.Combine(TestEnvironment.AccountFolder, "uploads"), "*.xml").Select(file => {
                using (Stream stream = File.OpenRead(file)) {
                    return (UploadedPhoto)serializer.Deserialize(stream);
                }
            }).OrderBy(photo => photo.Title).ToArray();
        }

        [Fact]
        public void UploadRunUploadsTheNextBatch() {
            Picture first = Queue("1 first", true);
            first.Tags = "a b";
            first.IsFamily = true;
            first.Description = "Described";
            first.SetIds = new[] { "72157600000000002" };
            first.GroupIds = new[] { "11111111@N01", "22222222@N02" };
            Queue("2 second", false);
            // The batch stopped at "2 second", whose UploadWithNext is false, so this picture must
            // stay queued.
            Queue("3 third", true);

            Assert.Equal(0, RunUpload());

            UploadedPhoto[] uploads = Uploads();
            Assert.Equal(new[] { "1 first", "2 second" }, uploads.Select(photo => photo.Title));
            Assert.Equal(new[] { "a b", "Described", "1 first.jpg" }, new[] { uploads[0].Tags, uploads[0].Description, uploads[0].FileName });
            Assert.Equal(new[] { false, true, false }, new[] { uploads[0].IsPublic, uploads[0].IsFamily, uploads[0].IsFriend });
            Assert.Equal(new[] { "72157600000000002" }, uploads[0].SetIds);
            Assert.Equal(new[] { "11111111@N01", "22222222@N02" }, uploads[0].GroupIds);
            Assert.True(File.Exists(first.FileName));

            // Reloads from disk to check what the run saved, not what this process still holds in
            // memory.
            SchedulrConfiguration.Invalidate();
            SchedulrConfiguration saved = SchedulrConfiguration.Instance;
            Assert.Equal(new[] { "3 third" }, saved.QueuedPictures.Select(picture => picture.Title));
            Assert.Equal(new[] { "1 first", "2 second" }, saved.UploadedPictures.Select(picture => picture.Title));
            Assert.True(DateTime.Now - saved.UploadedPictures[0].Uploaded < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void DeleteFileAfterUploadDeletesTheUploadedFile() {
            Settings.Default.DeleteFileAfterUpload = true;
            Picture picture = Queue("deleted", false);

            Assert.Equal(0, RunUpload());

            Assert.False(File.Exists(picture.FileName));
            Assert.Single(Uploads());
        }

        [Fact]
        public void MissingOrTooLargePicturesStayQueued() {
            // Adds 21 × 1024 × 1024 = 22,020,096 bytes of padding so the size check rejects this
            // picture, while the missing file is rejected for a different reason.
            Queue("too large", true, 21 * 1024 * 1024);
            File.Delete(Queue("missing", true).FileName);
            Queue("small", false);

            Assert.Equal(0, RunUpload());

            Assert.Equal(new[] { "small" }, Uploads().Select(photo => photo.Title));
            // Both rejected pictures stay queued in their original order, and the small picture
            // later in the chain is still uploaded.
            Assert.Equal(new[] { "too large", "missing" }, SchedulrConfiguration.Instance.QueuedPictures.Select(picture => picture.Title));
            Assert.Contains("Not uploading", File.ReadAllText(Logger.DefaultLogFilePath));
        }

        [Fact]
        public void FailedUploadIsLoggedAndKeepsWhatWasUploaded() {
            Queue("uploaded", true);
            // The set id "404" makes this upload fail after the first picture has already gone up.
            Queue("unknown set", false).SetIds = new[] { "404" };

            // The failed run still saves "uploaded" as done, so a retry would not send it again.
            Assert.Equal(1, RunUpload());

            SchedulrConfiguration.Invalidate();
            Assert.Equal(new[] { "uploaded" }, SchedulrConfiguration.Instance.UploadedPictures.Select(picture => picture.Title));
            Assert.Equal(new[] { "unknown set" }, SchedulrConfiguration.Instance.QueuedPictures.Select(picture => picture.Title));
            Assert.Contains("Photoset not found: 404", File.ReadAllText(Logger.DefaultLogFilePath));
        }

        [Fact]
        public void UploadRunWithoutSignInEndsWithAnError() {
            // With an empty auth token, the run ends with exit code 1 before uploading anything.
            Settings.Default.FlickrAuthToken = string.Empty;
            Queue("waiting", false);

            Assert.Equal(1, RunUpload());

            Assert.Empty(Uploads());
            Assert.Single(SchedulrConfiguration.Instance.QueuedPictures);
        }
    }
}
