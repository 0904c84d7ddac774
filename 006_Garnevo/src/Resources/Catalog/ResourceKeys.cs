/*
 * Builds a fixed catalog of named UI text items once, when the ResourceKeys class is first
 * touched. A static constructor initializes the runtime bootstrapper and fetches a resource for
 * each integer id. It wraps each result in a NamedItem, stores it in a readonly static field, and
 * then gathers some of those fields into the MenuItems, ToolbarItems and ActionItems sequences.
 * Callers only read the fields, and nothing here changes them after the constructor finishes. Each
 * group holds the same NamedItem instances as the single fields it lists.
 */
namespace Resources.Catalog
{
    /// <summary>
    /// The class is static and internal, so it is a holder of shared values for this assembly. It
    /// has no instances and no members besides the fields and their type initializer.
    /// </summary>
    internal static class ResourceKeys
    {
        /// <summary>
        /// The class declares an explicit static constructor, so the runtime runs it once, just
        /// before the first access to any of its static fields, and outside code never sees a field
        /// unset. If any call here throws, type initialization fails, and later uses of
        /// ResourceKeys raise TypeInitializationException instead of running the constructor again.
        /// </summary>
        static ResourceKeys()
        {
            // This runs ahead of every GetResource call below, so each lookup happens after the
            // bootstrapper's Initialize has returned.
            Runtime2.Bootstrapper.Initialize();
            // Each named field wraps the value GetResource returns for its integer argument in a
            // new NamedItem. The integers are passed through as written, and their meaning lies
            // with Runtime2.Bootstrapper.
            Header = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480784));
            Footer = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480814));
            Title = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480846));
            Subtitle = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480878));
            Description = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480906));
            Summary = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480940));
            Notes = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(480970));
            Caption = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481006));
            Label = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481028));
            Tooltip = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481058));
            ErrorMessage = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481094));
            WarningMessage = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481118));
            InfoMessage = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481150));
            StatusMessage = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481176));
            ConfirmMessage = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481198));
            CancelLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481226));
            OkLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481252));
            YesLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481278));
            NoLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481306));
            RetryLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481330));
            CloseLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481356));
            OpenLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481382));
            SaveLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481408));
            DeleteLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481432));
            EditLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481150));
            AddLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481464));
            // A group array must be built only after every field it lists has been assigned,
            // because an array initializer copies each field's current value at that moment.
            // Moving this line above those assignments would fill the array with nulls. MenuItems
            // holds 24 items in the order written, Header first and DeleteLabel last.
            MenuItems = new Helpers.Miscellaneous.NamedItem[]
            {Header, Footer, Title, Subtitle, Description, Summary, Notes, Caption, Label, Tooltip, ErrorMessage, WarningMessage, InfoMessage, StatusMessage, ConfirmMessage, CancelLabel, OkLabel, YesLabel, NoLabel, RetryLabel, CloseLabel, OpenLabel, SaveLabel, DeleteLabel};
            // ToolbarItems holds one item, AddLabel, which is assigned just before MenuItems is
            // built.
            ToolbarItems = new Helpers.Miscellaneous.NamedItem[]
            {AddLabel};
            // The second block of single items is fetched after the first two groups exist.
            // Neither of those groups refers to these fields, so placing the block here has no
            // effect on them.
            SearchLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481478));
            FilterLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481508));
            SortLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481540));
            ExportLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(151720));
            ImportLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481554));
            PrintLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481588));
            RefreshLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481618));
            HelpLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(13294));
            ExitLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(152990));
            BackLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481632));
            NextLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481660));
            PreviousLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481684));
            FirstLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(151708));
            LastLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481718));
            HomeLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481740));
            SettingsLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481768));
            LogoutLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481794));
            LoginLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481820));
            RegisterLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481834));
            ProfileLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481868));
            UploadLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481894));
            DownloadLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(154852));
            ShareLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481918));
            CopyLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(481942));
            PasteLabel = new Helpers.Miscellaneous.NamedItem(Runtime2.Bootstrapper.GetResource(151708));
            // ActionItems is built last, once every field it lists has been set. It also holds 24
            // items, but its order differs from the order in which those fields are declared or
            // fetched. It starts with FirstLabel and DownloadLabel and ends with ImportLabel, and
            // code that walks it sees that sequence.
            ActionItems = new Helpers.Miscellaneous.NamedItem[]
            {FirstLabel, DownloadLabel, ExportLabel, SortLabel, ExitLabel, LoginLabel, HelpLabel, NextLabel, BackLabel, SearchLabel, RefreshLabel, ProfileLabel, UploadLabel, PreviousLabel, RegisterLabel, ShareLabel, PrintLabel, FilterLabel, HomeLabel, LastLabel, CopyLabel, LogoutLabel, SettingsLabel, ImportLabel};
        }
        /// <summary>
        /// Static readonly fields can be assigned only during type initialization, so the reference
        /// each one holds is fixed once the static constructor ends. Whether the NamedItem it
        /// points to can change depends on that type.
        /// </summary>
        public static readonly Helpers.Miscellaneous.NamedItem Header;
        public static readonly Helpers.Miscellaneous.NamedItem Footer;
        public static readonly Helpers.Miscellaneous.NamedItem Title;
        public static readonly Helpers.Miscellaneous.NamedItem Subtitle;
        public static readonly Helpers.Miscellaneous.NamedItem Description;
        public static readonly Helpers.Miscellaneous.NamedItem Summary;
        public static readonly Helpers.Miscellaneous.NamedItem Notes;
        public static readonly Helpers.Miscellaneous.NamedItem Caption;
        public static readonly Helpers.Miscellaneous.NamedItem Label;
        public static readonly Helpers.Miscellaneous.NamedItem Tooltip;
        public static readonly Helpers.Miscellaneous.NamedItem ErrorMessage;
        public static readonly Helpers.Miscellaneous.NamedItem WarningMessage;
        public static readonly Helpers.Miscellaneous.NamedItem InfoMessage;
        public static readonly Helpers.Miscellaneous.NamedItem StatusMessage;
        public static readonly Helpers.Miscellaneous.NamedItem ConfirmMessage;
        public static readonly Helpers.Miscellaneous.NamedItem CancelLabel;
        public static readonly Helpers.Miscellaneous.NamedItem OkLabel;
        public static readonly Helpers.Miscellaneous.NamedItem YesLabel;
        public static readonly Helpers.Miscellaneous.NamedItem NoLabel;
        public static readonly Helpers.Miscellaneous.NamedItem RetryLabel;
        public static readonly Helpers.Miscellaneous.NamedItem CloseLabel;
        public static readonly Helpers.Miscellaneous.NamedItem OpenLabel;
        public static readonly Helpers.Miscellaneous.NamedItem SaveLabel;
        public static readonly Helpers.Miscellaneous.NamedItem DeleteLabel;
        public static readonly Helpers.Miscellaneous.NamedItem EditLabel;
        public static readonly Helpers.Miscellaneous.NamedItem AddLabel;
        /// <summary>
        /// This field is declared as IEnumerable instead of an array, so through this declared type
        /// callers can enumerate it but cannot index or assign elements without a cast. The object
        /// behind it is the array built in the static constructor.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<Helpers.Miscellaneous.NamedItem> MenuItems;
        /// <summary>
        /// This has the same shape as MenuItems, and enumerating it yields a single element.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<Helpers.Miscellaneous.NamedItem> ToolbarItems;
        /// <summary>
        /// This field and the ones down to PasteLabel are set in the constructor's second fetch
        /// block, after MenuItems and ToolbarItems have been built.
        /// </summary>
        public static readonly Helpers.Miscellaneous.NamedItem SearchLabel;
        public static readonly Helpers.Miscellaneous.NamedItem FilterLabel;
        public static readonly Helpers.Miscellaneous.NamedItem SortLabel;
        public static readonly Helpers.Miscellaneous.NamedItem ExportLabel;
        public static readonly Helpers.Miscellaneous.NamedItem ImportLabel;
        public static readonly Helpers.Miscellaneous.NamedItem PrintLabel;
        public static readonly Helpers.Miscellaneous.NamedItem RefreshLabel;
        public static readonly Helpers.Miscellaneous.NamedItem HelpLabel;
        public static readonly Helpers.Miscellaneous.NamedItem ExitLabel;
        public static readonly Helpers.Miscellaneous.NamedItem BackLabel;
        public static readonly Helpers.Miscellaneous.NamedItem NextLabel;
        public static readonly Helpers.Miscellaneous.NamedItem PreviousLabel;
        public static readonly Helpers.Miscellaneous.NamedItem FirstLabel;
        public static readonly Helpers.Miscellaneous.NamedItem LastLabel;
        public static readonly Helpers.Miscellaneous.NamedItem HomeLabel;
        public static readonly Helpers.Miscellaneous.NamedItem SettingsLabel;
        public static readonly Helpers.Miscellaneous.NamedItem LogoutLabel;
        public static readonly Helpers.Miscellaneous.NamedItem LoginLabel;
        public static readonly Helpers.Miscellaneous.NamedItem RegisterLabel;
        public static readonly Helpers.Miscellaneous.NamedItem ProfileLabel;
        public static readonly Helpers.Miscellaneous.NamedItem UploadLabel;
        public static readonly Helpers.Miscellaneous.NamedItem DownloadLabel;
        public static readonly Helpers.Miscellaneous.NamedItem ShareLabel;
        public static readonly Helpers.Miscellaneous.NamedItem CopyLabel;
        public static readonly Helpers.Miscellaneous.NamedItem PasteLabel;
        /// <summary>
        /// ActionItems shares its instances with the single fields, so an item reached by
        /// enumeration is the same object as the field of that name.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<Helpers.Miscellaneous.NamedItem> ActionItems;
    }
}
