namespace Garnevo.Publisher2.Data.Model.Schemas
{
    /// <summary>
    /// The publication that is open: the book of the open project (___codefort.AppState), or null.
    /// </summary>
    internal static class PublicationInformation
    {
        public static Types.Book CurrentBook
        {
            get { return ServiceLocator.IsRegistered<AppState>() ? ServiceLocator.Resolve<AppState>().Book : null; }
        }
    }
}
