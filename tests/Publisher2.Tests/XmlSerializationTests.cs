using System.Collections.Generic;
using System.IO;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;
using Xunit;

namespace Publisher2.Tests
{
    public enum Shade { Light, Dark }

    [SerializeTreeNode(TreeNodeName = "book")]
    public class BookNode
    {
        [SerializeNodeField] public string Title;
        [SerializeNodeField(NodeFieldName = "pages")] public int PageCount { get; set; }
        [SerializeNodeField] public Shade Shade;
        [SerializeChildTreeNode] public CoverNode Cover;
        [SerializeChildTreeNodeList(ListNodeName = "chapters")] public List<ChapterNode> Chapters = new List<ChapterNode>();
    }

    [SerializeTreeNode(TreeNodeName = "cover")]
    public class CoverNode
    {
        [SerializeNodeField] public double Width;
    }

    [SerializeTreeNode(TreeNodeName = "chapter")]
    public class ChapterNode
    {
        [SerializeNodeField] public string Name;
    }

    [SerializeTreeNode(TreeNodeName = "shelf")]
    public class ShelfNode
    {
        [SerializeChildTreeNode(AlternateTreeNodeName = "top")] public NoteNode Top;
        [SerializeChildTreeNodeList(AlternateTreeNodeName = "extra")] public List<NoteNode> Extras = new List<NoteNode>();
        [SerializeChildTreeNodeList] public List<NoteNode> Notes = new List<NoteNode>();
    }

    [SerializeTreeNode(TreeNodeName = "note")]
    public class NoteNode
    {
        [SerializeNodeField] public string Name;
    }

    public class XmlSerializationTests
    {
        [Fact]
        public void ObjectTreeSurvivesSaveAndLoad()
        {
            var book = new BookNode { Title = "Atlas", PageCount = 42, Shade = Shade.Dark, Cover = new CoverNode { Width = 21.5 } };
            book.Chapters.Add(new ChapterNode { Name = "One" });
            book.Chapters.Add(new ChapterNode { Name = "Two" });
            var file = Path.Combine(ExeRunner.NewFolder(), "book.xml");

            SerializationHelper.Save(book, file);
            var back = SerializationHelper.Load<BookNode>(file);

            Assert.Equal("Atlas", back.Title);
            Assert.Equal(42, back.PageCount);
            Assert.Equal(Shade.Dark, back.Shade);
            Assert.Equal(21.5, back.Cover.Width);
            Assert.Equal(new[] { "One", "Two" }, back.Chapters.ConvertAll(c => c.Name));

            // A character outside the basic plane and a combination of flags survive too.
            Assert.Equal("a\U0001F600b", SerializationHelper.Deserialize<NoteNode>(SerializationHelper.Serialize(new NoteNode { Name = "a\U0001F600b" })).Name);
            var flags = new Garnevo.Utilities.XmlSerialization.ValueConverters.EnumFieldValueConverter(typeof(FileAttributes));
            Assert.Equal(FileAttributes.ReadOnly | FileAttributes.Hidden, flags.ConvertFromString(flags.ConvertToString(FileAttributes.ReadOnly | FileAttributes.Hidden)));
        }

        [Fact]
        public void AlternateNodeNameHoldsForItsMemberOnly()
        {
            var shelf = new ShelfNode { Top = new NoteNode { Name = "t" } };
            shelf.Extras.Add(new NoteNode { Name = "x" });
            shelf.Notes.Add(new NoteNode { Name = "a" });

            var xml = SerializationHelper.Serialize(shelf);
            var back = SerializationHelper.Deserialize<ShelfNode>(xml);

            Assert.Contains("<note Name=\"a\"", xml);
            Assert.Equal("t", back.Top.Name);
            Assert.Equal(new[] { "x" }, back.Extras.ConvertAll(n => n.Name));
            Assert.Equal(new[] { "a" }, back.Notes.ConvertAll(n => n.Name));
        }

        [Fact]
        public void BrokenContentGivesLibraryException()
        {
            Assert.Throws<TreeSerializationException>(() => SerializationHelper.Deserialize<BookNode>("<book Title=\"x\""));
            Assert.Throws<ReflectionSerializationException>(() => SerializationHelper.Serialize(new ChapterList()));
        }

        public class ChapterList { }
    }
}
