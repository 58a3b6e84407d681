/*
 * Exercises the queue editor on a list it fills and edits in place. Files are dropped through
 * OnDragDrop with FileDrop data, rows are picked through ListViewItem.Selected, and edits go
 * through the picture editor's text boxes and their Validated step. The tests read the results
 * both from the list and from the rows' sub-items, where sub-item 2 is the title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Schedulr.Configuration;
using Schedulr.Controls;
using Schedulr.Properties;
using Xunit;

namespace Schedulr.Tests {
    public class QueuedPicturesEditorTests : IDisposable {
        readonly Form form = new Form();
        readonly List<Picture> pictures = new List<Picture>();
        readonly QueuedPicturesEditor editor = new QueuedPicturesEditor();
        readonly ListView listView;
        readonly PictureEditor pictureEditor;

        public QueuedPicturesEditorTests() {
            TestEnvironment.Reset();
            editor.AllowDrop = true;
            // Initialize hands over this list, which the tests then read to see what the editor
            // added or changed.
            editor.Initialize(pictures);
            form.Controls.Add(editor);
            form.Show();
            listView = TestEnvironment.GetField<ListView>(editor, "picturesListView");
            pictureEditor = TestEnvironment.GetField<PictureEditor>(editor, "pictureEditor");
        }

        public void Dispose() {
            form.Close();
        }

        void Drop(params string[] fileNames) {
            // FileDrop data carries the paths as a string array, as a drag from a file manager
            // would.
            DataObject data = new DataObject(DataFormats.FileDrop, fileNames);
            TestEnvironment.Call(listView, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        void Edit(string textBox, string text) {
            TextBox box = TestEnvironment.GetField<TextBox>(pictureEditor, textBox);
            box.Text = text;
            TestEnvironment.Call(box, "OnValidated", EventArgs.Empty);
        }

        void Select(params int[] indexes) {
            foreach (int index in indexes) {
                // This only sets Selected, so earlier selections stay; Select(0, 1) after
                // Select(0) selects both rows.
                listView.Items[index].Selected = true;
            }
        }

        [Fact]
        public void DroppedFilesJoinTheQueueWithTheDefaultsAndTheirMetadata() {
            Settings.Default.DefaultTags = "queued";
            Settings.Default.DefaultPublic = true;
            string tagged = TestEnvironment.CreatePicture("tagged.jpg");
            // other.jpg is a copy of plain.jpg, whose tags come out as the default 'queued',
            // unlike tagged.jpg's own.
            string other = TestEnvironment.CreatePicture("other.jpg", "plain.jpg");

            Drop(tagged, other);

            Assert.Equal(2, pictures.Count);
            // The first file's own title, description and tags replace the defaults; the tag with
            // a space comes back quoted.
            Assert.Equal("Sunset over Ghent", pictures[0].Title);
            Assert.Equal("The river at dusk", pictures[0].Description);
            Assert.Equal("Belgium \"French Fries\" dusk", pictures[0].Tags);
            // IsPublic still comes from the default.
            Assert.True(pictures[0].IsPublic);
            Assert.Equal("queued", pictures[1].Tags);
            Assert.Equal(other, pictures[1].FileName);
            Assert.Equal(new[] { "tagged.jpg", "other.jpg" }, new[] { listView.Items[0].Text, listView.Items[1].Text });
            Assert.Equal("Sunset over Ghent", listView.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void WithoutRetrieveMetaDataDroppedPicturesKeepTheDefaults() {
            Settings.Default.RetrieveMetaData = false;
            Settings.Default.DefaultTitle = "Untitled";

            Drop(TestEnvironment.CreatePicture("tagged.jpg"));

            Assert.Equal("Untitled", pictures[0].Title);
            // With no metadata read, the default title holds and the tags stay as Reset left them,
            // empty.
            Assert.Equal(string.Empty, pictures[0].Tags);
        }

        [Fact]
        public void PreviewsShowAndHideWithTheOption() {
            Drop(TestEnvironment.CreatePicture("a.jpg"));
            Assert.Null(listView.SmallImageList);

            // Changing the setting alone attaches the image list, so the editor follows setting
            // changes while shown.
            Settings.Default.ShowInlinePreviews = true;
            Assert.NotNull(listView.SmallImageList);
            Assert.Equal(0, listView.Items[0].ImageIndex);
            Assert.Equal(48, listView.SmallImageList.Images[0].Width);

            Settings.Default.ShowInlinePreviews = false;
            Assert.Null(listView.SmallImageList);
        }

        [Fact]
        public void EditsOfOneOrSeveralSelectedPicturesShowInTheRows() {
            Settings.Default.RetrieveMetaData = false;
            Settings.Default.DefaultTags = "old";
            Drop(TestEnvironment.CreatePicture("a.jpg"), TestEnvironment.CreatePicture("b.jpg"));

            Select(0);
            Edit("titleTextBox", "First");
            Assert.Equal("First", listView.Items[0].SubItems[2].Text);

            Select(0, 1);
            // With two rows selected the Tags box starts empty and its entry is appended: 'old' +
            // ' ' + 'new' gives 'old new' on each picture.
            Assert.Equal(string.Empty, TestEnvironment.GetField<TextBox>(pictureEditor, "tagsTextBox").Text);
            Edit("tagsTextBox", "new");
            // The title, by contrast, replaces each picture's title.
            Edit("titleTextBox", "Both");
            Assert.Equal(new[] { "old new", "old new" }, new[] { pictures[0].Tags, pictures[1].Tags });
            Assert.Equal("Both", listView.Items[1].SubItems[2].Text);
        }

        [Fact]
        public void UploadedPicturesShowTheirUploadTime() {
            UploadedPicture uploaded = new UploadedPicture(new Picture());
            QueuedPicturesEditor viewer = new QueuedPicturesEditor();
            // Given uploaded pictures, the editor adds a fourth column holding each Uploaded
            // time's ToString text.
            viewer.Initialize(new List<UploadedPicture> { uploaded });

            ListView uploadedList = TestEnvironment.GetField<ListView>(viewer, "picturesListView");
            Assert.Equal("Uploaded", uploadedList.Columns[3].Text);
            Assert.Equal(uploaded.Uploaded.ToString(), uploadedList.Items[0].SubItems[3].Text);
        }
    }
}
