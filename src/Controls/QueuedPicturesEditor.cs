using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Schedulr.Configuration;
using Schedulr.Helpers;
using Schedulr.Properties;

namespace Schedulr.Controls {
    /// <summary>
    /// Lists pictures, a row each, and edits the selected ones in a PictureEditor below the list.
    /// With AllowDrop, picture files dropped on it join the end of its list.
    /// </summary>
    public class QueuedPicturesEditor : UserControl {
        const int PropertyIdTitle = 0x9C9B;
        const int PropertyIdDescription = 0x010E;
        const int PropertyIdKeywords = 0x9C9E;

        readonly ListView picturesListView = new ListView();
        readonly ImageList previewImageList = new ImageList();
        readonly PictureEditor pictureEditor = new PictureEditor();
        IList pictures = new List<Picture>();

        public QueuedPicturesEditor() {
            previewImageList.ImageSize = new Size(48, 48);
            previewImageList.ColorDepth = ColorDepth.Depth32Bit;
            picturesListView.Dock = DockStyle.Fill;
            picturesListView.View = View.Details;
            picturesListView.FullRowSelect = true;
            picturesListView.HideSelection = false;
            picturesListView.SelectedIndexChanged += delegate { pictureEditor.SetPictures(GetSelectedPictures()); };
            picturesListView.DragEnter += picturesListView_DragEnter;
            picturesListView.DragDrop += picturesListView_DragDrop;
            // Mono hides the column headers of a list that changed while it was hidden, as on
            // another tab; an update once it shows brings them back.
            picturesListView.VisibleChanged += delegate {
                if (picturesListView.Visible) {
                    picturesListView.BeginUpdate();
                    picturesListView.EndUpdate();
                }
            };
            pictureEditor.Dock = DockStyle.Bottom;
            pictureEditor.PropertyChanged += delegate {
                foreach (ListViewItem item in picturesListView.SelectedItems) {
                    UpdateItem(item);
                }
            };
            Controls.Add(picturesListView);
            Controls.Add(pictureEditor);
            Settings.Default.PropertyChanged += Settings_PropertyChanged;
        }

        /// <summary>
        /// Shows the list's pictures; an UploadedPicture's row also shows its upload time.
        /// </summary>
        public void Initialize(IList pictures) {
            this.pictures = pictures;
            if (picturesListView.Columns.Count == 0) {
                picturesListView.Columns.Add("File", 180);
                picturesListView.Columns.Add("Size", 70);
                picturesListView.Columns.Add("Title", 250);
                if (pictures is IList<UploadedPicture>) {
                    picturesListView.Columns.Add("Uploaded", 150);
                }
            }
            ShowPictures();
        }

        void ShowPictures() {
            picturesListView.BeginUpdate();
            picturesListView.Items.Clear();
            previewImageList.Images.Clear();
            picturesListView.SmallImageList = Settings.Default.ShowInlinePreviews ? previewImageList : null;
            foreach (Picture picture in pictures) {
                AddItem(picture);
            }
            picturesListView.EndUpdate();
            pictureEditor.SetPictures(GetSelectedPictures());
        }

        void AddItem(Picture picture) {
            ListViewItem item = new ListViewItem();
            item.Tag = picture;
            item.SubItems.Add(string.Empty);
            item.SubItems.Add(string.Empty);
            if (picturesListView.Columns.Count > 3) {
                item.SubItems.Add(((UploadedPicture)picture).Uploaded.ToString(CultureInfo.CurrentCulture));
            }
            if (picturesListView.SmallImageList != null) {
                item.ImageIndex = AddPreview(picture.FileName);
            }
            UpdateItem(item);
            picturesListView.Items.Add(item);
        }

        static void UpdateItem(ListViewItem item) {
            Picture picture = (Picture)item.Tag;
            item.Text = picture.ShortFileName;
            item.SubItems[1].Text = picture.FileSizeString;
            item.SubItems[2].Text = picture.Title;
        }

        /// <summary>
        /// Adds a thumbnail of the file to the previews; -1 when the file is no picture.
        /// </summary>
        int AddPreview(string fileName) {
            Image image = LoadImage(fileName);
            if (image == null) {
                return -1;
            }
            Size size = previewImageList.ImageSize;
            // The image list keeps the preview, so only the picture itself is disposed.
            Bitmap preview = new Bitmap(size.Width, size.Height);
            using (image)
            using (Graphics graphics = Graphics.FromImage(preview)) {
                float scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
                int width = (int)(image.Width * scale);
                int height = (int)(image.Height * scale);
                graphics.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
                previewImageList.Images.Add(preview);
            }
            return previewImageList.Images.Count - 1;
        }

        static Image LoadImage(string fileName) {
            try {
                return Image.FromFile(fileName);
            } catch (Exception exc) when (exc is OutOfMemoryException || exc is ArgumentException || exc is System.IO.IOException) {
                Logger.Log("Could not read the picture " + fileName, exc);
                return null;
            }
        }

        List<Picture> GetSelectedPictures() {
            List<Picture> selected = new List<Picture>();
            foreach (ListViewItem item in picturesListView.SelectedItems) {
                selected.Add((Picture)item.Tag);
            }
            return selected;
        }

        void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "ShowInlinePreviews") {
                ShowPictures();
            }
        }

        public override bool AllowDrop {
            get { return base.AllowDrop; }
            set {
                base.AllowDrop = value;
                picturesListView.AllowDrop = value;
            }
        }

        void picturesListView_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Each dropped file joins the list as a new Picture with the default settings and, with
        /// RetrieveMetaData, the title, description and tags that the file itself holds.
        /// </summary>
        void picturesListView_DragDrop(object sender, DragEventArgs e) {
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames == null) {
                return;
            }
            foreach (string fileName in fileNames) {
                Picture picture = new Picture();
                picture.FileName = fileName;
                if (Settings.Default.RetrieveMetaData) {
                    RetrieveMetaData(picture);
                }
                pictures.Add(picture);
                AddItem(picture);
            }
        }

        static void RetrieveMetaData(Picture picture) {
            Image image = LoadImage(picture.FileName);
            if (image == null) {
                return;
            }
            using (image) {
                foreach (PropertyItem property in image.PropertyItems) {
                    if (property.Id == PropertyIdTitle) {
                        picture.Title = GetText(property, Encoding.Unicode) ?? picture.Title;
                    } else if (property.Id == PropertyIdDescription) {
                        picture.Description = GetText(property, Encoding.UTF8) ?? picture.Description;
                    } else if (property.Id == PropertyIdKeywords) {
                        picture.Tags = KeywordsToTags(GetText(property, Encoding.Unicode)) ?? picture.Tags;
                    }
                }
            }
        }

        /// <summary>
        /// The property's text without its terminating nulls; null when it is empty.
        /// </summary>
        static string GetText(PropertyItem property, Encoding encoding) {
            string text = encoding.GetString(property.Value).TrimEnd('\0').Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>
        /// Keywords separated by semicolons become tags separated by spaces, with a keyword of
        /// several words in double quotes: "Belgium;French Fries" gives Belgium "French Fries".
        /// </summary>
        static string KeywordsToTags(string keywords) {
            if (keywords == null) {
                return null;
            }
            List<string> tags = new List<string>();
            foreach (string keyword in keywords.Split(';')) {
                string tag = keyword.Trim();
                if (tag.Length > 0) {
                    tags.Add(tag.Contains(" ") ? "\"" + tag + "\"" : tag);
                }
            }
            return tags.Count == 0 ? null : string.Join(" ", tags.ToArray());
        }
    }
}
