/*
 * Archive converter that loads a book for a job, sets its publishing code to a fixed string, and
 * wraps the zip file and the book in a UserAccount.
 */
using BookConversion;
using ExportContexts;
using Ionic.Zip;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using System;
using Accounts2;

namespace PageArchive {
    class ArchiveBookExporter : BookArchiveConverter {
        protected override string Key()
        {
            return "Publisher_2_4_177";
        }

        public override Version CurrentVersion
        {
            get { return new Version(2, 9); }
        }

        protected override UserAccount ResolveDocument(ZipFile a, IExtendedJob b)
        {
            // The book is loaded from the job alone; the zip file is only passed on to the
            // UserAccount.
            Book loadedBook = BookLoader.LoadBook(b);

            loadedBook.Settings.PublishingCode = "PUBLISHING_CODE_PLACEHOLDER";

            return new UserAccount(a, loadedBook);
        }
    }
}
