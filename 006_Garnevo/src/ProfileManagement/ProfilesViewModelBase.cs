using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using App.Common;
using App.Expressions;
using Dialogs3;
using ImportModels;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects.ProjectBase;
using static Garnevo.Publisher2.AppSettings.AppPreferences;
using PublicationSources;

namespace ProfileManagement
{
    /// <summary>
    ///     Browsing for a profile from a set of profiles
    /// </summary>
    internal abstract class ProfilesViewModelBase : CommandBindingHostBase
    {
        protected readonly ImportProfilesSettings appPreferences;
        private readonly ImportProfileBase _originalSelectedProfile;


        // bindings

        public static readonly PropertyChangedEventArgs SelectedItemChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ProfilesViewModelBase>(x => x.SelectedItem);

        public static readonly PropertyChangedEventArgs SelectedIndexChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ProfilesViewModelBase>(x => x.SelectedIndex);
        private object _selectedItem;
        private int _selectedIndex;


        public static readonly PropertyChangedEventArgs SelectedProfileChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ProfilesViewModelBase>(x => x.SelectedProfile);
        /// <summary>
        ///     Used to share configuration info and information about the underlying project to the user.
        /// </summary>
        protected readonly PublicationSourceBase viewContext;
        private bool _customProfilesEnabled;
        private List<ImportProfileBase> _profiles;
        private ICommand _profileCustomizeCommand;
        private ICommand _profileDeleteCommand;
        private ProjectType _projectType;
        private ObservableCollection<ImportProfileBase> _items;
        private ImportProfileBase _selectedProfile;

        protected abstract ButtonResult CreateItemViewModel(ImportProfileBase profile);

        /// <summary>
        ///     Gets the source profiles.
        /// </summary>
        protected abstract IEnumerable<ImportProfileBase> GetProfiles();

        protected abstract IEnumerable<ImportProfileBase> GetDefaultProfiles();

        protected abstract ImportProfileBase CreateDefaultProfile();

        public ICommand CustomizeProfileCommand
        {
            get => this._profileCustomizeCommand;
            private set => this._profileCustomizeCommand = value;
        }
        public ICommand DeleteProfileCommand
        {
            get => this._profileDeleteCommand;
            private set => this._profileDeleteCommand = value;
        }
        #region Sets or gets the profile type handled by the select
        /// <summary>
        ///     Gets the profile type handled by the selector.
        /// </summary>
        /// <seealso cref="ProjectType" />
        public ProjectType CurrentProjectType()
        {
            return this._projectType;
        }

        /// <summary>
        ///     Sets the profile type handled by the selector.
        /// </summary>
        public void SetCurrentProjectType(ProjectType value)
        {
            this._projectType = value;
        }
        #endregion Sets or gets the profile type handled by the select
        public ObservableCollection<ImportProfileBase> Items
        {
            get => this._items;
            private set => this._items = value;
        }
        public ImportProfileBase SelectedProfile
        {
            get => this._selectedProfile;
            private set => this._selectedProfile = value;
        }
        /// <summary>
        /// These setters raise no change notification, even though change args exist for these
        /// properties. The item the view selects becomes the selected profile.
        /// </summary>
        public int SelectedIndex
        {
            get => this._selectedIndex;
            set => this._selectedIndex = value;
        }
        public object SelectedItem
        {
            get => this._selectedItem;
            set
            {
                this._selectedItem = value;
                this.SelectProfile(value as ImportProfileBase);
            }
        }

        /// <summary>
        /// While custom profiles are disabled every profile is returned. Once enabled, only
        /// profiles with Enabled set are returned.
        /// </summary>
        public IEnumerable<ImportProfileBase> GetProfileCollection() => this.GetProfiles()
            .Where(x => x.Enabled || !this._customProfilesEnabled);
        /// <param name="initialSelectedProfile">
        ///     Pre-selected profile
        /// </param>
        protected ProfilesViewModelBase(ImportProfilesSettings appPreferences, ImportProfileBase initialSelectedProfile,
            ProjectType projectType, PublicationSourceBase viewContext = null)
        {
            this.appPreferences = appPreferences;
            this._originalSelectedProfile = initialSelectedProfile;
            this._projectType = projectType;
            this.viewContext = viewContext;
            // The items are the profiles shown; the initial profile is the one selected.
            this.Items = new ObservableCollection<ImportProfileBase>(this.GetProfileCollection());
            this.SelectedItem = initialSelectedProfile;
        }

        /// <summary>
        /// The command properties are only set here. Before this runs, CustomizeProfileCommand and
        /// DeleteProfileCommand are null for bindings.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // profile customize command
            this.CustomizeProfileCommand = new RoutedCommand();
            commandBindings.Add(new CommandBinding(this.CustomizeProfileCommand,
                this.ExecuteCustomizeProfile,
                this.CustomProfileCanExecute));

            // profile delete command
            this.DeleteProfileCommand = new RoutedCommand();
            // No CanExecute handler is given, so deletion is always enabled.
            commandBindings.Add(new CommandBinding(this.DeleteProfileCommand,
                this.ProfileDeleteExecuted));
        }


        /// <summary>
        /// Marks one profile as selected among the source profiles and records it in
        /// SelectedProfile. GetProfiles is enumerated again on every pass, so it should return the
        /// same instances each time.
        /// </summary>
        private void SelectProfile(ImportProfileBase profile)
        {
            if (profile != null)
            {
                this.SelectedProfile = profile;

                foreach (var v in this.GetProfiles())
                {
                    // Reference equality: exactly one profile ends up selected, and every other
                    // source profile is cleared.
                    v.Selected = v == profile;
                }
            }
            else
            {
                // With no profile given, the first auto-detect profile is marked selected. If
                // there is none, every profile is cleared. SelectedProfile keeps its previous
                // value in this branch.
                var defaultProfile = this.GetProfiles().FirstOrDefault(x => x.AutoDetect);

                foreach (var v in this.GetProfiles())
                {
                    v.Selected = v == defaultProfile;
                }
            }
        }

        public void DeleteProfile(ImportProfileBase profile)
        {
            // A null profile, for example when the delete command parameter is not an
            // ImportProfileBase, does nothing.
            if (profile != null)
            {
                // Before removal, the deleted profile's Selected flag is cleared, so it is never
                // counted as selected next to the profile that stays selected.
                profile.Selected = false;
                var profiles = this.GetProfiles().ToList();
                profiles.Remove(profile);
                // From here the view model's own list replaces the source profiles, and the shown
                // items lose the deleted profile. GetProfiles is not changed, so later calls to
                // SelectProfile or GetProfileCollection still read the source set, which includes
                // the deleted profile.
                this._profiles = profiles;
                this.Items.Remove(profile);

                // select first item again
                if (!this._profiles.Any(x => x.Selected))
                {
                    var firstProfile = this._profiles.FirstOrDefault();
                    if (firstProfile != null)
                    {
                        this.SelectProfile(firstProfile);
                    }
                }
            }
        }

        protected void ExecuteCustomizeProfile(object sender, ExecutedRoutedEventArgs args)
        {
            // Parameters of any other type are ignored, so a null parameter never reaches
            // SelectProfile from this command.
            if (args.Parameter is ImportProfileBase)
            {
                this.SelectProfile(args.Parameter as ImportProfileBase);
            }
        }

        private void ProfileDeleteExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            this.DeleteProfile(args.Parameter as ImportProfileBase);
        }

        protected virtual StatusKind CreateEditor()
        {
            return default(StatusKind);
        }

        /// <summary>
        /// Customization is always allowed.
        /// </summary>
        private void CustomProfileCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
    }
}
