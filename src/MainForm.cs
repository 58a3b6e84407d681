/*
 * Main window that shows the queued and uploaded picture lists along with the login state. When
 * the form is first shown it sets the version label and routes UIActionScope status text to the
 * status strip. It then subscribes to user and configuration events, loads the configuration into
 * both editors and logs in, in that order, so the resulting updates reach the form. An external
 * change to the configuration file lets the user choose to reload it. Closing the form saves the
 * configuration and the settings.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using FlickrNet;
using Schedulr.Configuration;
using Schedulr.Controls;
using Schedulr.Helpers;
using Schedulr.Tools;
using System.Reflection;
using System.Globalization;

namespace Schedulr
{
    public partial class MainForm : Form
    {

        public MainForm()
        {
            InitializeComponent();
            // Mono draws and hit-tests a right-aligned link outside the label's bounds, so there
            // the login link is aligned left.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                loginLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            }
        }

        #region Handlers
        /// <summary>
        /// Invalidate runs before RefreshConfiguration so the editors are rebuilt from whatever
        /// Instance returns after invalidation.
        /// </summary>
        private void optionsEditor_UndoChangesRequested(object sender, EventArgs e) {
            SchedulrConfiguration.Invalidate();
            RefreshConfiguration();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            Logger.Log("Initializing application.", TraceEventType.Information);
            // This throws if the executing assembly lacks the milestone attribute. The label shows
            // the value with a "v" prefix.
            string milestone = "v" + AssemblyMilestoneAttribute.GetMilestoneFromAssembly(Assembly.GetExecutingAssembly());
            versionLabel.Text = milestone;

            UIActionScope.GlobalStatusControl = mainToolStripStatusLabel;
            // The anonymous handlers here cannot be removed later, so they stay attached for the
            // life of the static events.
            FlickrServer.CurrentUserChanged += delegate { ShowUserDetails(); };
            using (UIActionScope uiActionScope = new UIActionScope("Logging in to Flickr..."))
            {
                SchedulrConfiguration.ConfigurationFileChanged += SchedulrConfiguration_ConfigurationFileChanged;
                SchedulrConfiguration.ConfigurationChanged += delegate { RefreshConfiguration(); };
                RefreshConfiguration();
                FlickrServer.Login();                
            }
        }

        private void RefreshConfiguration() {
            SchedulrConfiguration configuration = SchedulrConfiguration.Instance;
            queuedPicturesEditor.Initialize(configuration.QueuedPictures);
            uploadedPicturesViewer.Initialize(configuration.UploadedPictures);
        }

        private void SchedulrConfiguration_ConfigurationFileChanged(object sender, EventArgs e) {
            if (InvokeRequired) {
                // The event may be raised off the UI thread. Invoke re-enters this same handler on
                // the UI thread, where InvokeRequired is false, and it blocks the raising thread
                // until the dialog has been answered.
                Invoke(new MethodInvoker(delegate { SchedulrConfiguration_ConfigurationFileChanged(sender, e); }));
                return;
            }

            string message = string.Format(CultureInfo.CurrentCulture, "The configuration has been changed by another process, probably because another instance of Schedulr was running in the background to upload the next picture in the queue.{0}" +
                                                     "{0}Do you want to reload the configuration to make sure the external changes aren't overwritten when this application is closed?", Environment.NewLine);
            DialogResult dr = MessageBox.Show(this, message, "Reload configuration?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No keeps the in-memory configuration, which is saved over the external
            // changes when the form closes.
            if (dr == DialogResult.Yes) {
                SchedulrConfiguration.Invalidate();
                RefreshConfiguration();
            }           
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            Logger.Log("Saving changes and closing application.", TraceEventType.Information);
            using (new UIActionScope(null, Cursors.WaitCursor, "Saving changes...", mainToolStripStatusLabel)) {
                // The handler is detached before Save, so no file-change notification raised after
                // this point, including one from this save, reaches it.
                SchedulrConfiguration.ConfigurationFileChanged -= new EventHandler<EventArgs>(SchedulrConfiguration_ConfigurationFileChanged);
                SchedulrConfiguration.Instance.Save();
                Properties.Settings.Default.Save();
            }                    
        }

        private void ShowUserDetails()
        {
            // When no user is logged in, only the link text is reset. The icon, tooltip and status
            // text keep whatever they last showed.
            UserInfo info = FlickrServer.CurrentUserInfo;
            if (info == null)
            {
                loginLinkLabel.Text = "Log in to Flickr";
                return;
            }
            loginLinkLabel.Text = "Logged in as " + info.UserName;
            if(FlickrServer.CurrentUserInfo.Pro)
            {
                loginLinkLabel.Text += " (PRO)";
            }

            buddyIconPictureBox.ImageLocation = info.BuddyIconUrl;
            infoToolTip.SetToolTip(loginLinkLabel, info.PicturesUrl);
            userStatusLabel.Text = info.Status;
        }

        private void loginLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same link does two jobs: it logs in when no user is known, and otherwise opens
            // the user's pictures page if that URL is not empty.
            if (FlickrServer.CurrentUserInfo == null)
            {
                using (new UIActionScope("Logging in..."))
                {
                    FlickrServer.Login();
                }
                return;
            }
            using (new UIActionScope("Launching Flickr homepage"))
            {
                if (!string.IsNullOrEmpty(FlickrServer.CurrentUserInfo.PicturesUrl))
                {
                    Launcher.Open(FlickrServer.CurrentUserInfo.PicturesUrl);
                }
            }
        }

        private void websiteLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The label's own text is the address that gets opened.
            Launcher.Open(websiteLabel.Text);
            e.Link.Visited = true;
        } 
        #endregion
    }
}
