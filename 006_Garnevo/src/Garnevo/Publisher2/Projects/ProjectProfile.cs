namespace Garnevo.Publisher2.Projects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A named set of settings a project can take over (ImportProfileSelectionBox lists what
    /// changes when it is picked): the processing, plug-in and packaging parameters, the view and
    /// export settings and the file of the FTP publication settings.
    /// </summary>
    internal class ProjectProfile
    {
        public string ProfileName { get; set; }

        public AdvancedParameterSet AdvancedParameters { get; } = new AdvancedParameterSet();

        public SettingSet ViewSettings { get; } = new SettingSet();

        public SettingSet ExportSettings { get; } = new SettingSet();

        public string FtpPublicationSettingsFilename { get; set; }

        /// <summary>
        /// Settings by name; two sets are equal when they hold the same names with the same values.
        /// </summary>
        internal class SettingSet : Dictionary<string, string>
        {
            public bool IsEqualTo(SettingSet other)
            {
                return other != null && Count == other.Count && this.All(setting => other.TryGetValue(setting.Key, out var value) && value == setting.Value);
            }

            public override bool Equals(object obj)
            {
                return IsEqualTo(obj as SettingSet);
            }

            public override int GetHashCode()
            {
                return Count;
            }
        }

        internal class AdvancedParameterSet
        {
            public ProcessParameters Process { get; } = new ProcessParameters();

            public SettingSet Plugins { get; } = new SettingSet();

            public PackagingParameters Packaging { get; } = new PackagingParameters();
        }

        /// <summary>
        /// How a publication is made: the orientations for phones and tablets, the template, the
        /// web service that updates packages and the validation.
        /// </summary>
        internal class ProcessParameters
        {
            public bool AutoLandscape { get; set; }

            public bool AutoPortrait { get; set; }

            public bool AutoLandscapeTablet { get; set; }

            public bool AutoPortraitTablet { get; set; }

            public bool IsCustomizedTemplateUsed { get; set; }

            public LibraryParameters Library { get; } = new LibraryParameters();

            public bool UpdatePackages { get; set; }

            public WebServiceParameters WebService { get; } = new WebServiceParameters();

            public ValidationParameters Validate { get; } = new ValidationParameters();
        }

        internal class LibraryParameters
        {
            public string TemplateImportDefinitionFolder { get; set; }
        }

        internal class WebServiceParameters
        {
            public Uri URL { get; set; }
        }

        internal class ValidationParameters
        {
            public bool IsProfileValidationChecked { get; set; }

            public CustomValidationRuleSet CustomValidationRules { get; } = new CustomValidationRuleSet();

            public GlobalValidationParameters GlobalValidation { get; } = new GlobalValidationParameters();
        }

        internal class CustomValidationRuleSet
        {
            public ValidationRuleSource ValidationRules { get; } = new ValidationRuleSource();
        }

        internal class ValidationRuleSource
        {
            public string ValidationRuleSourceName { get; set; }
        }

        internal class GlobalValidationParameters
        {
            public bool IsCustomValidationsActive { get; set; }
        }

        internal class PackagingParameters
        {
            public bool IsPackageNameEditable { get; set; }

            public bool MinifyOutput { get; set; }

            public bool UseCdn { get; set; }
        }
    }
}
