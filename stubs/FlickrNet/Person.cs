// Part of the stand-in for the FlickrNet library and the Flickr service (see Flickr.cs): the
// account and upload records that it reads from and keeps in the account folder.

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FlickrNet {
    /// <summary>
    /// The account, as account.xml in the account folder describes it.
    /// </summary>
    [XmlRoot("Account")]
    public class Person {
        [XmlAttribute] public string UserName;
        [XmlAttribute] public bool IsPro;
        [XmlAttribute] public string PhotosUrl;
        /// <summary>The buddy icon's file name in the account folder.</summary>
        [XmlAttribute] public string BuddyIcon;
        [XmlIgnore] public string BuddyIconUrl;
        [XmlAttribute] public long BandwidthMax;
        [XmlAttribute] public long BandwidthUsed;
        [XmlAttribute] public long FileSizeMax;
        [XmlElement("Set")] public Photoset[] Sets = new Photoset[0];
        [XmlElement("Group")] public MemberGroupInfo[] Groups = new MemberGroupInfo[0];
    }

    public class Photoset {
        [XmlAttribute] public string PhotosetId;
        [XmlAttribute] public string Title;
    }

    public class MemberGroupInfo {
        [XmlAttribute] public string GroupId;
        [XmlAttribute] public string GroupName;
    }

    /// <summary>
    /// What the account keeps of an uploaded picture, in uploads/ID.xml beside its file.
    /// </summary>
    [XmlRoot("Photo")]
    public class UploadedPhoto {
        [XmlAttribute] public string FileName;
        public string Title;
        public string Description;
        public string Tags;
        [XmlAttribute] public bool IsPublic;
        [XmlAttribute] public bool IsFamily;
        [XmlAttribute] public bool IsFriend;
        [XmlElement("Set")] public List<string> SetIds = new List<string>();
        [XmlElement("Group")] public List<string> GroupIds = new List<string>();
    }

    [Serializable]
    public class FlickrException : Exception {
        public FlickrException(string message) : base(message) {}
    }
}
