using System.Collections.Generic;
using BookEditor.Pages;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
	// The page as the book editor's page list handles it (BookEditor.Pages.PageListViewModel).
	internal partial class BookPage
	{
		private readonly List<ID<IInteractiveContent>> interactiveContent = new List<ID<IInteractiveContent>>();

		public bool IsRightPageOfSpread
		{
			get { return IsRightPage; }
		}

		/// <summary>
		/// A wide page fills a spread; any other is a single page.
		/// </summary>
		public virtual PageLayoutType Layout
		{
			get { return IsWide ? PageLayoutType.Spread : PageLayoutType.Page; }
		}

		/// <summary>
		/// The page's id: its number, which the book keeps unique.
		/// </summary>
		public int IDInt
		{
			get { return PageNumber; }
		}

		public PageMetaData MetaData { get; } = new PageMetaData();

		/// <summary>
		/// The interactive content placed on the page (products, links).
		/// </summary>
		public IEnumerable<ID<IInteractiveContent>> InteractiveContent
		{
			get { return interactiveContent; }
		}

		/// <summary>
		/// Places the given content on the page for editing.
		/// </summary>
		public void openEditor(IEnumerable<ID<IInteractiveContent>> content)
		{
			interactiveContent.AddRange(content);
		}
	}
}
