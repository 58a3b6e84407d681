/*
 * Holds the upload settings for one picture file and tells listeners about every change. Each
 * property setter stores its value and then raises PropertyChanged with one of the name constants.
 * The Description setter rewrites line breaks, and the SetIds and GroupIds setters filter their
 * input. The parameterless constructor fills a new picture from the application's default
 * settings. The copy constructor copies another picture through the same setters. UploadedPicture
 * adds the time the picture was uploaded.
 */
using System;
using System.Collections.Generic;
using Schedulr.Helpers;
using System.Xml.Serialization;
using Schedulr.Properties;
using System.ComponentModel;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace Schedulr.Configuration {
    /// <summary>
    /// The XML attributes on its properties give its serialized shape. ShortFileName, FileSize and
    /// FileSizeString are computed from the file name and are kept out of the XML.
    /// </summary>
    [Serializable]
    public class Picture : INotifyPropertyChanged 
    {
        /// <summary>
        /// These names are passed in PropertyChangedEventArgs, so a listener can compare the
        /// event's property name against these constants to tell which setter ran.
        /// </summary>
        public const string PropertyNameFileName = "FileName";
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NameTags")]
        public const string PropertyNameTags = "Tags";
        public const string PropertyNamePhotoset = "Photoset";
        public const string PropertyNameIsPublic = "IsPublic";
        public const string PropertyNameIsFamily = "IsFamily";
        public const string PropertyNameIsFriend = "IsFriend";
        public const string PropertyNameTitle = "Title";
        public const string PropertyNameDescription = "Description";
        public const string PropertyNameSetIds = "SetIds";
        public const string PropertyNameGroupIds = "GroupIds";
        public const string PropertyNameUploadWithNext = "UploadWithNext";

        string fileName;
        string tags;
        string photoset;
        bool isPublic;
        bool isFamily;
        bool isFriend;
        string title;
        string description;
        /// <summary>
        /// These start as empty arrays rather than null, so a new picture always reports zero ids
        /// until a setter or constructor replaces them.
        /// </summary>
        string[] setIds = new string[0];
        string[] groupIds = new string[0];
        bool uploadWithNext;

        [XmlAttribute]
        public string FileName {
            get { return fileName; }
            set {
                fileName = value;
                // Every setter raises the event even when the new value equals the old one.
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameFileName));
            }
        }

        [XmlAttribute]
        public string Tags {
            get { return tags; }
            set {
                tags = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameTags));
            }
        }

        [XmlAttribute]
        public string Photoset {
            get { return photoset; }
            set {
                photoset = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNamePhotoset));
            }
        }

        [XmlAttribute]
        public bool IsPublic {
            get { return isPublic; }
            set {
                isPublic = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameIsPublic));
            }
        }

        [XmlAttribute]
        public bool IsFamily {
            get { return isFamily; }
            set {
                isFamily = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameIsFamily));
            }
        }

        [XmlAttribute]
        public bool IsFriend {
            get { return isFriend; }
            set {
                isFriend = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameIsFriend));
            }
        }

        [XmlElement]
        public string Title {
            get { return title; }
            set {
                title = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameTitle));
            }
        }

        [XmlElement]
        public string Description {
            get { return description; }
            set {
                description = value;
                // Workaround for Flickr API bug:
                if(description != null && !description.Contains("\r\n")) {
                    description = description.Replace("\n", "\r\n");
                }
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameDescription));
            }
        }

        [XmlAttribute]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string[] SetIds {
            get { return setIds; }
            set {
                // Builds a new array that keeps only non-empty entries. For example, {"x", "",
                // null, "y"} is stored as {"x", "y"}. A null value is stored as an empty array,
                // never as null.
                List<string> list = new List<string>();
                if (value != null) {
                    foreach (string item in value) {
                        if (!string.IsNullOrEmpty(item)) {
                            list.Add(item);
                        }
                    }
                }
                setIds = list.ToArray();
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameSetIds));
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [XmlAttribute]
        public string[] GroupIds {
            get { return groupIds; }
            set {
                // Filters the same way as SetIds: null becomes an empty array, and null or empty
                // ids are dropped.
                List<string> list = new List<string>();
                if (value != null) {
                    foreach (string item in value) {
                        if (!string.IsNullOrEmpty(item)) {
                            list.Add(item);
                        }
                    }
                }
                groupIds = list.ToArray();
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameGroupIds));
            }
        }

        [XmlAttribute]
        public bool UploadWithNext {
            get { return uploadWithNext; }
            set {
                uploadWithNext = value;
                OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameUploadWithNext));
            }
        }

        [XmlIgnore]
        public string ShortFileName {
            get {
                // A null or empty name is returned unchanged instead of being passed to
                // Path.GetFileName.
                if (string.IsNullOrEmpty(fileName)) {
                    return fileName;
                }
                return Path.GetFileName(fileName);
            }
        }

        [XmlIgnore]
        public long FileSize {
            get {
                if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) {
                    // -1 marks "no size known", either because no name is set or because no file
                    // exists at that path. FileSizeString depends on this value.
                    return -1L;
                }
                return new FileInfo(fileName).Length;
            }
        }

        [XmlIgnore]
        public string FileSizeString {
            get {
                long size = FileSize;
                // The -1 marker from FileSize becomes an empty string, so a missing file shows no
                // size.
                if (size < 0L) {
                    return string.Empty;
                }
                return Converter.GetBytesAsString(size);
            }
        }

        public Picture() {
            // These defaults go through the setters, so Description gets its line-break rewrite
            // here too.
            IsFamily = Settings.Default.DefaultFamily;
            IsFriend = Settings.Default.DefaultFriend;
            IsPublic = Settings.Default.DefaultPublic;
            Description = Settings.Default.DefaultDescription;
            Tags = Settings.Default.DefaultTags;
            Title = Settings.Default.DefaultTitle;
            // The id defaults are written straight to the fields and skip the setters. They are
            // therefore not filtered for empty entries and raise no change event.
            setIds = Converter.CollectionToArray(Settings.Default.DefaultSets);
            groupIds = Converter.CollectionToArray(Settings.Default.DefaultGroups);
            UploadWithNext = Settings.Default.DefaultUploadWithNext;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so the settings defaults are
        /// never applied here; each field is copied from the source instead. A null source throws
        /// when its first property is read.
        /// </summary>
        public Picture(Picture picture) {
            Description = picture.Description;
            FileName = picture.FileName;
            IsFamily = picture.IsFamily;
            IsFriend = picture.IsFriend;
            IsPublic = picture.IsPublic;
            Tags = picture.Tags;
            Photoset = picture.Photoset;
            Title = picture.Title;
            // Going through the setters gives this copy its own filtered arrays instead of sharing
            // the source's arrays.
            SetIds = picture.SetIds;
            GroupIds = picture.GroupIds;
            UploadWithNext = picture.UploadWithNext;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e) {
            // The check is needed because nobody may be subscribed, for example while a
            // constructor is still running.
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }
    }

    /// <summary>
    /// The parameterless constructor is the one XmlSerializer uses. It runs Picture's default
    /// constructor first, so the settings defaults apply until deserialized values overwrite them.
    /// </summary>
    [Serializable]
    public class UploadedPicture : Picture {
        DateTime uploaded;

        [XmlAttribute]
        public DateTime Uploaded {
            get { return uploaded; }
            // Unlike the base properties, this setter raises no change event.
            set { uploaded = value; }
        }

        public UploadedPicture() {}

        public UploadedPicture(Picture picture) : 
            base(picture) 
        {
            // The stamp is local time taken when the copy is made.
            Uploaded = DateTime.Now;
        }
    }
}
