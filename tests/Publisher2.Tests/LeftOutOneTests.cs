using System.IO;
using TableOfContents;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// Files brought back from LeftOut.props (issue 18): the rules their jobs rest on.
    /// </summary>
    public class LeftOutOneTests
    {
        [Fact]
        public void SaveTocWritesTheContentsEntries()
        {
            var schema = new DataSchema();
            schema.Root.Attach(new TocItem(1) { Title = "Introduction" });
            Assert.False(schema.IsEmpty);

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
    }
}
