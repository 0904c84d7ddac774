/*
 * Holds four flags that say which groups of pages (all, current, bookmarked, selected) are
 * visible, all set once through the constructor.
 */
namespace App.Models3
{
	internal class PageVisibility2
	{
		private bool allPagesVisible;
		private bool currentPagesVisible;
		private bool bookmarkedPagesVisible;
		private bool selectedPagesVisible;

		/// <summary>
		/// The setters for AllPagesVisible and CurrentPagesVisible are private, so code outside
		/// this class can set those two flags only through the constructor.
		/// </summary>
		public bool AllPagesVisible { get { return allPagesVisible; } private set { allPagesVisible = value; } }

		public bool CurrentPagesVisible { get { return currentPagesVisible; } private set { currentPagesVisible = value; } }

		/// <summary>
		/// BookmarkedPagesVisible and SelectedPagesVisible have public setters and can be changed
		/// after construction.
		/// </summary>
		public bool BookmarkedPagesVisible { get { return bookmarkedPagesVisible; } set { bookmarkedPagesVisible = value; } }

		public bool SelectedPagesVisible { get { return selectedPagesVisible; } set { selectedPagesVisible = value; } }

		public PageVisibility2(bool allPagesVisible, bool currentPagesVisible, bool bookmarkedPagesVisible, bool selectedPagesVisible)
		{
			this.allPagesVisible = allPagesVisible;
			this.currentPagesVisible = currentPagesVisible;
			this.bookmarkedPagesVisible = bookmarkedPagesVisible;
			this.selectedPagesVisible = selectedPagesVisible;
		}
	}
}
