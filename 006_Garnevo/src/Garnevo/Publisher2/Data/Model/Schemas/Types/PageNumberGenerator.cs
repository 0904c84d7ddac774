namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Hands out the numbers that identify the pages of a book: a page keeps its number while the
    /// pages are reordered, so a new page gets one above every number given out so far.
    /// </summary>
    internal class PageNumberGenerator
    {
        private int last;

        /// <summary>
        /// The requested number when one is given, else the next free one.
        /// </summary>
        public int GetNext(int? requested)
        {
            int number = requested ?? last + 1;
            if (number > last)
                last = number;
            return number;
        }

        public void SetLast(int number)
        {
            last = number;
        }

        public void Reset()
        {
            last = 0;
        }
    }
}
