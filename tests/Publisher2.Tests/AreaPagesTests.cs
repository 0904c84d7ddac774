using Garnevo.Publisher2.Data.Model.Schemas.Types;
using ActionsModel;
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
        public void ActionsDropAPageJumpOnlyWhenItsDestinationPageIsGone()
        {
            BookPage first = Page(1), second = Page(2);
            var jump = new GoToAction(first.ID);
            var actions = new ActionsInfo { PageJump = jump };
            Assert.True(jump.MatchesBook(new[] { second, first }));

            Assert.False(actions.CanApplyTo(new[] { second, first }));
            Assert.Same(jump, actions.PageJump);
            // Without its page the jump dangles: it is dropped and the actions report that they became empty.
            Assert.True(actions.CanApplyTo(new[] { second }));
            Assert.Null(actions.PageJump);
#pragma warning disable 618
            Assert.Equal(1, jump.PageId);
#pragma warning restore 618
        }
    }
}
