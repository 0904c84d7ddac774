/*
 * Provides URIs for image assets used as icons. Each property builds a new Uri on every read by
 * passing "Assets/Images/" plus a file name to Garnevo.Publisher2.Resources.Prefix, so nothing is
 * cached here. Adding an icon means adding one more property of the same shape.
 */
using System;

namespace IconLibrary
{
	static class IconLibrary
	{
		public static Uri RemoveIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/Remove.png");

		public static Uri RemoveFromCollectionIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/RemoveFromCollection.png");

		/// <summary>
		/// Property and file names need not match: this one loads Delete.png, and ShareIcon loads
		/// share8.png.
		/// </summary>
		public static Uri MoveToTrashIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/Delete.png");

		public static Uri AddToCollectionIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/AddToCollection.png");

		public static Uri EditPublicationIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/EditPublication.png");

		public static Uri EditCollectionIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/EditCollection.png");

		public static Uri DownloadIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/Download.png");

		public static Uri RestoreFromTrashIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/RestoreFromTrash.png");

		public static Uri ShareIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/share8.png");

		public static Uri TeamworkScopeIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/collaborators.png");

		public static Uri OpenInBrowserIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/OpenInBrowser.png");

		public static Uri CopyLinkIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/CopyLink.png");

		public static Uri PublicShareIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/public.png");

		public static Uri PasswordShareIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/lock.png");

		public static Uri PrivateShareIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/private.png");

		/// <summary>
		/// Points at the same file as AddToCollectionIcon, so both show the same image.
		/// </summary>
		public static Uri NewCollectionIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/AddToCollection.png");

		public static Uri AccessModeIcon => Garnevo.Publisher2.Resources.Prefix("Assets/" + @"Images/sharePermissions.png");
	}
}
