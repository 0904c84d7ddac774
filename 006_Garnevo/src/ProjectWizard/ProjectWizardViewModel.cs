/*
 * Backs the new-project wizard window. It keeps the chosen folder, name and project type, a
 * project type picker and an HTML options probe, and it checks the folder and name before OK can
 * run. Routed commands bound in AddCommandBindings set or clear the chosen type and the HTML
 * option. Setting SelectedProjectType raises change notices for the sample text and image, which
 * are looked up in resource managers by the type's name. ProjectFolderPath is registered for
 * validation, any change on the HTML options probe calls ValidateAll, and OKCommand is enabled
 * only while IsValid holds.
 */
using Garnevo.Publisher2.Projects.ProjectBase;
using Garnevo.Publisher2.Shared;
using Garnevo.Publisher2.UITools.MessageBoxes;
using Garnevo.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;
using Garnevo.Publisher2.Commands;
using Garnevo.Publisher2.Business.Projects;
using Translations;
using App.Windowing2;
using App.Expressions;
using Expressions.HtmlOptions;
using ProjectSelectors;
using ProjectTypes;
using PublicationPreview;

namespace ProjectWizard
{
    class ProjectWizardViewModel : MainWindow2
    {

        /// <summary>
        /// One shared instance for every view model, because validatePropertyOnDemand compares its
        /// argument to this object by reference.
        /// </summary>
        public static readonly PropertyChangedEventArgs ProjectFolderPathChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectWizardViewModel>(x => x.ProjectFolderPath);


        private string _projectFolderPath;
        public string ProjectFolderPath
        {
            get => _projectFolderPath;
            set => SetProperty(ref _projectFolderPath, value, ProjectFolderPathChangedArgs);
        }




        public static readonly PropertyChangedEventArgs ProjectNameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectWizardViewModel>(x => x.ProjectName);


        private string _projectName;
        public string ProjectName
        {
            get => _projectName;
            // The name is part of the folder rule, but the constructor registers only
            // ProjectFolderPath's args for validation.
            set => SetProperty(ref _projectName, value, ProjectNameChangedArgs);
        }



        private bool _isHtmlProjectType;



        HtmlOptionsProbe _htmlOrFlashSelectorVm;
        public HtmlOptionsProbe HtmlOrFlashSelectorVm
        {
            get => _htmlOrFlashSelectorVm;
            private set => _htmlOrFlashSelectorVm = value;
        }

        ProjectTypePicker _projectTypeSelectorVm;

        public ProjectTypePicker ProjectTypeSelectorVm { get => _projectTypeSelectorVm; protected set => _projectTypeSelectorVm = value; }



        // The chosen project type (none while null); a change refreshes the sample text and image.
        private ProjectType? _selectedProjectType;
        public ProjectType? SelectedProjectType
        {
            get => _selectedProjectType;
            // Only the two derived sample properties are notified. GetValueOrDefault turns null
            // into ProjectType's default value before the call.
            set { _selectedProjectType = value; OnProjectTypeChanged(value.GetValueOrDefault()); }
        }

        public static readonly PropertyChangedEventArgs SelectedProjectTypeViewSampleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectWizardViewModel>(x => x.SelectedProjectTypeViewSampleString);
        public string SelectedProjectTypeViewSampleString
        {
            get
            {
                if (SelectedProjectType == null)
                    return string.Empty;

                // The key is "ClickToViewSample" plus the type name, except PhotoAlbum, which uses
                // "Photo": PhotoAlbum gives "ClickToViewSamplePhoto". A missing key yields null.
                return Garnevo.Publisher2.Translations.UI.Main.NewProjectDialog.ResourceManager.GetString("ClickToViewSample" + (SelectedProjectType == ProjectType.PhotoAlbum ? "Photo" : SelectedProjectType.ToString()));
            }
        }



        public static readonly PropertyChangedEventArgs SelectedProjectTypeImageUriChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectWizardViewModel>(x => x.SelectedProjectTypeSampleImageUri);
        public string SelectedProjectTypeSampleImageUri
        {
            get
            {
                if (SelectedProjectType == null)
                    return string.Empty;

                // Joining the nullable enum to a string uses its name, so a type named X is looked
                // up under "XSampleImage".
                return Garnevo.Publisher2.Properties.Resources.ResourceManager.GetString(SelectedProjectType + "SampleImage");
            }
        }


        void OnProjectPropertyChanged(object source, PropertyChangedEventArgs args)
        {
            // Any change reported to this handler re-runs every validation rule.
            ValidateAll();
        }


        /// <summary>
        /// Tells bindings that both sample properties changed so they read them again.
        /// </summary>
        private void OnProjectTypeChanged(ProjectType obj)
        {
            OnPropertyChanged(SelectedProjectTypeViewSampleChangedArgs);
            OnPropertyChanged(SelectedProjectTypeImageUriChangedArgs);
        }



        public ICommand PreviewProjectTypeCommand { get; set; }

        private void PreviewProjectType()
        {
            try
            {
                // With no type chosen, the command does nothing.
                if (SelectedProjectType != null)
                {
                    // The address comes from ProjectTypeItem for the chosen type. A malformed URL
                    // or a failure to open the browser lands in the catch below.
                    Link.FromURL(new Uri(new ProjectTypeItem(SelectedProjectType.Value).ExampleUrl)).OpenInTheBrowser();
                }
            }
            catch (Exception e)
            {
                // A failure while logging is swallowed as well, so the command never throws.
                try
                {
                    Garnevo.Publisher2.Debugging.Logger.WriteError(new Exception("Could not preview project type sample image/view.", e));
                }
                catch (Exception ex)
                {
                }
            }
        }


        public ICommand BrowseCommand { get; set; }
        public ICommand OKCommand { get; set; }

        /// <summary>
        /// Builds a new error message on each call, carrying the translated invalid-file-name text.
        /// </summary>
        Message GetBadLocationSpecifiedMessage()
        {
            var msg = new Message(System.Windows.MessageBoxImage.Error)
                          {
                              MessageText = Garnevo.Publisher2.Translations.UI.Main.NewProjectDialog.ProjectFileNameInvalidMessage
                          };

            return msg;
        }

        public ProjectWizardViewModel()
        {


            HtmlOrFlashSelectorVm = new HtmlOptionsProbe(true);
            HtmlOrFlashSelectorVm.PropertyChanged += (a, b) => ValidateAll();
            // The types a new project can be of, none chosen yet (as SelectedProjectType).
            ProjectTypeSelectorVm = new ProjectTypePicker(ProjectType.None);

            var badLocationMessage = GetBadLocationSpecifiedMessage();
            // The rule in validatePropertyOnDemand recognizes this same shared instance.
            RegisterValidationProperties(ProjectFolderPathChangedArgs);



            PreviewProjectTypeCommand = new RelayCommand(a => PreviewProjectType());

            // The folder dialog starts at the current folder. Cancelling leaves ProjectFolderPath
            // unchanged.
            BrowseCommand = new RelayCommand(a => { var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = ProjectFolderPath }; if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) this.ProjectFolderPath = dialog.SelectedPath; });
            // OK ends the dialog with the result OK while IsValid holds; whoever owns this view
            // model reads the result and the choices.
            OKCommand = new RelayCommand(a => OperationCompleted(), a => IsValid);
        }



        /// <summary>
        /// Sends SelectProject, UnselectProject and UseProjectType, routed through the window's
        /// bindings, to this view model's handlers.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            CommandBinding selectProjectCommandBinding = new CommandBinding(Garnevo.Publisher2.Commands.ApplicationCommands.SelectProject);
            selectProjectCommandBinding.Executed += SelectProjectCommandBinding_Executed;
            commandBindings.Add(selectProjectCommandBinding);

            CommandBinding unselectProjectCommandBinding = new CommandBinding(Garnevo.Publisher2.Commands.ApplicationCommands.UnselectProject);
            unselectProjectCommandBinding.Executed += UnselectProjectCommandBinding_Executed;
            commandBindings.Add(unselectProjectCommandBinding);

            CommandBinding useProjectTypeCommandBinding = new CommandBinding(Garnevo.Publisher2.Commands.ApplicationCommands.UseProjectType);
            useProjectTypeCommandBinding.Executed += UseProjectTypeCommandBinding_Executed;
            commandBindings.Add(useProjectTypeCommandBinding);
        }




        void SelectProjectCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Selecting a project only switches the HTML option on and leaves the chosen type as
            // it was.
            this.HtmlOrFlashSelectorVm.IsHtmlOptionSelected = true;
        }




        void UnselectProjectCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing the type first empties the sample text and image, and then the HTML option
            // is switched off.
            this.SelectedProjectType = null;
            this.HtmlOrFlashSelectorVm.IsHtmlOptionSelected = false;
        }




        void UseProjectTypeCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A parameter that is not a ProjectType becomes null, and the picker then receives
            // ProjectType's default value.
            this.SelectedProjectType = e.Parameter as ProjectType?;
            this.ProjectTypeSelectorVm.SetSelectedProjectType(this.SelectedProjectType.GetValueOrDefault());
        }
        
        

        /// <summary>
        /// The folder rule registered in the constructor: the folder and the name together must make
        /// a path the project's folder can have; other checks pass.
        /// </summary>
        protected override bool validatePropertyOnDemand(PropertyChangedEventArgs args, IList<string> errorMessages)
        {
            // Args other than the folder's pass at once. For the folder, blank text in either
            // field fails. So does folder "C:\Work" with name "a|b", because '|' is not allowed in
            // file names. The name is checked against file-name characters, which are stricter
            // than path characters, so a name containing '\' fails too.
            if (args != ProjectFolderPathChangedArgs || (!string.IsNullOrWhiteSpace(ProjectFolderPath) && !string.IsNullOrWhiteSpace(ProjectName)
                && ProjectFolderPath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0 && ProjectName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0))
                return true;
            // The same translated text that GetBadLocationSpecifiedMessage carries.
            errorMessages.Add(GetBadLocationSpecifiedMessage().MessageText);
            return false;
        }


        protected override bool validatePropertyNow(string propertyName, out string validationMessage)
        {
            // No check per property name: every name passes with no message.
            validationMessage = null;
            return true;
        }


        /// <summary>
        /// Always reports that nothing is in progress.
        /// </summary>
        bool IsProcessing()
        {
            return false;
        }


        /// <summary>
        /// There is nothing to release on dispose.
        /// </summary>
        protected override void onDispose(bool disposing)
        {
        }
    }
}
