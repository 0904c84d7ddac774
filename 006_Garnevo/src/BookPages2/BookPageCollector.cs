/*
 * Book page handler that holds three book sections and an array of pages, and overrides the base
 * title, page index, load and refresh steps.
 */
using BookPages;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace BookPages2
{
	internal class BookPageCollector : BookPageHandlerBase
	{
		protected override string GetTitle()
		{
			return null;
		}

		protected override int? GetPageIndex()
		{
			return null;
		}

		protected override void Load()
		{
		}

		protected override void Refresh()
		{
		}

		private readonly BookSection firstSection;

		private readonly BookSection secondSection;

		private readonly BookSection thirdSection;

		private readonly BookPage[] pages;
	}
}
