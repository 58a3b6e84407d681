// Stand-in for the FlickrNet library and the Flickr service together, which can't be had here.
// The account is a folder on this machine named by the FLICKR_ACCOUNT environment variable:
// account.xml there describes the user, tokens.txt keeps the granted tokens, and every upload is
// kept in its uploads folder as the picture file and an XML record of its details.

using System;
using System.IO;
using System.Xml.Serialization;

namespace FlickrNet {
    /// <summary>
    /// The client for the account folder named by FLICKR_ACCOUNT.
    /// </summary>
    public class Flickr {
        public const string AccountFolderVariable = "FLICKR_ACCOUNT";

        readonly string folder = Environment.GetEnvironmentVariable(AccountFolderVariable);
        string frob;

        /// <summary>
        /// The token that the account calls are made with.
        /// </summary>
        public string AuthToken { get; set; }

        public string AuthGetFrob() {
            frob = Guid.NewGuid().ToString("N");
            return frob;
        }

        /// <summary>
        /// The page where the user grants access: the stand-in's account file, since it grants
        /// access to that account whenever it is asked.
        /// </summary>
        public string AuthCalcUrl(string frob) {
            return new Uri(GetPath("account.xml")).AbsoluteUri + "#" + frob;
        }

        public string AuthGetToken(string frob) {
            if (frob == null || frob != this.frob) {
                throw new FlickrException("Invalid frob: " + frob);
            }
            string token = Guid.NewGuid().ToString("N");
            File.AppendAllText(GetPath("tokens.txt"), token + Environment.NewLine);
            return token;
        }

        public Person PeopleGetInfo() {
            CheckToken();
            using (Stream stream = File.OpenRead(GetPath("account.xml"))) {
                Person person = (Person)new XmlSerializer(typeof(Person)).Deserialize(stream);
                person.BuddyIconUrl = GetPath(person.BuddyIcon);
                return person;
            }
        }

        /// <summary>
        /// Keeps a copy of the file and a record of its details; returns the new photo's ID.
        /// </summary>
        public string UploadPicture(string fileName, string title, string description, string tags,
            bool isPublic, bool isFamily, bool isFriend) {
            CheckToken();
            Directory.CreateDirectory(GetPath("uploads"));
            string photoId = Guid.NewGuid().ToString("N");
            File.Copy(fileName, GetPath(Path.Combine("uploads", photoId + Path.GetExtension(fileName))));
            UploadedPhoto photo = new UploadedPhoto();
            photo.FileName = Path.GetFileName(fileName);
            photo.Title = title;
            photo.Description = description;
            photo.Tags = tags;
            photo.IsPublic = isPublic;
            photo.IsFamily = isFamily;
            photo.IsFriend = isFriend;
            SavePhoto(photoId, photo);
            return photoId;
        }

        public void PhotosetsAddPhoto(string photosetId, string photoId) {
            if (Array.Find(PeopleGetInfo().Sets, set => set.PhotosetId == photosetId) == null) {
                throw new FlickrException("Photoset not found: " + photosetId);
            }
            UploadedPhoto photo = LoadPhoto(photoId);
            photo.SetIds.Add(photosetId);
            SavePhoto(photoId, photo);
        }

        public void GroupsPoolsAdd(string photoId, string groupId) {
            if (Array.Find(PeopleGetInfo().Groups, group => group.GroupId == groupId) == null) {
                throw new FlickrException("Group not found: " + groupId);
            }
            UploadedPhoto photo = LoadPhoto(photoId);
            photo.GroupIds.Add(groupId);
            SavePhoto(photoId, photo);
        }

        void CheckToken() {
            string tokens = GetPath("tokens.txt");
            if (string.IsNullOrEmpty(AuthToken) || !File.Exists(tokens) ||
                Array.IndexOf(File.ReadAllLines(tokens), AuthToken) < 0) {
                throw new FlickrException("Invalid auth token");
            }
        }

        string GetPath(string name) {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) {
                throw new FlickrException("No account folder in " + AccountFolderVariable + ": " + folder);
            }
            return Path.Combine(Path.GetFullPath(folder), name);
        }

        UploadedPhoto LoadPhoto(string photoId) {
            string path = GetPath(Path.Combine("uploads", photoId + ".xml"));
            if (!File.Exists(path)) {
                throw new FlickrException("Photo not found: " + photoId);
            }
            using (Stream stream = File.OpenRead(path)) {
                return (UploadedPhoto)new XmlSerializer(typeof(UploadedPhoto)).Deserialize(stream);
            }
        }

        void SavePhoto(string photoId, UploadedPhoto photo) {
            using (Stream stream = File.Create(GetPath(Path.Combine("uploads", photoId + ".xml")))) {
                new XmlSerializer(typeof(UploadedPhoto)).Serialize(stream, photo);
            }
        }
    }
}
