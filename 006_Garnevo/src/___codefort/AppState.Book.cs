namespace ___codefort
{
    internal partial class AppState
    {
        /// <summary>
        /// The book of the open project.
        /// </summary>
        public Garnevo.Publisher2.Data.Model.Schemas.Types.Book Book { get; set; }

        /// <summary>
        /// The book under the name the book pages read it by.
        /// </summary>
        public Garnevo.Publisher2.Data.Model.Schemas.Types.Book CurrentBook
        {
            get { return Book; }
        }

        /// <summary>
        /// The pages of the book (read by a discovery schema); none without a book.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage> BookPages
        {
            get { return Book == null ? null : Book.Pages; }
        }
    }
}

namespace ___codefort
{
    partial class AppState
    {
        // The book under the name ImportOperation reads it by.
        public Garnevo.Publisher2.Data.Model.Schemas.Types.Book dBL
        {
            get { return Book; }
        }
    }
}

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    partial class Book
    {
        // The pages under the name ImportOperation counts them by.
        public System.Collections.Generic.IEnumerable<BookPage> dFJR
        {
            get { return Pages; }
        }
    }
}
