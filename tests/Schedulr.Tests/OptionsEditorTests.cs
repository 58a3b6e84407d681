/*
 * Checks the options panel hosted in a plain form: default picture values flowing into new
 * pictures, option check boxes kept in the settings, and the log button. The constructor signs in
 * again after the panel exists, and Dispose closes the form after each test.
 */
using System;
using System.Windows.Forms;
using Schedulr.Configuration;
using Schedulr.Controls;
using Schedulr.Helpers;
using Schedulr.Properties;
using Xunit;

namespace Schedulr.Tests {
    public class OptionsEditorTests : IDisposable {
        readonly Form form = new Form();
        readonly OptionsEditor optionsEditor;

        public OptionsEditorTests() {
            TestEnvironment.Reset();
            optionsEditor = new OptionsEditor();
            form.Controls.Add(optionsEditor);
            form.Show();
            // The set list assertion below relies on this login, made after the panel exists, to
            // find the account's sets.
            FlickrServer.Login();
        }

        public void Dispose() {
            form.Close();
        }

        [Fact]
        public void PictureDefaultsReachNewPicturesAndAreKept() {
            PictureEditor defaultPictureEditor = TestEnvironment.GetField<PictureEditor>(optionsEditor, "defaultPictureEditor");
            TextBox titleTextBox = TestEnvironment.GetField<TextBox>(defaultPictureEditor, "titleTextBox");
            CheckedListBox setsCheckedListBox = TestEnvironment.GetField<CheckedListBox>(defaultPictureEditor, "setsCheckedListBox");
            // The Tags box lies below the Description box, where it can be clicked.
            Assert.True(TestEnvironment.GetField<TextBox>(defaultPictureEditor, "tagsTextBox").Top > TestEnvironment.GetField<TextBox>(defaultPictureEditor, "descriptionTextBox").Bottom);

            titleTextBox.Text = "Holiday";
            // Setting Text alone does not validate, so OnValidated is invoked to let the editor
            // take the value.
            TestEnvironment.Call(titleTextBox, "OnValidated", EventArgs.Empty);
            Assert.Equal("Holidays", setsCheckedListBox.Items[0].ToString());
            setsCheckedListBox.SetItemChecked(0, true);

            // A new Picture is expected to take the default title and the ID of the checked first
            // set.
            Picture picture = new Picture();
            Assert.Equal("Holiday", picture.Title);
            Assert.Equal(new[] { "72157600000000001" }, picture.SetIds);
            // Saving and reading a new Settings instance shows the default reached storage.
            Settings.Default.Save();
            Assert.Equal("Holiday", new Settings().DefaultTitle);
        }

        [Fact]
        public void OptionsAreKeptInTheSettings() {
            Assert.True(Settings.Default.RetrieveMetaData);
            // RetrieveMetaData starts at Reset's default of true; no apply step follows, so the
            // boxes must write through to Settings.Default.
            TestEnvironment.GetField<CheckBox>(optionsEditor, "retrieveMetaDataCheckBox").Checked = false;
            TestEnvironment.GetField<CheckBox>(optionsEditor, "showInlinePreviewsCheckBox").Checked = true;
            TestEnvironment.GetField<CheckBox>(optionsEditor, "deleteFileAfterUploadCheckBox").Checked = true;
            Settings.Default.Save();

            Settings kept = new Settings();
            Assert.False(kept.RetrieveMetaData);
            Assert.True(kept.ShowInlinePreviews);
            Assert.True(kept.DeleteFileAfterUpload);
        }

        [Fact]
        public void OpenLogFileOpensTheLog() {
            // The entry is written before the button is clicked, so the opened log is expected to
            // hold it with its level in brackets.
            Logger.Log("Something worth reading", System.Diagnostics.TraceEventType.Information);
            TestEnvironment.Call(optionsEditor, "openLogFileButton_Click", optionsEditor, EventArgs.Empty);
            Assert.Equal(Logger.DefaultLogFilePath, TestEnvironment.WaitForOpened());
            Assert.Contains("[Information] Something worth reading", System.IO.File.ReadAllText(Logger.DefaultLogFilePath));
        }
    }
}
