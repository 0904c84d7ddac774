using System.Collections.Generic;
using BlankActions;
using Numbering;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
	// Where a book page came from and how a link names it (BlankActions.GoToActionBlank.RemovePages).
	internal partial class BookPage : INumberedItem
	{
		/// <summary>
		/// The PDF page the page was made from; null for a page made otherwise.
		/// </summary>
		public PdfPageOrigin PagePdf { get; set; }

		/// <summary>
		/// The pages this page shows: itself.
		/// </summary>
		public IList<BookPage> pages
		{
			get { return new List<BookPage> { this }; }
		}

		/// <summary>
		/// The page as a link target.
		/// </summary>
		public INumberedItem ID
		{
			get { return this; }
		}

		int INumberedItem.ID
		{
			get { return PageNumber; }
		}

		string INumberedItem.DisplayNumber
		{
			get { return DisplayNumber; }
		}

		public int GetNumber()
		{
			return PageNumber;
		}
	}
}
