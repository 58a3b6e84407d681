/*
 * Lets the user edit default picture values, toggle options and run account and configuration
 * actions. The designer binds the three check boxes directly to Settings.Default, so they update
 * as each box changes. The default-picture fields work differently: they flow through a Picture
 * object whose PropertyChanged event copies them into the settings. Buttons switch the Flickr
 * user, open the log, export or import the configuration, and raise UndoChangesRequested so the
 * host performs the undo.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Globalization;

using Schedulr.Helpers;
using Schedulr.Tools;
using Schedulr.Configuration;
using Schedulr.Properties;

#endregion

namespace Schedulr.Controls {
	public partial class OptionsEditor : UserControl {
		#region Fields

		/// <summary>
		/// Exists only to collect the values that UpdateSettings copies into the Default* settings.
		/// </summary>
		private Picture defaultPicture;
		#endregion

		#region Constructors

		public OptionsEditor() {
			InitializeComponent();

			// Must follow InitializeComponent, because it uses defaultPictureEditor, which is
			// created there.
			Initialize();
		}

		#endregion

		#region Methods

		private void Initialize() {
			defaultPicture = new Picture();
			defaultPicture.PropertyChanged += (sender, e) => { UpdateSettings(); };
			defaultPictureEditor.SetPictures(new Picture[] { defaultPicture });
		}
		/// <summary>
		/// Runs on any property change and copies every field, not just the changed one; set and
		/// group id arrays become collections.
		/// </summary>
		private void UpdateSettings() {
			Settings settings = Settings.Default;
			Picture pic = defaultPicture;

			settings.DefaultDescription = pic.Description;
			settings.DefaultUploadWithNext = pic.UploadWithNext;
			settings.DefaultFamily = pic.IsFamily;
			settings.DefaultFriend = pic.IsFriend;
			settings.DefaultPublic = pic.IsPublic;
			settings.DefaultTags = pic.Tags;
			settings.DefaultTitle = pic.Title;
			settings.DefaultSets = Converter.ArrayToCollection(pic.SetIds);
			settings.DefaultGroups = Converter.ArrayToCollection(pic.GroupIds);
		}
		private void switchUserButton_Click(object sender, EventArgs e) {
			using (new UIActionScope("Switching user...")) {
				FlickrServer.SwitchUser();
			}
		}
		private void openLogFileButton_Click(object sender, EventArgs e) {
			// When no log file exists the click does nothing.
			if (File.Exists(Logger.DefaultLogFilePath))
				Launcher.Open(Logger.DefaultLogFilePath);
		}
		private void undoChangesButton_Click(object sender, EventArgs e) {
			DialogResult result = MessageBox.Show(this, "Are you sure you want to undo all your changes?", "Undo changes?", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes)
				OnUndoChangesRequested(EventArgs.Empty);
		}
		private void exportConfigurationButton_Click(object sender, EventArgs e) {
			DialogResult result = exportConfigurationSaveFileDialog.ShowDialog(this);
			if (result == DialogResult.OK) {
				SchedulrConfiguration.Instance.Export(exportConfigurationSaveFileDialog.FileName);
			}
		}
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void importConfigurationButton_Click(object sender, EventArgs e) {
			DialogResult result = importConfigurationOpenFileDialog.ShowDialog(this);
			if (result == DialogResult.OK) {
				// Any import failure is caught and shown as a warning rather than propagating;
				// export failures are not caught here.
				try {
					SchedulrConfiguration.Instance.Import(importConfigurationOpenFileDialog.FileName);
				} catch (Exception) {
					MessageBox.Show(
						this,
						String.Format(
							CultureInfo.CurrentCulture,
							"The specified configuration file could not be imported.{0}See the log file for more information.",
							Environment.NewLine
						),
						"Error importing configuration",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
				}
			}
		}
		#endregion

		#region Events

		public event EventHandler<EventArgs> UndoChangesRequested;
		protected void OnUndoChangesRequested(EventArgs e) {
			if (UndoChangesRequested != null)
				UndoChangesRequested(this, e);
		}

		#endregion
	}
}
