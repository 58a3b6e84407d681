/*
 * Checks sign-in against the account folder: Reset's token, registered in tokens.txt through
 * AuthGetFrob and AuthGetToken, must let Login read account.xml into the current user and into a
 * picture editor's lists, and a token never registered must be refused.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Schedulr.Controls;
using Schedulr.Helpers;
using Schedulr.Properties;
using Xunit;

namespace Schedulr.Tests {
    public class FlickrServerTests {
        [Fact]
        public void SignInWithTheKeptTokenReadsTheAccountIntoEveryPictureEditor() {
            // Reset already signed in once, so the counter added afterwards counts only the Login
            // below.
            TestEnvironment.Reset();
            PictureEditor pictureEditor = new PictureEditor();
            int changes = 0;
            FlickrServer.CurrentUserChanged += delegate { changes++; };
            FlickrServer.Login();

            UserInfo info = FlickrServer.CurrentUserInfo;
            Assert.Equal(1, changes);
            Assert.Equal("Sample Photographer", info.UserName);
            Assert.True(info.Pro);
            // 20971520 bytes is 20 × 1024 × 1024, the 20 MB per-picture limit.
            Assert.Equal(20971520, info.MaxFileSize);
            Assert.Equal("https://www.flickr.com/photos/samplephotographer/", info.PicturesUrl);
            CheckedListBox sets = TestEnvironment.GetField<CheckedListBox>(pictureEditor, "setsCheckedListBox");
            CheckedListBox groups = TestEnvironment.GetField<CheckedListBox>(pictureEditor, "groupsCheckedListBox");
            Assert.Equal(new[] { "Holidays", "Family" }, new[] { sets.Items[0].ToString(), sets.Items[1].ToString() });
            Assert.Equal(new[] { "Sunsets", "Black and White" }, new[] { groups.Items[0].ToString(), groups.Items[1].ToString() });
        }

        [Fact]
        public void TokenTheAccountNeverGrantedIsRefusedAndLogged() {
            TestEnvironment.Reset();
            // Because this token is absent from tokens.txt, CheckToken throws; the login is
            // expected to return false and log the message instead.
            Settings.Default.FlickrAuthToken = "not-granted";

            Assert.False(FlickrServer.LoginWithKeptToken());

            Assert.Contains("Invalid auth token", File.ReadAllText(Logger.DefaultLogFilePath));
        }
    }
}
