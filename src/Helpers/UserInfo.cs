/*
 * Holds a Flickr user's name, links, status, account limits, and group and photoset arrays.
 */
#region Using Directives

using System;
using FlickrNet;
#endregion

namespace Schedulr.Helpers {
	internal class UserInfo {
		/// <summary>
		/// A maximum file size of Int64.MaxValue means no size exceeds the limit.
		/// </summary>
		public UserInfo() {
			UserName = String.Empty;
			PicturesUrl = String.Empty;
			BuddyIconUrl = String.Empty;
			Status = String.Empty;
			MaxFileSize = Int64.MaxValue;
		}
		public UserInfo(string userName, string picturesUrl, string buddyIconUrl,
			string status, bool pro, long maxFileSize, MemberGroupInfo[] groups, Photoset[] sets) {

			UserName = userName;
			PicturesUrl = picturesUrl;
			BuddyIconUrl = buddyIconUrl;
			Status = status;
			Pro = pro;
			MaxFileSize = maxFileSize;
			Groups = groups;
			Sets = sets;
		}

		public string UserName;
		public string PicturesUrl;
		public string BuddyIconUrl;
		public string Status;
		public bool Pro;
		public long MaxFileSize;
		/// <summary>
		/// Field initializers make these empty rather than null for the default constructor; the
		/// other constructor overwrites them, even with null.
		/// </summary>
		public MemberGroupInfo[] Groups = new MemberGroupInfo[0];
		public Photoset[] Sets = new Photoset[0];
	}
}
