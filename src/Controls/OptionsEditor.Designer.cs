namespace Schedulr.Controls {
	partial class OptionsEditor {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.pictureDefaultsGroupBox = new System.Windows.Forms.GroupBox();
			this.defaultPictureEditor = new Schedulr.Controls.PictureEditor();
			this.retrieveMetaDataCheckBox = new System.Windows.Forms.CheckBox();
			this.actionsGroupBox = new System.Windows.Forms.GroupBox();
			this.exportConfigurationHelpLabel = new System.Windows.Forms.Label();
			this.undoChangesHelpLabel = new System.Windows.Forms.Label();
			this.openLogFileHelpLabel = new System.Windows.Forms.Label();
			this.switchUserHelpLabel = new System.Windows.Forms.Label();
			this.importConfigurationButton = new System.Windows.Forms.Button();
			this.exportConfigurationButton = new System.Windows.Forms.Button();
			this.undoChangesButton = new System.Windows.Forms.Button();
			this.openLogFileButton = new System.Windows.Forms.Button();
			this.switchUserButton = new System.Windows.Forms.Button();
			this.importConfigurationHelpLabel = new System.Windows.Forms.Label();
			this.optionsGroupBox = new System.Windows.Forms.GroupBox();
			this.showInlinePreviewsCheckBox = new System.Windows.Forms.CheckBox();
			this.deleteFileAfterUploadCheckBox = new System.Windows.Forms.CheckBox();
			this.importConfigurationOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.exportConfigurationSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.pictureDefaultsGroupBox.SuspendLayout();
			this.actionsGroupBox.SuspendLayout();
			this.optionsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureDefaultsGroupBox
			// 
			this.pictureDefaultsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureDefaultsGroupBox.Controls.Add(this.defaultPictureEditor);
			this.pictureDefaultsGroupBox.Controls.Add(this.retrieveMetaDataCheckBox);
			this.pictureDefaultsGroupBox.Location = new System.Drawing.Point(0, 0);
			this.pictureDefaultsGroupBox.Name = "pictureDefaultsGroupBox";
			this.pictureDefaultsGroupBox.Size = new System.Drawing.Size(752, 217);
			this.pictureDefaultsGroupBox.TabIndex = 0;
			this.pictureDefaultsGroupBox.TabStop = false;
			this.pictureDefaultsGroupBox.Text = "Picture Defaults";
			// 
			// defaultPictureEditor
			// 
			this.defaultPictureEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.defaultPictureEditor.Location = new System.Drawing.Point(6, 19);
			this.defaultPictureEditor.Name = "defaultPictureEditor";
			this.defaultPictureEditor.Size = new System.Drawing.Size(740, 166);
			this.defaultPictureEditor.TabIndex = 0;
			// 
			// retrieveMetaDataCheckBox
			// 
			this.retrieveMetaDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.retrieveMetaDataCheckBox.Checked = global::Schedulr.Properties.Settings.Default.RetrieveMetaData;
			this.retrieveMetaDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.retrieveMetaDataCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Schedulr.Properties.Settings.Default, "RetrieveMetaData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.retrieveMetaDataCheckBox.Location = new System.Drawing.Point(9, 191);
			this.retrieveMetaDataCheckBox.Name = "retrieveMetaDataCheckBox";
			this.retrieveMetaDataCheckBox.Size = new System.Drawing.Size(465, 24);
			this.retrieveMetaDataCheckBox.TabIndex = 1;
			this.retrieveMetaDataCheckBox.Text = "&Automatically retrieve metadata from picture.";
			// 
			// actionsGroupBox
			// 
			this.actionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.actionsGroupBox.Controls.Add(this.exportConfigurationHelpLabel);
			this.actionsGroupBox.Controls.Add(this.undoChangesHelpLabel);
			this.actionsGroupBox.Controls.Add(this.openLogFileHelpLabel);
			this.actionsGroupBox.Controls.Add(this.switchUserHelpLabel);
			this.actionsGroupBox.Controls.Add(this.importConfigurationButton);
			this.actionsGroupBox.Controls.Add(this.exportConfigurationButton);
			this.actionsGroupBox.Controls.Add(this.undoChangesButton);
			this.actionsGroupBox.Controls.Add(this.openLogFileButton);
			this.actionsGroupBox.Controls.Add(this.switchUserButton);
			this.actionsGroupBox.Controls.Add(this.importConfigurationHelpLabel);
			this.actionsGroupBox.Location = new System.Drawing.Point(0, 278);
			this.actionsGroupBox.Name = "actionsGroupBox";
			this.actionsGroupBox.Size = new System.Drawing.Size(752, 167);
			this.actionsGroupBox.TabIndex = 2;
			this.actionsGroupBox.TabStop = false;
			this.actionsGroupBox.Text = "Actions";
			// 
			// exportConfigurationHelpLabel
			// 
			this.exportConfigurationHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.exportConfigurationHelpLabel.AutoEllipsis = true;
			this.exportConfigurationHelpLabel.Location = new System.Drawing.Point(133, 102);
			this.exportConfigurationHelpLabel.Name = "exportConfigurationHelpLabel";
			this.exportConfigurationHelpLabel.Size = new System.Drawing.Size(613, 31);
			this.exportConfigurationHelpLabel.TabIndex = 7;
			this.exportConfigurationHelpLabel.Text = "Exports the current configuration (containing queued and uploaded pictures) to a file.";
			this.exportConfigurationHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// undoChangesHelpLabel
			// 
			this.undoChangesHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.undoChangesHelpLabel.AutoEllipsis = true;
			this.undoChangesHelpLabel.Location = new System.Drawing.Point(133, 73);
			this.undoChangesHelpLabel.Name = "undoChangesHelpLabel";
			this.undoChangesHelpLabel.Size = new System.Drawing.Size(613, 31);
			this.undoChangesHelpLabel.TabIndex = 5;
			this.undoChangesHelpLabel.Text = "Reloads the last saved configuration (containing queued and uploaded pictures). Since the application automatically saves all changes when it closes, this allows you to undo changes before closing.";
			this.undoChangesHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openLogFileHelpLabel
			// 
			this.openLogFileHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.openLogFileHelpLabel.AutoEllipsis = true;
			this.openLogFileHelpLabel.Location = new System.Drawing.Point(133, 44);
			this.openLogFileHelpLabel.Name = "openLogFileHelpLabel";
			this.openLogFileHelpLabel.Size = new System.Drawing.Size(613, 31);
			this.openLogFileHelpLabel.TabIndex = 3;
			this.openLogFileHelpLabel.Text = "Opens the file that contains the activity log for this application.";
			this.openLogFileHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// switchUserHelpLabel
			// 
			this.switchUserHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.switchUserHelpLabel.AutoEllipsis = true;
			this.switchUserHelpLabel.Location = new System.Drawing.Point(133, 15);
			this.switchUserHelpLabel.Name = "switchUserHelpLabel";
			this.switchUserHelpLabel.Size = new System.Drawing.Size(613, 31);
			this.switchUserHelpLabel.TabIndex = 1;
			this.switchUserHelpLabel.Text = "Changes the user that is logged on to Flickr. If you cancel authentication, the application will not be associated with a Flickr user account anymore and close.";
			this.switchUserHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// importConfigurationButton
			// 
			this.importConfigurationButton.Location = new System.Drawing.Point(6, 135);
			this.importConfigurationButton.Name = "importConfigurationButton";
			this.importConfigurationButton.Size = new System.Drawing.Size(121, 23);
			this.importConfigurationButton.TabIndex = 8;
			this.importConfigurationButton.Text = "I&mport Configuration...";
			this.importConfigurationButton.UseVisualStyleBackColor = true;
			this.importConfigurationButton.Click += new System.EventHandler(this.importConfigurationButton_Click);
			// 
			// exportConfigurationButton
			// 
			this.exportConfigurationButton.Location = new System.Drawing.Point(6, 106);
			this.exportConfigurationButton.Name = "exportConfigurationButton";
			this.exportConfigurationButton.Size = new System.Drawing.Size(121, 23);
			this.exportConfigurationButton.TabIndex = 6;
			this.exportConfigurationButton.Text = "E&xport Configuration...";
			this.exportConfigurationButton.UseVisualStyleBackColor = true;
			this.exportConfigurationButton.Click += new System.EventHandler(this.exportConfigurationButton_Click);
			// 
			// undoChangesButton
			// 
			this.undoChangesButton.Location = new System.Drawing.Point(6, 77);
			this.undoChangesButton.Name = "undoChangesButton";
			this.undoChangesButton.Size = new System.Drawing.Size(121, 23);
			this.undoChangesButton.TabIndex = 4;
			this.undoChangesButton.Text = "&Undo Changes";
			this.undoChangesButton.UseVisualStyleBackColor = true;
			this.undoChangesButton.Click += new System.EventHandler(this.undoChangesButton_Click);
			// 
			// openLogFileButton
			// 
			this.openLogFileButton.Location = new System.Drawing.Point(6, 48);
			this.openLogFileButton.Name = "openLogFileButton";
			this.openLogFileButton.Size = new System.Drawing.Size(121, 23);
			this.openLogFileButton.TabIndex = 2;
			this.openLogFileButton.Text = "&Open Log File";
			this.openLogFileButton.UseVisualStyleBackColor = true;
			this.openLogFileButton.Click += new System.EventHandler(this.openLogFileButton_Click);
			// 
			// switchUserButton
			// 
			this.switchUserButton.Location = new System.Drawing.Point(6, 19);
			this.switchUserButton.Name = "switchUserButton";
			this.switchUserButton.Size = new System.Drawing.Size(121, 23);
			this.switchUserButton.TabIndex = 0;
			this.switchUserButton.Text = "S&witch User...";
			this.switchUserButton.UseVisualStyleBackColor = true;
			this.switchUserButton.Click += new System.EventHandler(this.switchUserButton_Click);
			// 
			// importConfigurationHelpLabel
			// 
			this.importConfigurationHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.importConfigurationHelpLabel.AutoEllipsis = true;
			this.importConfigurationHelpLabel.Location = new System.Drawing.Point(133, 131);
			this.importConfigurationHelpLabel.Name = "importConfigurationHelpLabel";
			this.importConfigurationHelpLabel.Size = new System.Drawing.Size(613, 31);
			this.importConfigurationHelpLabel.TabIndex = 9;
			this.importConfigurationHelpLabel.Text = "Imports a configuration file (containing queued and uploaded pictures).";
			this.importConfigurationHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// optionsGroupBox
			// 
			this.optionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.optionsGroupBox.Controls.Add(this.showInlinePreviewsCheckBox);
			this.optionsGroupBox.Controls.Add(this.deleteFileAfterUploadCheckBox);
			this.optionsGroupBox.Location = new System.Drawing.Point(0, 223);
			this.optionsGroupBox.Name = "optionsGroupBox";
			this.optionsGroupBox.Size = new System.Drawing.Size(751, 49);
			this.optionsGroupBox.TabIndex = 1;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = "Options";
			// 
			// showInlinePreviewsCheckBox
			// 
			this.showInlinePreviewsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.showInlinePreviewsCheckBox.Checked = global::Schedulr.Properties.Settings.Default.ShowInlinePreviews;
			this.showInlinePreviewsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Schedulr.Properties.Settings.Default, "ShowInlinePreviews", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.showInlinePreviewsCheckBox.Location = new System.Drawing.Point(298, 19);
			this.showInlinePreviewsCheckBox.Name = "showInlinePreviewsCheckBox";
			this.showInlinePreviewsCheckBox.Size = new System.Drawing.Size(451, 24);
			this.showInlinePreviewsCheckBox.TabIndex = 1;
			this.showInlinePreviewsCheckBox.Text = "S&how picture previews in the picture list.";
			// 
			// deleteFileAfterUploadCheckBox
			// 
			this.deleteFileAfterUploadCheckBox.Checked = global::Schedulr.Properties.Settings.Default.DeleteFileAfterUpload;
			this.deleteFileAfterUploadCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Schedulr.Properties.Settings.Default, "DeleteFileAfterUpload", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.deleteFileAfterUploadCheckBox.Location = new System.Drawing.Point(8, 19);
			this.deleteFileAfterUploadCheckBox.Name = "deleteFileAfterUploadCheckBox";
			this.deleteFileAfterUploadCheckBox.Size = new System.Drawing.Size(280, 24);
			this.deleteFileAfterUploadCheckBox.TabIndex = 0;
			this.deleteFileAfterUploadCheckBox.Text = "&Delete pictures after they are uploaded to Flickr.";
			// 
			// importConfigurationOpenFileDialog
			// 
			this.importConfigurationOpenFileDialog.Filter = "XML files|*.xml|All files|*.*";
			this.importConfigurationOpenFileDialog.Title = "Import Configuration...";
			// 
			// exportConfigurationSaveFileDialog
			// 
			this.exportConfigurationSaveFileDialog.Filter = "XML files|*.xml|All files|*.*";
			this.exportConfigurationSaveFileDialog.Title = "Export Configuration...";
			// 
			// OptionsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.optionsGroupBox);
			this.Controls.Add(this.actionsGroupBox);
			this.Controls.Add(this.pictureDefaultsGroupBox);
			this.Name = "OptionsEditor";
			this.Size = new System.Drawing.Size(752, 445);
			this.pictureDefaultsGroupBox.ResumeLayout(false);
			this.actionsGroupBox.ResumeLayout(false);
			this.optionsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox pictureDefaultsGroupBox;
		private System.Windows.Forms.GroupBox actionsGroupBox;
		private System.Windows.Forms.Button switchUserButton;
		private System.Windows.Forms.CheckBox retrieveMetaDataCheckBox;
		private System.Windows.Forms.Button openLogFileButton;
		private System.Windows.Forms.Button undoChangesButton;
		private System.Windows.Forms.Label switchUserHelpLabel;
		private System.Windows.Forms.Label undoChangesHelpLabel;
		private System.Windows.Forms.Label openLogFileHelpLabel;
		private System.Windows.Forms.GroupBox optionsGroupBox;
		private System.Windows.Forms.CheckBox deleteFileAfterUploadCheckBox;
		private System.Windows.Forms.CheckBox showInlinePreviewsCheckBox;
		private System.Windows.Forms.Button importConfigurationButton;
		private System.Windows.Forms.Button exportConfigurationButton;
		private System.Windows.Forms.Label exportConfigurationHelpLabel;
		private System.Windows.Forms.Label importConfigurationHelpLabel;
		private System.Windows.Forms.OpenFileDialog importConfigurationOpenFileDialog;
		private System.Windows.Forms.SaveFileDialog exportConfigurationSaveFileDialog;
		private PictureEditor defaultPictureEditor;
	}
}
