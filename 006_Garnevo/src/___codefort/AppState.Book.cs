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
    }
}
