using System.IO;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// The label text of a page, kept in a text file of the project.
    /// </summary>
    internal class PageLabel
    {
        public static readonly PageLabel Empty = new PageLabel(string.Empty);

        public PageLabel(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public static PageLabel Load(string path)
        {
            return new PageLabel(File.ReadAllText(path));
        }
    }
}
