/*
 * Drives MainForm and the editors it holds through private fields and handlers reached by
 * reflection, checking the start screen, sign-in, links, closing and the reload prompt. Links land
 * in the recording browser, whose file WaitForOpened reads and deletes. Message boxes are answered
 * by AnswerMessageBox's timer while the action runs. Most tests show the form and close it at the
 * end; one runs it in its own message loop instead.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Schedulr.Configuration;
using Schedulr.Controls;
using Schedulr.Helpers;
using Schedulr.Properties;
using Xunit;

namespace Schedulr.Tests {
    public class MainFormTests {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from Reset's empty
        /// queue, default settings and fresh sign-in.
        /// </summary>
        public MainFormTests() {
            TestEnvironment.Reset();
        }

        static MainForm ShowMainForm() {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Whether the link's text is drawn within the label's bounds.
        /// </summary>
        static bool DrawsLink(LinkLabel label) {
            // Draws the label into a bitmap of its own size and scans each pixel for the exact
            // link colour; one match is enough, and none gives false.
            using (Bitmap drawn = new Bitmap(label.Width, label.Height)) {
                label.DrawToBitmap(drawn, new Rectangle(Point.Empty, drawn.Size));
                for (int x = 0; x < drawn.Width; x++) {
                    for (int y = 0; y < drawn.Height; y++) {
                        // ToArgb compares the colour values alone, since Color equality would also
                        // compare names.
                        if (drawn.GetPixel(x, y).ToArgb() == label.LinkColor.ToArgb()) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        [Fact]
        public void StartShowsTheLogoVersionTabsAndReady() {
            MainForm form = ShowMainForm();
            Assert.Equal("v1.0", TestEnvironment.GetField<Label>(form, "versionLabel").Text);
            Assert.NotNull(TestEnvironment.GetField<PictureBox>(form, "logoPictureBox").Image);
            Assert.NotNull(form.Icon);
            Assert.Equal(3, TestEnvironment.GetField<TabControl>(form, "picturesTabControl").TabPages.Count);
            Assert.Equal("Ready", TestEnvironment.GetField<ToolStripStatusLabel>(form, "mainToolStripStatusLabel").Text);
            form.Close();
        }

        [Fact]
        public void SignInShowsTheAccountDetails() {
            MainForm form = ShowMainForm();
            LinkLabel loginLinkLabel = TestEnvironment.GetField<LinkLabel>(form, "loginLinkLabel");
            Assert.Equal("Logged in as Sample Photographer (PRO)", loginLinkLabel.Text);
            Assert.True(DrawsLink(loginLinkLabel));
            // The per-picture part matches the account's FileSizeMax of 20971520 bytes, shown as
            // 20 MB.
            Assert.Equal("100 MB of 2 GB uploaded this month, 20 MB per picture at most", TestEnvironment.GetField<Label>(form, "userStatusLabel").Text);
            // The icon location is the account folder joined with account.xml's icon file name, as
            // PeopleGetInfo builds BuddyIconUrl.
            Assert.Equal(Path.Combine(TestEnvironment.AccountFolder, "buddyicon.png"), TestEnvironment.GetField<PictureBox>(form, "buddyIconPictureBox").ImageLocation);
            form.Close();
        }

        [Fact]
        public void LoginLinkOpensThePhotoPageOnceSignedIn() {
            MainForm form = ShowMainForm();
            // Call searches the form's type and its base types for the handler and passes null
            // event args, which the handler must tolerate here.
            TestEnvironment.Call(form, "loginLinkLabel_LinkClicked", form, null);
            Assert.Equal("https://www.flickr.com/photos/samplephotographer/", TestEnvironment.WaitForOpened());
            form.Close();
        }

        [Fact]
        public void LoginLinkSignsInWhenNobodyIs() {
            Settings.Default.FlickrAuthToken = string.Empty;
            // Clearing both the kept token and the cached user info leaves nobody signed in when
            // the form starts.
            typeof(FlickrServer).GetField("currentUserInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            MainForm form = null;
            // When it starts without a user, the form is expected to show a sign-in box and open a
            // page; Cancel leaves the user unset.
            TestEnvironment.AnswerMessageBox("Cancel", () => form = ShowMainForm());
            TestEnvironment.WaitForOpened();
            Assert.Null(FlickrServer.CurrentUserInfo);
            Assert.Equal("Log in to Flickr", TestEnvironment.GetField<LinkLabel>(form, "loginLinkLabel").Text);

            TestEnvironment.AnswerMessageBox("OK", () => TestEnvironment.Call(form, "loginLinkLabel_LinkClicked", form, null));
            // AuthCalcUrl appends '#' and a new random frob to the account file's URI, so only the
            // prefix can be compared.
            Assert.StartsWith(new Uri(Path.Combine(TestEnvironment.AccountFolder, "account.xml")).AbsoluteUri, TestEnvironment.WaitForOpened());
            Assert.Equal("Logged in as Sample Photographer (PRO)", TestEnvironment.GetField<LinkLabel>(form, "loginLinkLabel").Text);
            form.Close();
        }

        [Fact]
        public void WebsiteLinkOpensTheSite() {
            MainForm form = ShowMainForm();
            LinkLabel websiteLabel = TestEnvironment.GetField<LinkLabel>(form, "websiteLabel");
            // The handler gets the label's first link in its event args.
            TestEnvironment.Call(form, "websiteLabel_LinkClicked", form, new LinkLabelLinkClickedEventArgs(websiteLabel.Links[0]));
            Assert.Equal("http://schedulr.example", TestEnvironment.WaitForOpened());
            form.Close();
        }

        [Fact]
        public void SwitchUserCancelledClosesTheProgramAfterSaving() {
            // Run rather than Show: closing the program ends the message loop and returns here,
            // and the work in Shown happens inside that loop.
            MainForm form = new MainForm();
            string shown = null;
            form.Shown += delegate {
                // This unsaved picture must survive on disk, which the reload after Invalidate
                // checks.
                SchedulrConfiguration.Instance.QueuedPictures.Add(new Picture());
                OptionsEditor optionsEditor = TestEnvironment.GetField<OptionsEditor>(form, "optionsEditor");
                shown = TestEnvironment.AnswerMessageBox("Cancel", () => TestEnvironment.Call(optionsEditor, "switchUserButton_Click", optionsEditor, EventArgs.Empty));
            };
            Application.Run(form);
            TestEnvironment.WaitForOpened();

            Assert.StartsWith("Log in to Flickr", shown);
            Assert.Null(FlickrServer.CurrentUserInfo);
            // A new Settings instance reads what was stored, not the in-memory Default.
            Assert.Equal(string.Empty, new Settings().FlickrAuthToken);
            SchedulrConfiguration.Invalidate();
            Assert.Single(SchedulrConfiguration.Instance.QueuedPictures);
        }

        [Fact]
        public void UndoChangesReloadsTheSavedQueue() {
            SchedulrConfiguration.Instance.QueuedPictures.Add(new Picture());
            SchedulrConfiguration.Instance.Save();
            MainForm form = ShowMainForm();
            SchedulrConfiguration.Instance.QueuedPictures.Add(new Picture());
            OptionsEditor optionsEditor = TestEnvironment.GetField<OptionsEditor>(form, "optionsEditor");

            // Yes discards the unsaved second picture and reloads the one saved before the form
            // opened, in both the configuration and the list view.
            TestEnvironment.AnswerMessageBox("Yes", () => TestEnvironment.Call(optionsEditor, "undoChangesButton_Click", optionsEditor, EventArgs.Empty));

            Assert.Single(SchedulrConfiguration.Instance.QueuedPictures);
            Assert.Single(TestEnvironment.GetField<ListView>(TestEnvironment.GetField<QueuedPicturesEditor>(form, "queuedPicturesEditor"), "picturesListView").Items);
            form.Close();
        }

        [Fact]
        public void ConfigurationSavedByAnotherProcessOffersToReloadItOnce() {
            // Overwriting a file, a save raises Changed events on several threads at once.
            SchedulrConfiguration saved = new SchedulrConfiguration();
            saved.Save();
            // The pause separates this first save from the save whose events are counted below.
            System.Threading.Thread.Sleep(500);
            MainForm form = ShowMainForm();
            int raised = 0;
            EventHandler<EventArgs> counter = delegate { raised++; };
            SchedulrConfiguration.ConfigurationFileChanged += counter;
            saved.QueuedPictures.Add(new Picture());
            string shown = TestEnvironment.AnswerMessageBox("Yes", () => {
                saved.Save();
                // About 2 s of pumping (40 × 50 ms) lets the answering timer and the form's reload
                // prompt run while the save's events arrive.
                for (int i = 0; i < 40; i++) {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
            });
            SchedulrConfiguration.ConfigurationFileChanged -= counter;

            // Several file events must yield one notification and one prompt: the prompt text
            // appears once, so its first and last index agree.
            Assert.Equal(1, raised);
            Assert.StartsWith("Reload configuration?", shown);
            Assert.Equal(shown.IndexOf("Reload configuration?"), shown.LastIndexOf("Reload configuration?"));
            // Answering Yes reloaded the file saved with one picture.
            Assert.Single(SchedulrConfiguration.Instance.QueuedPictures);
            form.Close();
        }

        [Fact]
        public void ClosingSavesTheConfigurationAndTheSettings() {
            MainForm form = ShowMainForm();
            SchedulrConfiguration.Instance.QueuedPictures.Add(new Picture());
            Settings.Default.DeleteFileAfterUpload = true;
            form.Close();

            // Invalidate makes the next Instance load from the file that closing wrote.
            SchedulrConfiguration.Invalidate();
            Assert.Single(SchedulrConfiguration.Instance.QueuedPictures);
            Assert.True(new Settings().DeleteFileAfterUpload);
        }

        [Fact]
        public void UnexpectedErrorIsLoggedAndShownFromTheTemplate() {
            Exception exception = new InvalidOperationException("Broken on purpose");
            // Given a Type, Call invokes the static handler with no target.
            string shown = TestEnvironment.AnswerMessageBox("OK", () => TestEnvironment.Call(typeof(Schedulr.Tools.GuardedApplication), "HandleException", exception));

            Assert.StartsWith("Fatal Application Error: ", shown);
            Assert.Contains("InvalidOperationException: Broken on purpose", shown);
            // The message must have its template placeholders filled and must not be the shut-down
            // variant.
            Assert.DoesNotContain("$(Exception", shown);
            Assert.DoesNotContain("shut down", shown);
            Assert.Contains("Broken on purpose", File.ReadAllText(Logger.DefaultLogFilePath));
        }
    }
}
