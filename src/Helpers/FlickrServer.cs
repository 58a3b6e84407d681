using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FlickrNet;
using Schedulr.Configuration;
using Schedulr.Properties;

namespace Schedulr.Helpers {
    /// <summary>
    /// Signs in to Flickr, keeping the token in the settings, holds the signed-in user's details
    /// and uploads the queued pictures.
    /// </summary>
    internal static class FlickrServer {
        static readonly Flickr flickr = new Flickr();
        static UserInfo currentUserInfo;

        public static event EventHandler<EventArgs> CurrentUserChanged;

        /// <summary>
        /// Null while nobody is logged in.
        /// </summary>
        public static UserInfo CurrentUserInfo {
            get { return currentUserInfo; }
        }

        /// <summary>
        /// Signs in with the kept token, or else asks the user to authorize Schedulr; a cancelled
        /// sign-in leaves nobody logged in.
        /// </summary>
        public static void Login() {
            if (LoginWithKeptToken()) {
                return;
            }
            string frob = flickr.AuthGetFrob();
            Launcher.Open(flickr.AuthCalcUrl(frob));
            DialogResult result = MessageBox.Show(
                "Please authorize Schedulr to use your Flickr account in the browser window that has opened, then click OK.",
                "Log in to Flickr", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK) {
                Settings.Default.FlickrAuthToken = flickr.AuthGetToken(frob);
                // Kept at once, so that a background upload can sign in while the window is open.
                Settings.Default.Save();
                LoginWithKeptToken();
            }
        }

        /// <summary>
        /// Signs in without asking, with the token kept from an earlier sign-in; false when there
        /// is none or Flickr refuses it.
        /// </summary>
        public static bool LoginWithKeptToken() {
            string token = Settings.Default.FlickrAuthToken;
            if (string.IsNullOrEmpty(token)) {
                return false;
            }
            flickr.AuthToken = token;
            Person person;
            try {
                person = flickr.PeopleGetInfo();
            } catch (FlickrException exc) {
                Logger.Log("Could not log in to Flickr with the kept token", exc);
                return false;
            }
            string status = string.Format(CultureInfo.CurrentCulture, "{0} of {1} uploaded this month, {2} per picture at most",
                Converter.GetBytesAsString(person.BandwidthUsed), Converter.GetBytesAsString(person.BandwidthMax),
                Converter.GetBytesAsString(person.FileSizeMax));
            SetCurrentUser(new UserInfo(person.UserName, person.PhotosUrl, person.BuddyIconUrl, status,
                person.IsPro, person.FileSizeMax, person.Groups, person.Sets));
            Logger.Log("Logged in to Flickr as " + person.UserName, TraceEventType.Information);
            return true;
        }

        /// <summary>
        /// Forgets the kept token and signs in again; when that is cancelled, the program is left
        /// with no account and closes.
        /// </summary>
        public static void SwitchUser() {
            Settings.Default.FlickrAuthToken = string.Empty;
            SetCurrentUser(null);
            Login();
            if (currentUserInfo == null) {
                Application.Exit();
            }
        }

        static void SetCurrentUser(UserInfo userInfo) {
            currentUserInfo = userInfo;
            if (CurrentUserChanged != null) {
                CurrentUserChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Uploads the first queued picture and, while a picture of the batch is to be uploaded
        /// with the next, the one after it. An uploaded picture moves to the uploaded pictures;
        /// one that is missing or too large is logged and stays queued.
        /// </summary>
        public static void UploadNextPictures(SchedulrConfiguration configuration) {
            List<Picture> batch = new List<Picture>();
            foreach (Picture picture in configuration.QueuedPictures) {
                batch.Add(picture);
                if (!picture.UploadWithNext) {
                    break;
                }
            }
            foreach (Picture picture in batch) {
                long size = picture.FileSize;
                if (size < 0 || size > currentUserInfo.MaxFileSize) {
                    Logger.Log("Not uploading " + picture.FileName + ": the file is missing or larger than " +
                        Converter.GetBytesAsString(currentUserInfo.MaxFileSize), TraceEventType.Warning);
                    continue;
                }
                string photoId = flickr.UploadPicture(picture.FileName, picture.Title, picture.Description, picture.Tags,
                    picture.IsPublic, picture.IsFamily, picture.IsFriend);
                foreach (string setId in picture.SetIds) {
                    flickr.PhotosetsAddPhoto(setId, photoId);
                }
                foreach (string groupId in picture.GroupIds) {
                    flickr.GroupsPoolsAdd(photoId, groupId);
                }
                configuration.QueuedPictures.Remove(picture);
                configuration.UploadedPictures.Add(new UploadedPicture(picture));
                Logger.Log("Uploaded " + picture.FileName + " as photo " + photoId, TraceEventType.Information);
                if (Settings.Default.DeleteFileAfterUpload) {
                    File.Delete(picture.FileName);
                }
            }
        }
    }
}
