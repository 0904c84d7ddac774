using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Writes the data blocks the publication preview is given (the list of pages, the download
    /// files) and reads the text files of pages.
    /// </summary>
    internal class InteropDataBuilder
    {
        public string BuildPagesData(Book book)
        {
            XElement pages = new XElement("pages",
                book.Pages.Select(page => new XElement("page",
                    new XAttribute("number", page.PageNumber),
                    new XAttribute("wide", page.IsWide),
                    new XAttribute("stub", page.IsStub))));
            return pages.ToString(SaveOptions.DisableFormatting);
        }

        public string BuildDownloadFilesData(IEnumerable<Tuple<string, long>> files)
        {
            XElement list = new XElement("files",
                files.Select(file => new XElement("file",
                    new XAttribute("path", file.Item1),
                    new XAttribute("size", file.Item2))));
            return list.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The text of the file, or an empty text when there is none.
        /// </summary>
        public string ReadText(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
