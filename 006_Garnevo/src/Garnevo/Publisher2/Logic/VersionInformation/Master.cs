/*
 * Models release notes as an object tree whose attributes tell ReflectionSerializationBase how to
 * write and read it. A ReleaseNotes holds ReleaseVersion items, and each version holds ChangeEntry
 * items plus a version number, release date, named byte resources and a press release text.
 * ChangeEntry values are copied per edition rather than edited in place. UserAccount is a data
 * holder whose setters are mostly private. NotificationPanel builds a plain-text licence notice
 * from its stored entries and shows it in a message box, returning the user's choice.
 */
namespace Garnevo.Publisher2.Logic.VersionInformation
{
    using Garnevo.Utilities.WebRefs.Licensing;
    using Garnevo.Utilities.XmlSerialization;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Documents;
    using System.Windows;

    using global::ReleaseNotes.Model;

    /// <summary>
    /// Serialized as a "ReleaseNotes" node whose Versions become a "Versions" child list;
    /// ActualListType pairs the interface-typed property with the concrete List type.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName="ReleaseNotes")]
    class ReleaseNotes
    {
        /// <summary>
        /// Stays null until Versions is assigned, because the constructor does not create a list.
        /// </summary>
        private IList<ReleaseVersion> versions;

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName="Versions", ActualListType=typeof(List<ReleaseVersion>))]
        public IList<ReleaseVersion> Versions
        {
            get { return this.versions; }
            set { this.versions = value; }
        }
        
        public ReleaseNotes() 
        {
            
        }
        
        public FlowDocument ToDocument()
        {
            var doc = new FlowDocument();
            
            return doc;
        }

        /// <summary>
        /// Returns a TextBlock holding one underlined Run with a fixed Dutch message; the contents
        /// of Versions are not used.
        /// </summary>
        public UIElement ToVisual()
        {
            return new System.Windows.Controls.TextBlock(new Underline(new Run("Voorlopig wordt dit niet ondersteund als GUI element, maar wordt dit wel al ondersteund als schriftelijk bericht!")));
        }
    }
}
namespace ReleaseNotes.Model
{
    using Garnevo.Utilities.WebRefs.Licensing;
    using Garnevo.Utilities.XmlSerialization;

    using System;
    using System.Collections.Generic;

    using ChangeLog;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Version")]
    class ReleaseVersion
    {
        /// <summary>
        /// Null for an instance made through the parameterless constructor; the public constructor
        /// sets it to an empty list.
        /// </summary>
        private IList<ChangeEntry> changes;
        private System.Version version;
        private DateTime releaseDate;
        /// <summary>
        /// Maps a name to raw bytes; serialized through ObjectConverter rather than as a plain
        /// field.
        /// </summary>
        private Dictionary<string, byte[]> resources;
        private string pressRelease;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="Version")]
        public System.Version Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ReleaseDate")]
        public DateTime ReleaseDate
        {
            get { return this.releaseDate; }
            set { this.releaseDate = value; }
        }
        
        [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Changes", ActualListType = typeof(List<ChangeEntry>))]
        public IList<ChangeEntry> Changes
        {
            get { return this.changes; }
            set { this.changes = value; }
        }

        /// <summary>
        /// ObjectConverter handles the dictionary, which is not a simple field value.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="Resources", ConverterType=typeof(ObjectConversion.ObjectConverter))]
        public Dictionary<string, byte[]> Resources
        {
            get { return this.resources; }
            set { this.resources = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PressRelease")]
        public string PressRelease
        {
            get { return this.pressRelease; }
            set { this.pressRelease = value; }
        }

        /// <summary>
        /// Obsolete with error set to true turns any direct call in code into a compile error,
        /// while reflection can still use it.
        /// </summary>
        [Obsolete("SERIALIZATION PURPOSE ONLY", true)]
        public ReleaseVersion()
        {
        }

        /// <summary>
        /// Only Version, ReleaseDate and Changes are set, so Resources and PressRelease start null.
        /// For example, new ReleaseVersion(new Version(2, 1), date) has an empty Changes list and
        /// no resources.
        /// </summary>
        public ReleaseVersion(System.Version version, DateTime releaseDate)
        {
            this.Version = version;
            this.ReleaseDate = releaseDate;
            this.Changes = new List<ChangeEntry>();
        }
    }
}
namespace ChangeLog
{
    using Garnevo.Publisher2.Logic.VersionInformation;
    using Garnevo.Utilities.WebRefs.Licensing;
    using Garnevo.Utilities.XmlSerialization;

    using System;
    using System.Collections.Generic;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName="Change")]
    class ChangeEntry
    {
        private VersionEdition edition;
        private ChangeType type;
        private string imageUrl;
        private string description;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="Edition")]
        public VersionEdition Edition
        {
            get { return this.edition; }
            set { this.edition = value; }
        }

        /// <summary>
        /// The property is named ChangeKind in code but is written under the node field name
        /// "ChangeType".
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="ChangeType")]
        public ChangeType ChangeKind
        {
            get { return this.type; }
            set { this.type = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Description")]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="ImageUrl")]
        public string ImageUrl
        {
            get { return this.imageUrl; }
            set { this.imageUrl = value; }
        }

        /// <summary>
        /// Same compile-time block as the ReleaseVersion constructor, so only reflection can create
        /// an empty entry.
        /// </summary>
        [Obsolete("SERIALIZATION PURPOSES ONLY!", true)]
        public ChangeEntry() 
        { 
        }

        /// <summary>
        /// Edition keeps its default value and ImageUrl stays null until set.
        /// </summary>
        public ChangeEntry(ChangeType type, string description)
        {            
            this.ChangeKind = type;
            this.Description = description;
        }
        
        /// <summary>
        /// Builds a new entry from kind, description and image URL, then gives it the edition; the
        /// receiver is not changed. One base entry can therefore produce separate copies for two
        /// editions without affecting either copy.
        /// </summary>
        public ChangeEntry WithEdition(VersionEdition edition) 
        { 
            var t = new ChangeEntry(this.ChangeKind, this.Description);
            t.ImageUrl = this.ImageUrl;
            t.Edition = edition;
            return t;
        }

        /// <summary>
        /// Same result as WithEdition; it only forwards the call.
        /// </summary>
        public ChangeEntry ForEdition(VersionEdition edition) 
        {
            return this.WithEdition(edition);
        }
    }
}
namespace UserAccounts
{
    using Garnevo.Utilities.WebRefs.Publ;
    using System;
    using System.Collections.Generic;

    class UserAccount
    {
        private string email;
        private string name;
        private int id;
        private QuotaInformation quotaInformation;
        private bool isSuperUser;
        private bool isSelf;
        private DateTime lastActivity;
        private bool isActive;
        public string DisplayName 
        {
            // Falls back to Name only when Email is null: with Email null and Name "anna",
            // DisplayName is "anna".
            get { return (Email ?? Name); }
        }
        public string Name 
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public string Email
        {
            get { return email; }
            // Private setter, so only UserAccount itself can change Email; the same holds for Id,
            // IsSuperuser, IsSelf and LastActivity.
            private set { email = value; }
        }
        public int Id
        {
            get { return id; }
            private set { id = value; }
        } 
        /// <summary>
        /// The quota is exposed through a get method, and its setter method is private.
        /// </summary>
        public QuotaInformation GetQuota()
        {
            return quotaInformation;
        }
        private void SetQuota(QuotaInformation value)
        {
            quotaInformation = value;
        }
        public bool IsSuperuser
        {
            get { return isSuperUser; }
            private set { isSuperUser = value; }
        }
        public bool IsSelf
        {
            get { return isSelf; }
            private set { isSelf = value; }
        }
        public DateTime LastActivity
        {
            get { return this.lastActivity; }
            private set { this.lastActivity = value; }
        }
        public bool GetActive()
        {
            return isActive;
        }
        private void SetActive(bool value)
        {
            isActive = value;
        }
        
        public UserAccount(string name, string email, int id, QuotaInformation quotaInformation, DateTime lastActivity, bool isSuperUser = false, bool isSelf = false, bool isArchived = false)
        {
        }
    }
}
namespace Notifications8
{
    using System;
    using System.Collections.Generic;

    using Garnevo.Utilities.WebRefs.Publ;
    using LogModels;

    using System.Windows;
    internal sealed class NotificationPanel : Storage.Models.PageSettings, MediaGroups.IMediaGroup, ContentMetadata.IContentMetadata, Prompts.IDialogPrompt
    {
        /// <summary>
        /// The accessor pairs below map onto these fields: Items to LicenseInformation, Name to
        /// UserEmail and IsActive to CanRequestTrialOnLocalLicense.
        /// </summary>
        private List<LogEntry2> LicenseInformation;
        private string UserEmail;
        private bool CanRequestTrialOnLocalLicense;

        // PageSettings is made only with the exception it reports (none for a licence notice).
        public NotificationPanel(Exception exception) : base(exception)
        {
        }

        public List<LogEntry2> GetItems()
        {
            return this.LicenseInformation;
        }
        public void SetItems(List<LogEntry2> value)
        {
            this.LicenseInformation = value;
        }
        public string GetName()
        {
            return this.UserEmail;
        }
        public void SetName(string value)
        {
            this.UserEmail = value;
        }
        public bool GetIsActive()
        {
            return this.CanRequestTrialOnLocalLicense;
        }
        public void SetIsActive(bool value)
        {
            this.CanRequestTrialOnLocalLicense = value;
        }

        // Shows the licence notice to the user: the account and the licence entries, one a line.
        public Dialogs3.ButtonResult Show()
        {
            // A null email gives an empty first line instead of failing.
            var text = new System.Text.StringBuilder(this.UserEmail ?? string.Empty);
            // A null list is treated as empty, so the notice is then the email line alone.
            foreach (LogEntry2 entry in this.LicenseInformation ?? new List<LogEntry2>())
                text.AppendLine().Append(entry);
            // Empty caption with OK and Cancel buttons; OK maps to ButtonResult.OK, and any other
            // result, such as Cancel or closing the box, maps to Cancel.
            return MessageBox.Show(text.ToString(), string.Empty, MessageBoxButton.OKCancel) == MessageBoxResult.OK ? Dialogs3.ButtonResult.OK : Dialogs3.ButtonResult.Cancel;
        }
    }
}
