namespace Schedulr
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.picturesTabControl = new System.Windows.Forms.TabControl();
            this.queuedPicturesTabPage = new System.Windows.Forms.TabPage();
            this.queuedPicturesEditor = new Schedulr.Controls.QueuedPicturesEditor();
            this.uploadedPicturesTabPage = new System.Windows.Forms.TabPage();
            this.uploadedPicturesViewer = new Schedulr.Controls.QueuedPicturesEditor();
            this.optionsTabPage = new System.Windows.Forms.TabPage();
            this.optionsEditor = new Schedulr.Controls.OptionsEditor();
            this.loginLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.buddyIconPictureBox = new System.Windows.Forms.PictureBox();
            this.userStatusLabel = new System.Windows.Forms.Label();
            this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.versionLabel = new System.Windows.Forms.Label();
            this.websiteLabel = new System.Windows.Forms.LinkLabel();
            this.picturesTabControl.SuspendLayout();
            this.queuedPicturesTabPage.SuspendLayout();
            this.uploadedPicturesTabPage.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buddyIconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picturesTabControl
            // 
            this.picturesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picturesTabControl.Controls.Add(this.queuedPicturesTabPage);
            this.picturesTabControl.Controls.Add(this.uploadedPicturesTabPage);
            this.picturesTabControl.Controls.Add(this.optionsTabPage);
            this.picturesTabControl.Location = new System.Drawing.Point(12, 63);
            this.picturesTabControl.Name = "picturesTabControl";
            this.picturesTabControl.SelectedIndex = 0;
            this.picturesTabControl.Size = new System.Drawing.Size(760, 476);
            this.picturesTabControl.TabIndex = 2;
            // 
            // queuedPicturesTabPage
            // 
            this.queuedPicturesTabPage.AutoScroll = true;
            this.queuedPicturesTabPage.Controls.Add(this.queuedPicturesEditor);
            this.queuedPicturesTabPage.Location = new System.Drawing.Point(4, 22);
            this.queuedPicturesTabPage.Name = "queuedPicturesTabPage";
            this.queuedPicturesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.queuedPicturesTabPage.Size = new System.Drawing.Size(752, 450);
            this.queuedPicturesTabPage.TabIndex = 0;
            this.queuedPicturesTabPage.Text = "Queued Pictures";
            this.queuedPicturesTabPage.UseVisualStyleBackColor = true;
            // 
            // queuedPicturesEditor
            // 
            this.queuedPicturesEditor.AllowDrop = true;
            this.queuedPicturesEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queuedPicturesEditor.Location = new System.Drawing.Point(3, 3);
            this.queuedPicturesEditor.Name = "queuedPicturesEditor";
            this.queuedPicturesEditor.Size = new System.Drawing.Size(746, 444);
            this.queuedPicturesEditor.TabIndex = 0;
            // 
            // uploadedPicturesTabPage
            // 
            this.uploadedPicturesTabPage.Controls.Add(this.uploadedPicturesViewer);
            this.uploadedPicturesTabPage.Location = new System.Drawing.Point(4, 22);
            this.uploadedPicturesTabPage.Name = "uploadedPicturesTabPage";
            this.uploadedPicturesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uploadedPicturesTabPage.Size = new System.Drawing.Size(752, 450);
            this.uploadedPicturesTabPage.TabIndex = 1;
            this.uploadedPicturesTabPage.Text = "Uploaded Pictures";
            this.uploadedPicturesTabPage.UseVisualStyleBackColor = true;
            // 
            // uploadedPicturesViewer
            // 
            this.uploadedPicturesViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadedPicturesViewer.Location = new System.Drawing.Point(3, 3);
            this.uploadedPicturesViewer.Name = "uploadedPicturesViewer";
            this.uploadedPicturesViewer.Size = new System.Drawing.Size(746, 444);
            this.uploadedPicturesViewer.TabIndex = 0;
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.optionsEditor);
            this.optionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.optionsTabPage.Size = new System.Drawing.Size(752, 450);
            this.optionsTabPage.TabIndex = 4;
            this.optionsTabPage.Text = "Options";
            this.optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // optionsEditor
            // 
            this.optionsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsEditor.Location = new System.Drawing.Point(3, 3);
            this.optionsEditor.Name = "optionsEditor";
            this.optionsEditor.Size = new System.Drawing.Size(746, 444);
            this.optionsEditor.TabIndex = 0;
            this.optionsEditor.UndoChangesRequested += new System.EventHandler<System.EventArgs>(this.optionsEditor_UndoChangesRequested);
            // 
            // loginLinkLabel
            // 
            this.loginLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loginLinkLabel.Location = new System.Drawing.Point(322, 13);
            this.loginLinkLabel.Name = "loginLinkLabel";
            this.loginLinkLabel.Size = new System.Drawing.Size(396, 19);
            this.loginLinkLabel.TabIndex = 0;
            this.loginLinkLabel.TabStop = true;
            this.loginLinkLabel.Text = "Log in to Flickr";
            this.loginLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.loginLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.loginLinkLabel_LinkClicked);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripStatusLabel});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 542);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.Size = new System.Drawing.Size(784, 22);
            this.mainStatusStrip.TabIndex = 3;
            // 
            // mainToolStripStatusLabel
            // 
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            this.mainToolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.mainToolStripStatusLabel.Text = "Ready";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::Schedulr.Properties.Resources.Logo;
            this.logoPictureBox.Location = new System.Drawing.Point(12, 9);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(122, 48);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 6;
            this.logoPictureBox.TabStop = false;
            // 
            // buddyIconPictureBox
            // 
            this.buddyIconPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buddyIconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buddyIconPictureBox.Image = global::Schedulr.Properties.Resources.anonymous;
            this.buddyIconPictureBox.InitialImage = null;
            this.buddyIconPictureBox.Location = new System.Drawing.Point(724, 9);
            this.buddyIconPictureBox.Name = "buddyIconPictureBox";
            this.buddyIconPictureBox.Size = new System.Drawing.Size(48, 48);
            this.buddyIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.buddyIconPictureBox.TabIndex = 7;
            this.buddyIconPictureBox.TabStop = false;
            this.infoToolTip.SetToolTip(this.buddyIconPictureBox, "Your Buddy Icon");
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userStatusLabel.Location = new System.Drawing.Point(322, 23);
            this.userStatusLabel.Name = "userStatusLabel";
            this.userStatusLabel.Size = new System.Drawing.Size(396, 34);
            this.userStatusLabel.TabIndex = 1;
            this.userStatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // versionLabel
            // 
            this.versionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.versionLabel.Location = new System.Drawing.Point(136, 1);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(179, 18);
            this.versionLabel.TabIndex = 8;
            this.versionLabel.Text = "(version)";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // websiteLabel
            // 
            this.websiteLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.websiteLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 32);
            this.websiteLabel.Location = new System.Drawing.Point(137, 19);
            this.websiteLabel.Name = "websiteLabel";
            this.websiteLabel.Size = new System.Drawing.Size(179, 18);
            this.websiteLabel.TabIndex = 10;
            this.websiteLabel.TabStop = true;
            this.websiteLabel.Text = "http://schedulr.example";
            this.websiteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.websiteLabel.UseCompatibleTextRendering = true;
            this.websiteLabel.VisitedLinkColor = System.Drawing.Color.Blue;
            this.websiteLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLabel_LinkClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.websiteLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.buddyIconPictureBox);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.loginLinkLabel);
            this.Controls.Add(this.picturesTabControl);
            this.Controls.Add(this.userStatusLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Flickr Schedulr";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.picturesTabControl.ResumeLayout(false);
            this.queuedPicturesTabPage.ResumeLayout(false);
            this.uploadedPicturesTabPage.ResumeLayout(false);
            this.optionsTabPage.ResumeLayout(false);
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buddyIconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl picturesTabControl;
        private System.Windows.Forms.TabPage queuedPicturesTabPage;
        private System.Windows.Forms.LinkLabel loginLinkLabel;
        private Schedulr.Controls.QueuedPicturesEditor queuedPicturesEditor;
        private System.Windows.Forms.TabPage uploadedPicturesTabPage;
        private Schedulr.Controls.QueuedPicturesEditor uploadedPicturesViewer;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mainToolStripStatusLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.PictureBox buddyIconPictureBox;
        private System.Windows.Forms.Label userStatusLabel;
        private System.Windows.Forms.ToolTip infoToolTip;
        private System.Windows.Forms.TabPage optionsTabPage;
        private Schedulr.Controls.OptionsEditor optionsEditor;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.LinkLabel websiteLabel;
    }
}
