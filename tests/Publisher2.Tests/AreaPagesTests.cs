using Garnevo.Publisher2.Data.Model.Schemas.Types;
using NavigationActions;
using Xunit;

namespace Publisher2.Tests
{
    public class AreaPagesTests
    {
        private static BookPage Page(int number)
        {
            return new BookPage { PageNumber = number };
        }

        [Fact]
        public void AGoToActionIsDanglingOnlyWhenItsDestinationPageIsGoneAndWritesThePageId()
        {
            BookPage first = Page(1), second = Page(2);
            var action = new GoToAction(first.ID);

            // ActionsInfo.CanApplyTo drops the jump when MatchesBook is true: its page is not among the pages.
            Assert.False(action.MatchesBook(new[] { second, first }));
            Assert.True(action.MatchesBook(new[] { second }));
#pragma warning disable 618
            Assert.Equal(1, action.PageId);
#pragma warning restore 618
        }
    }
}
