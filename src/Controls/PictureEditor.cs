/*
 * Shows and edits the upload settings of one or more selected pictures. SetPictures stores the
 * selection, and UpdateBindings merges it into the controls: a shared value is shown as is,
 * differing text is blanked, and differing flags or set and group memberships show as
 * Indeterminate. Each control's Validated or ItemCheck handler writes the control's value back to
 * every selected picture and raises PropertyChanged with the picture property's name. The set and
 * group lists come from the static FlickrServer's current user info, which is rebuilt on
 * CurrentUserChanged, or from the pictures' own ids when there is no user info.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Schedulr.Helpers;
using Schedulr.Configuration;

namespace Schedulr.Controls
{
    public class PictureEditor : UserControl, INotifyPropertyChanged
    {
        private IContainer components;
        private ToolTip infoToolTip;
        private TextBox descriptionTextBox;
        private TextBox titleTextBox;
        private TextBox tagsTextBox;
        private CheckBox uploadWithNextCheckBox;
        private CheckBox visibilityPublicCheckBox;
        private CheckBox visibilityFamilyCheckBox;
        private CheckBox visibilityFriendsCheckBox;
        private GroupBox setsGroupBox;
        private GroupBox groupsGroupBox;
        private CheckedListBox setsCheckedListBox;
        private CheckedListBox groupsCheckedListBox;

        /// <summary>
        /// Starts as an empty list, so UpdateBindings and the handlers work on zero pictures before
        /// SetPictures is called; SetPictures keeps the caller's list object itself.
        /// </summary>
        private IList<Picture> selectedPictures = new List<Picture>();

        public PictureEditor()
        {
            InitializeComponent();
            // Mono gives a multiline box its designed height again when its handle is created,
            // so the Description box would cover the Tags box of an editor made smaller before
            // that: the handles are created now, while the editor has its designed size.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                CreateControl();
            }
            // This is a static event, so the subscription outlives the control until Dispose
            // removes it.
            FlickrServer.CurrentUserChanged +=
                FlickrServer_CurrentUserChanged;
        }

        /// <summary>
        /// Rebuilds both lists from the current user's sets and groups, showing each title or name
        /// while keying the item by id. UpdateBindings then sets the check states from the
        /// selection. When user info is null the lists stay empty here, and UpdateBindings fills
        /// them from the pictures' ids.
        /// </summary>
        private void FlickrServer_CurrentUserChanged(
            object sender, EventArgs e)
        {
            setsCheckedListBox.Items.Clear();
            groupsCheckedListBox.Items.Clear();

            if (FlickrServer.CurrentUserInfo != null)
            {
                foreach (FlickrNet.Photoset photoset in
                    FlickrServer.CurrentUserInfo.Sets)
                {
                    setsCheckedListBox.Items.Add(
                        new CheckedListBoxItem(
                            photoset.Title,
                            photoset.PhotosetId));
                }

                foreach (FlickrNet.MemberGroupInfo group in
                    FlickrServer.CurrentUserInfo.Groups)
                {
                    groupsCheckedListBox.Items.Add(
                        new CheckedListBoxItem(
                            group.GroupName,
                            group.GroupId));
                }
            }

            UpdateBindings();
        }

        /// <summary>
        /// The list must not be null, since UpdateBindings reads its Count at once.
        /// </summary>
        public void SetPictures(IList<Picture> pictures)
        {
            selectedPictures = pictures;
            UpdateBindings();
        }

        [SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity")]
        private void UpdateBindings()
        {
            // SetItemCheckState raises ItemCheck, so the handlers are detached here; otherwise the
            // states set below would be written back to the pictures and reported as
            // PropertyChanged. They are attached again at the end.
            setsCheckedListBox.ItemCheck -= setsCheckedListBox_ItemCheck;
            groupsCheckedListBox.ItemCheck -= groupsCheckedListBox_ItemCheck;

            // These defaults are what an empty selection shows: blank text, unchecked boxes and
            // unchecked list items.
            CheckState checkUploadWithNext = CheckState.Unchecked;
            string title = string.Empty;
            string description = string.Empty;
            string tags = string.Empty;
            CheckState checkIsPublic = CheckState.Unchecked;
            CheckState checkIsFamily = CheckState.Unchecked;
            CheckState checkIsFriend = CheckState.Unchecked;
            // Maps each set or group id to how many selected pictures carry it.
            Dictionary<string, int> setIds = new Dictionary<string, int>();
            Dictionary<string, int> groupIds = new Dictionary<string, int>();

            if (selectedPictures.Count > 0)
            {
                // The first picture seeds every value; the multi-selection pass below compares the
                // rest against it.
                Picture source = selectedPictures[0];

                checkUploadWithNext = source.UploadWithNext ?
                    CheckState.Checked : CheckState.Unchecked;
                title = source.Title;
                description = source.Description;
                tags = source.Tags;
                checkIsPublic = source.IsPublic ?
                    CheckState.Checked : CheckState.Unchecked;
                checkIsFamily = source.IsFamily ?
                    CheckState.Checked : CheckState.Unchecked;
                checkIsFriend = source.IsFriend ?
                    CheckState.Checked : CheckState.Unchecked;

                // For example, with three pictures where set "a" is on two of them, setIds["a"]
                // ends at 2, and the loop at the end shows it as Indeterminate; on all three it
                // would be 3 and Checked.
                foreach (Picture stored in selectedPictures)
                {
                    foreach (string setId in stored.SetIds)
                    {
                        if (setIds.ContainsKey(setId))
                        {
                            setIds[setId] = setIds[setId] + 1;
                        }
                        else
                        {
                            setIds.Add(setId, 1);
                        }
                    }

                    foreach (string groupId in stored.GroupIds)
                    {
                        if (groupIds.ContainsKey(groupId))
                        {
                            groupIds[groupId] = groupIds[groupId] + 1;
                        }
                        else
                        {
                            groupIds.Add(groupId, 1);
                        }
                    }
                }

                // Text differing from the first picture (compared with the current culture) is
                // blanked. Tags are always blanked, because for several pictures the tags box
                // holds text to append, not the shared tags.
                if (selectedPictures.Count > 1)
                {
                    foreach (Picture stored in selectedPictures)
                    {
                        if (!string.Equals(stored.Title, title, 
                            StringComparison.CurrentCulture))
                        {
                            title = string.Empty;
                        }
                        if (!string.Equals(stored.Description, description, 
                            StringComparison.CurrentCulture))
                        {
                            description = string.Empty;
                        }

                        tags = string.Empty;

                        // Once a flag is Indeterminate it stays so. For example, a Checked flag
                        // from the first picture meets a picture with false and turns
                        // Indeterminate, and later pictures are then skipped by the first test.
                        if (checkUploadWithNext != CheckState.Indeterminate &&
                            stored.UploadWithNext !=
                                (checkUploadWithNext == CheckState.Checked))
                        {
                            checkUploadWithNext = CheckState.Indeterminate;
                        }
                        if (checkIsPublic != CheckState.Indeterminate &&
                            stored.IsPublic !=
                                (checkIsPublic == CheckState.Checked))
                        {
                            checkIsPublic = CheckState.Indeterminate;
                        }
                        if (checkIsFamily != CheckState.Indeterminate &&
                            stored.IsFamily !=
                                (checkIsFamily == CheckState.Checked))
                        {
                            checkIsFamily = CheckState.Indeterminate;
                        }
                        if (checkIsFriend != CheckState.Indeterminate &&
                            stored.IsFriend !=
                                (checkIsFriend == CheckState.Checked))
                        {
                            checkIsFriend = CheckState.Indeterminate;
                        }
                    }
                }
            }

            uploadWithNextCheckBox.CheckState = checkUploadWithNext;
            titleTextBox.Text = title;
            descriptionTextBox.Text = description;
            tagsTextBox.Text = tags;
            visibilityPublicCheckBox.CheckState = checkIsPublic;
            visibilityFamilyCheckBox.CheckState = checkIsFamily;
            visibilityFriendsCheckBox.CheckState = checkIsFriend;

            // Without user info the lists are rebuilt from the selection's ids, each shown by its
            // raw id. With user info the lists from FlickrServer_CurrentUserChanged are kept, and
            // ids not among the user's sets or groups are not shown.
            if (FlickrServer.CurrentUserInfo == null)
            {
                setsCheckedListBox.Items.Clear();
                foreach (string setId in setIds.Keys)
                {
                    setsCheckedListBox.Items.Add(
                        new CheckedListBoxItem(setId, setId));
                }

                groupsCheckedListBox.Items.Clear();
                foreach (string groupId in groupIds.Keys)
                {
                    groupsCheckedListBox.Items.Add(
                        new CheckedListBoxItem(groupId, groupId));
                }
            }

            // Unchecked when no selected picture has the id, Checked when the count equals the
            // selection size, and Indeterminate otherwise.
            for (int index = 0; index < setsCheckedListBox.Items.Count;
                ++index)
            {
                CheckedListBoxItem item =
                    (CheckedListBoxItem)setsCheckedListBox.Items[index];
                CheckState checkState = CheckState.Unchecked;

                if (setIds.ContainsKey(item.Id))
                {
                    checkState = setIds[item.Id] == selectedPictures.Count ?
                        CheckState.Checked : CheckState.Indeterminate;
                }

                setsCheckedListBox.SetItemCheckState(index, checkState);
            }

            for (int index = 0; index < groupsCheckedListBox.Items.Count;
                ++index)
            {
                CheckedListBoxItem item =
                    (CheckedListBoxItem)groupsCheckedListBox.Items[index];
                CheckState checkState = CheckState.Unchecked;

                if (groupIds.ContainsKey(item.Id))
                {
                    checkState = groupIds[item.Id] == selectedPictures.Count ?
                        CheckState.Checked : CheckState.Indeterminate;
                }

                groupsCheckedListBox.SetItemCheckState(index, checkState);
            }

            setsCheckedListBox.ItemCheck += setsCheckedListBox_ItemCheck;
            groupsCheckedListBox.ItemCheck += groupsCheckedListBox_ItemCheck;
        }

        /// <summary>
        /// With several pictures an empty box stands for mixed titles, so nothing is written. With
        /// one picture an empty box clears the title. The text is trimmed before it is stored.
        /// </summary>
        private void titleTextBox_Validated(object sender, EventArgs e)
        {
            if (selectedPictures.Count > 1 &&
                string.IsNullOrEmpty(titleTextBox.Text))
            {
                return;
            }

            foreach (Picture stored in selectedPictures)
            {
                stored.Title = titleTextBox.Text.Trim();
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Title"));
        }

        /// <summary>
        /// Validated runs when focus leaves the box, even if it was not changed. CheckBox.Checked
        /// is true for both Checked and Indeterminate, so an Indeterminate box writes true to every
        /// picture.
        /// </summary>
        private void uploadWithNextCheckBox_Validated(
            object sender, EventArgs e)
        {
            foreach (Picture stored in selectedPictures)
            {
                stored.UploadWithNext = uploadWithNextCheckBox.Checked;
            }

            OnPropertyChanged(new PropertyChangedEventArgs("UploadWithNext"));
        }

        private void descriptionTextBox_Validated(object sender, EventArgs e)
        {
            if (selectedPictures.Count > 1 &&
                string.IsNullOrEmpty(descriptionTextBox.Text))
            {
                return;
            }

            foreach (Picture stored in selectedPictures)
            {
                stored.Description = descriptionTextBox.Text.Trim();
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Description"));
        }

        /// <summary>
        /// With one picture the box replaces its tags. With several the text is appended to each
        /// picture's tags after a space, e.g. "beach" and "sun" give "beach sun", and the box is
        /// cleared so the same text is not appended again on the next validation. An empty box
        /// changes no picture, but PropertyChanged is still raised.
        /// </summary>
        private void tagsTextBox_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tagsTextBox.Text))
            {
                if (selectedPictures.Count == 1)
                {
                    selectedPictures[0].Tags = tagsTextBox.Text.Trim();
                }
                else
                {
                    foreach (Picture stored in selectedPictures)
                    {
                        stored.Tags = stored.Tags.Trim() +
                            " " + tagsTextBox.Text.Trim();
                    }

                    tagsTextBox.Text = string.Empty;
                }
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Tags"));
        }

        /// <summary>
        /// Same write-back as the upload checkbox, for the public flag.
        /// </summary>
        private void visibilityPublicCheckBox_Validated(
            object sender, EventArgs e)
        {
            foreach (Picture stored in selectedPictures)
            {
                stored.IsPublic = visibilityPublicCheckBox.Checked;
            }

            OnPropertyChanged(new PropertyChangedEventArgs("IsPublic"));
        }

        /// <summary>
        /// Same write-back pattern, for the family flag.
        /// </summary>
        private void visibilityFamilyCheckBox_Validated(
            object sender, EventArgs e)
        {
            foreach (Picture stored in selectedPictures)
            {
                stored.IsFamily = visibilityFamilyCheckBox.Checked;
            }

            OnPropertyChanged(new PropertyChangedEventArgs("IsFamily"));
        }

        /// <summary>
        /// Same write-back pattern, for the friends flag.
        /// </summary>
        private void visibilityFriendsCheckBox_Validated(
            object sender, EventArgs e)
        {
            foreach (Picture stored in selectedPictures)
            {
                stored.IsFriend = visibilityFriendsCheckBox.Checked;
            }

            OnPropertyChanged(new PropertyChangedEventArgs("IsFriend"));
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so e.NewValue is the coming state.
        /// Unchecked removes the id from every picture, Checked adds it where it is missing, and
        /// Indeterminate leaves the lists as they are. This handler is attached only outside
        /// UpdateBindings, so it reacts to user clicks.
        /// </summary>
        private void setsCheckedListBox_ItemCheck(
            object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxItem item =
                (CheckedListBoxItem)setsCheckedListBox.Items[e.Index];
            string setId = item.Id;

            foreach (Picture stored in selectedPictures)
            {
                // A new array is built and assigned, so each picture's SetIds setter runs rather
                // than an array being edited in place.
                List<string> setIds = new List<string>(stored.SetIds);

                if (e.NewValue == CheckState.Unchecked)
                {
                    setIds.Remove(setId);
                }
                else if (e.NewValue == CheckState.Checked &&
                    !setIds.Contains(setId))
                {
                    setIds.Add(setId);
                }

                stored.SetIds = setIds.ToArray();
            }

            OnPropertyChanged(new PropertyChangedEventArgs("SetIds"));
        }

        /// <summary>
        /// Mirrors setsCheckedListBox_ItemCheck for group membership.
        /// </summary>
        private void groupsCheckedListBox_ItemCheck(
            object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxItem item =
                (CheckedListBoxItem)groupsCheckedListBox.Items[e.Index];
            string groupId = item.Id;

            foreach (Picture stored in selectedPictures)
            {
                List<string> groupIds = new List<string>(stored.GroupIds);

                if (e.NewValue == CheckState.Unchecked)
                {
                    groupIds.Remove(groupId);
                }
                else if (e.NewValue == CheckState.Checked &&
                    !groupIds.Contains(groupId))
                {
                    groupIds.Add(groupId);
                }

                stored.GroupIds = groupIds.ToArray();
            }

            OnPropertyChanged(new PropertyChangedEventArgs("GroupIds"));
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender is the editor, not a picture, and the name is that of the Picture property
        /// just written to all selected pictures.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion

        /// <summary>
        /// The components container holds the tooltip, so disposing it frees that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The static event would otherwise keep the disposed editor alive and rebuild its lists.
            if (disposing)
            {
                FlickrServer.CurrentUserChanged -= FlickrServer_CurrentUserChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designed layout and wires the Validated handlers. The ItemCheck handlers are
        /// not wired here; UpdateBindings attaches them, so the lists write nothing back until
        /// UpdateBindings has run once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label descriptionLabel;
            System.Windows.Forms.Label titleLabel;
            System.Windows.Forms.Label tagsLabel;
            System.Windows.Forms.Label visibilityLabel;
            System.Windows.Forms.Label batchingLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureEditor));
            this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.tagsTextBox = new System.Windows.Forms.TextBox();
            this.uploadWithNextCheckBox = new System.Windows.Forms.CheckBox();
            this.visibilityPublicCheckBox = new System.Windows.Forms.CheckBox();
            this.visibilityFamilyCheckBox = new System.Windows.Forms.CheckBox();
            this.visibilityFriendsCheckBox = new System.Windows.Forms.CheckBox();
            this.setsGroupBox = new System.Windows.Forms.GroupBox();
            this.setsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupsGroupBox = new System.Windows.Forms.GroupBox();
            this.groupsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            descriptionLabel = new System.Windows.Forms.Label();
            titleLabel = new System.Windows.Forms.Label();
            tagsLabel = new System.Windows.Forms.Label();
            visibilityLabel = new System.Windows.Forms.Label();
            batchingLabel = new System.Windows.Forms.Label();
            this.setsGroupBox.SuspendLayout();
            this.groupsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new System.Drawing.Point(3, 29);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new System.Drawing.Size(63, 13);
            descriptionLabel.TabIndex = 2;
            descriptionLabel.Text = "De&scription:";
            this.infoToolTip.SetToolTip(descriptionLabel, "The description of the picture");
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Location = new System.Drawing.Point(3, 3);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(30, 13);
            titleLabel.TabIndex = 0;
            titleLabel.Text = "&Title:";
            this.infoToolTip.SetToolTip(titleLabel, "The title of the picture");
            // 
            // tagsLabel
            // 
            tagsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            tagsLabel.AutoSize = true;
            tagsLabel.Location = new System.Drawing.Point(3, 118);
            tagsLabel.Name = "tagsLabel";
            tagsLabel.Size = new System.Drawing.Size(34, 13);
            tagsLabel.TabIndex = 4;
            tagsLabel.Text = "Ta&gs:";
            this.infoToolTip.SetToolTip(tagsLabel, "Separate each tag with a space, e.g. Belgium Chocolate Beer.\r\nJoin words together in one tag using double quotes, e.g. \"French Fries\".");
            // 
            // visibilityLabel
            // 
            visibilityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            visibilityLabel.AutoSize = true;
            visibilityLabel.Location = new System.Drawing.Point(3, 142);
            visibilityLabel.Name = "visibilityLabel";
            visibilityLabel.Size = new System.Drawing.Size(46, 13);
            visibilityLabel.TabIndex = 6;
            visibilityLabel.Text = "Visibility:";
            // 
            // batchingLabel
            // 
            batchingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            batchingLabel.AutoSize = true;
            batchingLabel.Location = new System.Drawing.Point(3, 163);
            batchingLabel.Name = "batchingLabel";
            batchingLabel.Size = new System.Drawing.Size(52, 13);
            batchingLabel.TabIndex = 10;
            batchingLabel.Text = "Batching:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Location = new System.Drawing.Point(71, 26);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(293, 83);
            this.descriptionTextBox.TabIndex = 3;
            this.descriptionTextBox.Validated += new System.EventHandler(this.descriptionTextBox_Validated);
            // 
            // titleTextBox
            // 
            this.titleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.titleTextBox.Location = new System.Drawing.Point(71, 0);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(293, 20);
            this.titleTextBox.TabIndex = 1;
            this.titleTextBox.Validated += new System.EventHandler(this.titleTextBox_Validated);
            // 
            // tagsTextBox
            // 
            this.tagsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tagsTextBox.Location = new System.Drawing.Point(71, 115);
            this.tagsTextBox.Name = "tagsTextBox";
            this.tagsTextBox.Size = new System.Drawing.Size(293, 20);
            this.tagsTextBox.TabIndex = 5;
            this.tagsTextBox.Validated += new System.EventHandler(this.tagsTextBox_Validated);
            // 
            // uploadWithNextCheckBox
            // 
            this.uploadWithNextCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadWithNextCheckBox.AutoEllipsis = true;
            this.uploadWithNextCheckBox.Location = new System.Drawing.Point(71, 158);
            this.uploadWithNextCheckBox.Name = "uploadWithNextCheckBox";
            this.uploadWithNextCheckBox.Size = new System.Drawing.Size(293, 24);
            this.uploadWithNextCheckBox.TabIndex = 11;
            this.uploadWithNextCheckBox.Text = "Upload together &with next picture in queue";
            this.infoToolTip.SetToolTip(this.uploadWithNextCheckBox, resources.GetString("uploadWithNextCheckBox.ToolTip"));
            this.uploadWithNextCheckBox.UseVisualStyleBackColor = true;
            this.uploadWithNextCheckBox.Validated += new System.EventHandler(this.uploadWithNextCheckBox_Validated);
            // 
            // visibilityPublicCheckBox
            // 
            this.visibilityPublicCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.visibilityPublicCheckBox.Location = new System.Drawing.Point(71, 137);
            this.visibilityPublicCheckBox.Name = "visibilityPublicCheckBox";
            this.visibilityPublicCheckBox.Size = new System.Drawing.Size(69, 24);
            this.visibilityPublicCheckBox.TabIndex = 7;
            this.visibilityPublicCheckBox.Text = "&Public";
            this.infoToolTip.SetToolTip(this.visibilityPublicCheckBox, "The picture is visible to everyone");
            this.visibilityPublicCheckBox.UseVisualStyleBackColor = true;
            this.visibilityPublicCheckBox.Validated += new System.EventHandler(this.visibilityPublicCheckBox_Validated);
            // 
            // visibilityFamilyCheckBox
            // 
            this.visibilityFamilyCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.visibilityFamilyCheckBox.Location = new System.Drawing.Point(146, 137);
            this.visibilityFamilyCheckBox.Name = "visibilityFamilyCheckBox";
            this.visibilityFamilyCheckBox.Size = new System.Drawing.Size(69, 24);
            this.visibilityFamilyCheckBox.TabIndex = 8;
            this.visibilityFamilyCheckBox.Text = "Fa&mily";
            this.infoToolTip.SetToolTip(this.visibilityFamilyCheckBox, "The picture is visible to people marked family");
            this.visibilityFamilyCheckBox.UseVisualStyleBackColor = true;
            this.visibilityFamilyCheckBox.Validated += new System.EventHandler(this.visibilityFamilyCheckBox_Validated);
            // 
            // visibilityFriendsCheckBox
            // 
            this.visibilityFriendsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.visibilityFriendsCheckBox.Location = new System.Drawing.Point(221, 137);
            this.visibilityFriendsCheckBox.Name = "visibilityFriendsCheckBox";
            this.visibilityFriendsCheckBox.Size = new System.Drawing.Size(69, 24);
            this.visibilityFriendsCheckBox.TabIndex = 9;
            this.visibilityFriendsCheckBox.Text = "F&riends";
            this.infoToolTip.SetToolTip(this.visibilityFriendsCheckBox, "The picture is visible to people marked friends");
            this.visibilityFriendsCheckBox.UseVisualStyleBackColor = true;
            this.visibilityFriendsCheckBox.Validated += new System.EventHandler(this.visibilityFriendsCheckBox_Validated);
            // 
            // setsGroupBox
            // 
            this.setsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.setsGroupBox.Controls.Add(this.setsCheckedListBox);
            this.setsGroupBox.Location = new System.Drawing.Point(370, 0);
            this.setsGroupBox.Name = "setsGroupBox";
            this.setsGroupBox.Size = new System.Drawing.Size(130, 185);
            this.setsGroupBox.TabIndex = 12;
            this.setsGroupBox.TabStop = false;
            this.setsGroupBox.Text = "Sets";
            // 
            // setsCheckedListBox
            // 
            this.setsCheckedListBox.CheckOnClick = true;
            this.setsCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setsCheckedListBox.FormattingEnabled = true;
            this.setsCheckedListBox.HorizontalScrollbar = true;
            this.setsCheckedListBox.Location = new System.Drawing.Point(3, 16);
            this.setsCheckedListBox.Name = "setsCheckedListBox";
            this.setsCheckedListBox.Size = new System.Drawing.Size(124, 154);
            this.setsCheckedListBox.TabIndex = 0;
            // 
            // groupsGroupBox
            // 
            this.groupsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsGroupBox.Controls.Add(this.groupsCheckedListBox);
            this.groupsGroupBox.Location = new System.Drawing.Point(506, 0);
            this.groupsGroupBox.Name = "groupsGroupBox";
            this.groupsGroupBox.Size = new System.Drawing.Size(130, 185);
            this.groupsGroupBox.TabIndex = 13;
            this.groupsGroupBox.TabStop = false;
            this.groupsGroupBox.Text = "Groups";
            // 
            // groupsCheckedListBox
            // 
            this.groupsCheckedListBox.CheckOnClick = true;
            this.groupsCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsCheckedListBox.FormattingEnabled = true;
            this.groupsCheckedListBox.HorizontalScrollbar = true;
            this.groupsCheckedListBox.Location = new System.Drawing.Point(3, 16);
            this.groupsCheckedListBox.Name = "groupsCheckedListBox";
            this.groupsCheckedListBox.Size = new System.Drawing.Size(124, 154);
            this.groupsCheckedListBox.TabIndex = 0;
            // 
            // PictureEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(batchingLabel);
            this.Controls.Add(this.groupsGroupBox);
            this.Controls.Add(this.uploadWithNextCheckBox);
            this.Controls.Add(this.setsGroupBox);
            this.Controls.Add(this.visibilityFriendsCheckBox);
            this.Controls.Add(this.visibilityFamilyCheckBox);
            this.Controls.Add(this.visibilityPublicCheckBox);
            this.Controls.Add(descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(titleLabel);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(visibilityLabel);
            this.Controls.Add(tagsLabel);
            this.Controls.Add(this.tagsTextBox);
            this.Name = "PictureEditor";
            this.Size = new System.Drawing.Size(636, 185);
            this.setsGroupBox.ResumeLayout(false);
            this.groupsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs the text shown in a list with the set or group id; ToString supplies the shown
        /// text, while check states and write-backs use Id.
        /// </summary>
        private class CheckedListBoxItem
        {
            public string Text;
            public string Id;
            public CheckedListBoxItem(string text, string id)
            {
                Text = text;
                Id = id;
            }
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
