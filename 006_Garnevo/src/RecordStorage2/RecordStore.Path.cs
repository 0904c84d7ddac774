using System.IO;

namespace RecordStorage2
{
    internal partial class RecordStore
    {
        /// <summary>
        /// The file the address book is kept in, beside the user's preferences.
        /// </summary>
        private static string PersistancePath
        {
            get { return Path.Combine(Garnevo.Publisher2.Globals.ApplicationDataFolder, "AddressBook.xml"); }
        }
    }
}
