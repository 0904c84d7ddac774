namespace BookColumns
{
    /// <summary>
    /// Keeps which columns of a publication list are visible (a list's column picker).
    /// </summary>
    internal class BookColumnsPresenter
    {
    }
}
