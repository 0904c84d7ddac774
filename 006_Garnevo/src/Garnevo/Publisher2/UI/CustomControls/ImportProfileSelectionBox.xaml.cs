/*
 * Handles a profile combo box's selection change by building a summary of how the chosen project
 * profile differs from the current one, then asking the user to confirm before switching. The
 * handler reads the current profile and the unsaved-changes state from ProjectManager.Instance. It
 * collapses a named picker element and slides up a PickerPopup, both found in the parent's logical
 * tree. It may offer to save unsaved project data, then applies the profile or reverts the
 * selection. The trottleChangeEvent field guards against re-entry: reverting the combo box
 * selection in code raises the same event again, and that nested call returns at once while the
 * flag is set.
 */
namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using DependencyObjectExtensions;
    using Garnevo.Publisher2.Projects;

    /// <summary>
    /// Interaction logic for ImportProfileSelectionBox.xaml
    /// </summary>
    public partial class ImportProfileSelectionBox : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Defines if the change event has to be throttled
        /// </summary>
        private bool trottleChangeEvent;

        #endregion Private Fields

        #region Public Constructors

        public ImportProfileSelectionBox()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// The on selection changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // don't handle the change when the selection is reset programmatically
            if (this.trottleChangeEvent)
                return;
            // The finally block clears the flag on every exit from here, including the early
            // return after Cancel, so the next selection the user makes is processed again.
            try
            {
                // Set before anything below changes cbProfile.SelectedIndex; those resets in code
                // raise this handler again, and the guard at the top makes that nested call return
                // without prompting.
                trottleChangeEvent = true;

                // A selection that is not a ProjectProfile yields null, which skips the whole
                // prompt and leaves the current profile untouched.
                var selectedProfile = cbProfile.SelectedItem as ProjectProfile;
                var currentProfile = ProjectManager.Instance.CurrentProfile;
                // Captured before any dialog is shown, so the later save prompt depends on the
                // state at the moment the selection changed.
                var projectDataModified = ProjectManager.Instance.Current.ProjectData.HasUnsavedChanges;

                // Hide the picker: we don't allow to change the profile
                // while another popup is active
                Parent?.FindChildByName("PickerBorder")?.SetValue(VisibilityProperty, Visibility.Collapsed);

                if (selectedProfile != null)
                {
                    // The message is built in sections: a header naming the chosen profile, a
                    // blank line, then one "- " line per detected difference, each comparing the
                    // current value with the selected one.
                    var message = Translations.Translation.CONVERT_MESSAGE_SAVE_SETTINGS.WithParams(selectedProfile.ProfileName);
                       
                    // add newline
                    message += Environment.NewLine + Environment.NewLine;
                    // add modified settings string
                    if ((currentProfile.AdvancedParameters.Process.AutoLandscape ==
                       selectedProfile.AdvancedParameters.Process.AutoLandscape) &&
                       (currentProfile.AdvancedParameters.Process.AutoPortrait ==
                       selectedProfile.AdvancedParameters.Process.AutoPortrait) &&
                       (currentProfile.AdvancedParameters.Process.AutoLandscapeTablet ==
                       selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet) &&
                       (currentProfile.AdvancedParameters.Process.AutoPortraitTablet ==
                       selectedProfile.AdvancedParameters.Process.AutoPortraitTablet))
                    {
                        // Reached only when all four orientation flags match. This branch always
                        // adds at least one line: the view and export differences, or, when
                        // neither differs, the remote publication settings line, or a generic
                        // placeholder line when those filenames also match.
                        bool viewSettingsDiffer = false;
                        bool exportSettingsDiffer = false;
                        if (!currentProfile.ViewSettings.IsEqualTo(selectedProfile.ViewSettings))
                        {
                            message += "- " + Translations.Translation.VIEW_SETTINGS_HEADER + Environment.NewLine;
                            viewSettingsDiffer = true;
                        }
                        if (!currentProfile.ExportSettings.IsEqualTo(selectedProfile.ExportSettings))
                        {
                            // When only the export settings differ, the view settings header is
                            // still written first, so an export difference always produces two
                            // lines.
                            if (viewSettingsDiffer == false)
                                message += "- " + Translations.Translation.VIEW_SETTINGS_HEADER + Environment.NewLine;
                            exportSettingsDiffer = true;
                            message += "- " + Translations.Translation.EXPORT_SETINGS_HEADER + Environment.NewLine;
                        }
                        if (exportSettingsDiffer == false && viewSettingsDiffer == false)
                        {
                            if (!currentProfile.FtpPublicationSettingsFilename.IsEqualToIgnoreCase(selectedProfile.FtpPublicationSettingsFilename))
                            {
                                message += "- " + Translations.Translation.CONVERT_MESSAGE_SAVE_REMOTE_CHANGED + Environment.NewLine;
                            }
                            else
                            {
                                message += "- " + Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE + Environment.NewLine;
                            }
                        }
                    }
                    // orientation changed
                    else
                    {
                        #region Prepare orientation strings
                        // At least one orientation flag differs here. Each side gets a phone label
                        // and a tablet label; both start as "both" and are narrowed only by the
                        // exact patterns below.
                        string currentOrientation = Translations.Translation.PROCESS_ORIENTATION_BOTH;
                        string selectedOrientation = Translations.Translation.PROCESS_ORIENTATION_BOTH;
                        // The phone label becomes landscape or portrait only when exactly one
                        // phone flag is set and the tablet flags equal the phone flags. Example:
                        // landscape true, portrait false, tablet landscape true, tablet portrait
                        // false gives landscape; if the tablet flags were false and true instead,
                        // the phone label stays both.
                        if (currentProfile.AdvancedParameters.Process.AutoLandscape == true &&
                            currentProfile.AdvancedParameters.Process.AutoPortrait == false &&
                            currentProfile.AdvancedParameters.Process.AutoLandscapeTablet == currentProfile.AdvancedParameters.Process.AutoLandscape &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet == currentProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            currentOrientation = Translations.Translation.PROCESS_ORIENTATION_LANDSCAPE;
                        }
                        if (currentProfile.AdvancedParameters.Process.AutoLandscape == false &&
                            currentProfile.AdvancedParameters.Process.AutoPortrait == true &&
                            currentProfile.AdvancedParameters.Process.AutoLandscapeTablet == currentProfile.AdvancedParameters.Process.AutoLandscape &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet == currentProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            currentOrientation = Translations.Translation.PROCESS_ORIENTATION_PORTRAIT;
                        }
                        if (selectedProfile.AdvancedParameters.Process.AutoLandscape == true &&
                            selectedProfile.AdvancedParameters.Process.AutoPortrait == false &&
                            selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet == selectedProfile.AdvancedParameters.Process.AutoLandscape &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet == selectedProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            selectedOrientation = Translations.Translation.PROCESS_ORIENTATION_LANDSCAPE;
                        }
                        if (selectedProfile.AdvancedParameters.Process.AutoLandscape == false &&
                            selectedProfile.AdvancedParameters.Process.AutoPortrait == true &&
                            selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet == selectedProfile.AdvancedParameters.Process.AutoLandscape &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet == selectedProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            selectedOrientation = Translations.Translation.PROCESS_ORIENTATION_PORTRAIT;
                        }

                        // The tablet label needs the opposite: exactly one tablet flag set and
                        // both tablet flags differing from the phone flags. Example: phone
                        // landscape true, portrait false, tablet landscape false, tablet portrait
                        // true gives tablet portrait, while the phone label above stays both, so
                        // that side reads "portrait & both".
                        string currentOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_BOTH;
                        string selectedOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_BOTH;
                        if (currentProfile.AdvancedParameters.Process.AutoLandscapeTablet == true &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet == false &&
                            currentProfile.AdvancedParameters.Process.AutoLandscapeTablet != currentProfile.AdvancedParameters.Process.AutoLandscape &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet != currentProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            currentOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_LANDSCAPE;
                        }
                        if (currentProfile.AdvancedParameters.Process.AutoLandscapeTablet == false &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet == true &&
                            currentProfile.AdvancedParameters.Process.AutoLandscapeTablet != currentProfile.AdvancedParameters.Process.AutoLandscape &&
                            currentProfile.AdvancedParameters.Process.AutoPortraitTablet != currentProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            currentOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_PORTRAIT;
                        }
                        if (selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet == true &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet == false &&
                            selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet != selectedProfile.AdvancedParameters.Process.AutoLandscape &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet != selectedProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            selectedOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_LANDSCAPE;
                        }
                        if (selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet == false &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet == true &&
                            selectedProfile.AdvancedParameters.Process.AutoLandscapeTablet != selectedProfile.AdvancedParameters.Process.AutoLandscape &&
                            selectedProfile.AdvancedParameters.Process.AutoPortraitTablet != selectedProfile.AdvancedParameters.Process.AutoPortrait)
                        {
                            selectedOrientationTablet = Translations.Translation.PROCESS_ORIENTATION_PORTRAIT;
                        }
                        #endregion
                        // Written as tablet & phone for the current profile, an arrow, then tablet
                        // & phone for the selected profile.
                        message += "- " + Translations.Translation.TABLET_FORMAT + " " +
                            currentOrientationTablet + " & " +
                            currentOrientation + " -> " +
                            selectedOrientationTablet + " & " +
                            selectedOrientation + Environment.NewLine;
                        
                    }
                    // Template folder changes are listed only when the selected profile uses a
                    // customized template. An empty folder on either side falls back to the
                    // template label, and the label is then not repeated as a value; for example,
                    // an empty current folder and a selected folder X read as the label, the
                    // arrow, then X.
                    if (currentProfile.AdvancedParameters.Process.Library.TemplateImportDefinitionFolder !=
                         selectedProfile.AdvancedParameters.Process.Library.TemplateImportDefinitionFolder)
                    {
                        // when "IsCustomizedTemplateUsed == false", slected value is cleared internally -> ignore
                        if (selectedProfile.AdvancedParameters.Process.IsCustomizedTemplateUsed == true)
                        {
                            string currentTemplate = currentProfile.AdvancedParameters.Process.Library.TemplateImportDefinitionFolder;
                            string selectedTemplate = selectedProfile.AdvancedParameters.Process.Library.TemplateImportDefinitionFolder;
                            // if no template is set, show at least the text
                            if (string.IsNullOrEmpty(currentTemplate))
                                currentTemplate = Translations.Translation.TEMPLATE_VIEW_FORMAT;
                            if (string.IsNullOrEmpty(selectedTemplate))
                                selectedTemplate = Translations.Translation.TEMPLATE_VIEW_FORMAT;
                            message += "- " + Translations.Translation.TEMPLATE_VIEW_FORMAT +
                                (currentTemplate != Translations.Translation.TEMPLATE_VIEW_FORMAT ? " " + currentTemplate : string.Empty) + " -> " +
                                (selectedTemplate != Translations.Translation.TEMPLATE_VIEW_FORMAT ? " " + selectedTemplate : string.Empty) + Environment.NewLine;
                        }
                    }
                    // A web service address change is listed only when the selected profile has
                    // UpdatePackages enabled. An empty address falls back to the not-set hint,
                    // which then suppresses that side's value, so only the arrow and the other
                    // side's address appear.
                    if (currentProfile.AdvancedParameters.Process.WebService.URL !=
                        selectedProfile.AdvancedParameters.Process.WebService.URL)
                    {
                        if (selectedProfile.AdvancedParameters.Process.UpdatePackages == true)
                        {
                            string currentURL = currentProfile.AdvancedParameters.Process.WebService.URL.ToExtendedString();
                            string selectedURL = selectedProfile.AdvancedParameters.Process.WebService.URL.ToExtendedString();
                            if (string.IsNullOrEmpty(currentURL))
                                currentURL = Translations.Translation.CONVERT_HINT_URL_IS_NOT_SET;
                            if (string.IsNullOrEmpty(selectedURL))
                                selectedURL = Translations.Translation.CONVERT_HINT_URL_IS_NOT_SET;
                            message += "- SITE CASTOR URL: " +
                                (currentURL != Translations.Translation.CONVERT_HINT_URL_IS_NOT_SET ? " " + currentURL : string.Empty) + " -> " +
                                (selectedURL != Translations.Translation.CONVERT_HINT_URL_IS_NOT_SET ? " " + selectedURL : string.Empty) + Environment.NewLine;
                        }
                    }
                    // Entered when the rule source name or either of the two validation flags
                    // differs. Each side reads as the off text whenever either of its flags is
                    // false; otherwise it shows the rule source name, or the unknown placeholder
                    // when that is empty. Example: current with both flags true and source A,
                    // selected with profile validation unchecked, gives "A -> off".
                    if ((currentProfile.AdvancedParameters.Process.Validate.CustomValidationRules.ValidationRules.ValidationRuleSourceName !=
                         selectedProfile.AdvancedParameters.Process.Validate.CustomValidationRules.ValidationRules.ValidationRuleSourceName) ||
                         currentProfile.AdvancedParameters.Process.Validate.IsProfileValidationChecked != selectedProfile.AdvancedParameters.Process.Validate.IsProfileValidationChecked ||
                        (currentProfile.AdvancedParameters.Process.Validate.GlobalValidation.IsCustomValidationsActive != selectedProfile.AdvancedParameters.Process.Validate.GlobalValidation.IsCustomValidationsActive))
                   {
                        string currentValidationRules = currentProfile.AdvancedParameters.Process.Validate.CustomValidationRules.ValidationRules.ValidationRuleSourceName;
                        string selectedValidationRules = selectedProfile.AdvancedParameters.Process.Validate.CustomValidationRules.ValidationRules.ValidationRuleSourceName;
                        if (currentProfile.AdvancedParameters.Process.Validate.IsProfileValidationChecked == false ||
                            currentProfile.AdvancedParameters.Process.Validate.GlobalValidation.IsCustomValidationsActive == false)
                        {
                            currentValidationRules = Translations.Translation.PROCESS_CUSTOM_VALIDATION_OFF_SHORT;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(currentValidationRules))
                                currentValidationRules = Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE;
                            if (string.IsNullOrEmpty(selectedValidationRules))
                                selectedValidationRules = Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE;
                        }
                        if (selectedProfile.AdvancedParameters.Process.Validate.IsProfileValidationChecked == false ||
                            selectedProfile.AdvancedParameters.Process.Validate.GlobalValidation.IsCustomValidationsActive == false)
                        {
                            selectedValidationRules = Translations.Translation.PROCESS_CUSTOM_VALIDATION_OFF_SHORT;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(currentValidationRules))
                                currentValidationRules = Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE;
                            if (string.IsNullOrEmpty(selectedValidationRules))
                                selectedValidationRules = Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE;
                        }
                        message += "- " + Translations.Translation.PROCESS_VALIDATION +
                            currentValidationRules + " -> " +
                            selectedValidationRules + Environment.NewLine;
                    }
					// After this comparison, the "Plugins" property is always used as reference.
					// JsPluginParameters is only used for serialization and hence always empty when comparing it.
					if (!Equals(currentProfile.AdvancedParameters.Plugins, selectedProfile.AdvancedParameters.Plugins))
					{
                        // Plugin differences are not itemised; the line only signals that the
                        // plugin settings changed, with the generic placeholder as the new value.
                        message += "- " + Translations.Translation.ADVANCED_LABEL_PLUGINS + " -> " +
                            Translations.Translation.DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE + Environment.NewLine;
                    }

                    // Package name editability and minification are reported with their raw
                    // current and selected values after the label.
                    if (currentProfile.AdvancedParameters.Packaging.IsPackageNameEditable !=
                        selectedProfile.AdvancedParameters.Packaging.IsPackageNameEditable)
                    {
                        message += "- " + Translations.Translation.PROCESS_REMOTE_PACKAGENAME + ": " +
                            currentProfile.AdvancedParameters.Packaging.IsPackageNameEditable + " -> " +
                            selectedProfile.AdvancedParameters.Packaging.IsPackageNameEditable + Environment.NewLine;
                    }

                    if (currentProfile.AdvancedParameters.Packaging.MinifyOutput !=
                        selectedProfile.AdvancedParameters.Packaging.MinifyOutput)
                    {
                        message += "- " + Translations.Translation.PROCESS_MINIFY_OUTPUT + ": " +
                            currentProfile.AdvancedParameters.Packaging.MinifyOutput + " -> " +
                            selectedProfile.AdvancedParameters.Packaging.MinifyOutput + Environment.NewLine;
                    }

                    // The CDN setting is not part of the message; this assertion is evaluated only
                    // in debug builds.
                    Debug.Assert(currentProfile.AdvancedParameters.Packaging.UseCdn ==
                        selectedProfile.AdvancedParameters.Packaging.UseCdn, "CDN setting should NOT be changed via profiles!");


                    // The popup is searched in the parent's logical tree. If Parent is not a
                    // FrameworkElement, FindChildren receives null and yields an empty sequence,
                    // so no animation runs.
                    var popup = (Parent as FrameworkElement).FindChildren<PickerPopup>().FirstOrDefault();
                    if (popup != null)
                    {
                        // The height is replaced with a fixed pixel GridLength equal to the
                        // current rendered height before the slide-up storyboard from the popup's
                        // resources begins.
                        popup.AnimatedBorder.Height = new GridLength(popup.AnimatedBorder.ActualHeight);
                        (popup.Resources["SlideUpAnimation"] as Storyboard).Begin();
                        
                    }

                    // With unsaved project data, Yes saves first and continues to the profile
                    // prompt, and No continues without saving. Cancel, which is also the default
                    // button, restores the combo box to the current profile and ends the handler.
                    if (projectDataModified == true)
                    {
                        var checkUnsavedData = MessageBox.Show(Translations.Translation.CONVERT_MESSAGE_SAVE_SETTINGS_BEFORE,
                            Translations.Translation.CONVERT_MESSAGE_SAVE_SETTINGS_BEFORE_CAPTION,
                            MessageBoxButton.YesNoCancel,
                            MessageBoxImage.Question,
                            MessageBoxResult.Cancel);

                        if (checkUnsavedData == MessageBoxResult.Yes)
                        {
                            ProjectManager.Instance.SaveCurrentProjectDataToFile();
                        }

                        if (checkUnsavedData == MessageBoxResult.Cancel)
                        {
                            // Restores the combo box to the index of the current profile in the
                            // project's profile list; this raises the handler again, which returns
                            // at once because the flag is still set.
                            cbProfile.SelectedIndex = ProjectManager.Instance.Current.Profiles.IndexOf(ProjectManager.Instance.CurrentProfile);
                            // The drop-down's own selection is kept in step with the combo box.
                            cbProfile.GetDropDown().SelectedIndex = cbProfile.SelectedIndex;
                            return;
                        }
                    }

                    
                    // The summary dialog decides the switch: only OK applies the selected profile,
                    // and any other result reverts the selection the same way as Cancel above.
                    if (
                        UiUtils.ShowMessageBoxRememberChoice(
                            message,
                            Translations.Translation.CONVERT_MESSAGE_SAVE_SETTINGS_CAPTON,
                            "DefaultProjectSettings",
                            MessageBoxButton.OKCancel,
                            MessageBoxImage.Question) == MessageBoxResult.OK)
                    {
                        // Reached only after the save prompt, if one was shown, was answered Yes
                        // or No.
                        ProjectManager.Instance.SetProfileForProject(selectedProfile);
                    }
                    else
                    {
                        // The same revert as after Cancel in the save prompt; the nested
                        // SelectionChanged it raises is ignored by the flag guard.
                        cbProfile.SelectedIndex = ProjectManager.Instance.Current.Profiles.IndexOf(ProjectManager.Instance.CurrentProfile);
						cbProfile.GetDropDown().SelectedIndex = cbProfile.SelectedIndex;
                    }
               }
            }
            finally
            {
                // enable back signaling of event after it was processed
                trottleChangeEvent = false;
            }
        }

        #endregion Private Methods
    }
}
