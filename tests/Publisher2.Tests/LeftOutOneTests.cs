using System.Drawing;
using System.IO;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using TableOfContents;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// Files brought back from LeftOut.props: the rules their jobs rest on.
    /// </summary>
    public class LeftOutOneTests
    {
        [Fact]
        public void SaveTocWritesTheContentsEntries()
        {
            var schema = new DataSchema();
            schema.Root.Attach(new TocItem(1) { Title = "Introduction" });

            string path = Path.GetTempFileName();
            try
            {
                schema.SaveToc(path);
                Assert.Contains("Introduction", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AfterThePagesChangeAnEntryIsBrokenWhenItsPageIsNotInTheBook()
        {
            var book = new Book();
            var schema = new DataSchema { Project = book };
            var keptEntry = new TocItem(1) { Page = book.AddPage(new StubSource(new Size(10, 10))) };
            var strayEntry = new TocItem(2) { Page = new Book().AddPage(new StubSource(new Size(10, 10))), IsBroken = false };
            schema.Root.Attach(keptEntry);
            schema.Root.Attach(strayEntry);

            book.AddPage(new StubSource(new Size(10, 10)));

            Assert.False(keptEntry.IsBroken);
            Assert.True(strayEntry.IsBroken);
        }
    }
}
