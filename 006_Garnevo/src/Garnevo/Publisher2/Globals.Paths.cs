using System;
using System.IO;
using System.Reflection;
using Garnevo.Publisher2.Logic.VersionInformation;
using Garnevo.Publisher2.Properties;

namespace Garnevo.Publisher2
{
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The helpers the static constructor runs and the folders built from them: the program's data
    /// lives in a folder of the user's application data named after the program, its work folder is
    /// the one the settings name (or a default under the user's documents).
    /// </summary>
    static partial class Globals
    {
        private static string GetDefaultSubfolder()
        {
            return typeof(Globals).Assembly.GetName().Name;
        }

        private static string GetEmptySuffix()
        {
            return string.Empty;
        }

        private static string GetApplicationRoot()
        {
            return AppDataPath;
        }

        private static string ResolveAppPath(string path)
        {
            return Path.GetFullPath(Environment.ExpandEnvironmentVariables(path));
        }

        /// <summary>
        /// Product, company and version come from the assembly's attributes, else from its name and
        /// the root namespace.
        /// </summary>
        private static void InitializeState()
        {
            Assembly assembly = typeof(Globals).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            AssemblyCompanyAttribute company = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));
            productName = product != null ? product.Product : assembly.GetName().Name;
            companyName = company != null ? company.Company : typeof(Globals).Namespace.Split('.')[0];
            productVersion = assembly.GetName().Version;
        }

        private static int GetBuildRevision()
        {
            return typeof(Globals).Assembly.GetName().Version.Revision;
        }

        /// <summary>
        /// The work folder: the one the settings hold, else the default.
        /// </summary>
        public static PathItem WORK_FOLDER_PATH
        {
            get
            {
                return workFolder ?? (workFolder = new PathItem(string.IsNullOrEmpty(Settings.Default.WorkFolderPath) ? DefaultWorkFolderPath : Settings.Default.WorkFolderPath));
            }
        }

        public static PathItem DOCS_FOLDER_PATH
        {
            get { return docsFolder ?? (docsFolder = new PathItem(DocumentsPath)); }
        }

        /// <summary>
        /// The publication designs and their configuration are kept in the work folder.
        /// </summary>
        public static PathItem DESIGN_FOLDER_PATH
        {
            get { return WORK_FOLDER_PATH; }
        }

        public static string DefaultWorkFolderPath
        {
            get { return Path.Combine(PersonalPath, ProductName); }
        }

        /// <summary>
        /// The file the user's preferences are stored in.
        /// </summary>
        public static string UserPreferencesPath
        {
            get { return Path.Combine(AppDataPath, "UserPreferences.xml"); }
        }

        /// <summary>
        /// The file the application-wide preferences are stored in.
        /// </summary>
        public static string AppPreferencesPath
        {
            get { return Path.Combine(AppDataPath, "AppPreferences.xml"); }
        }

        public static string ApplicationDataFolder
        {
            get { return AppDataPath; }
        }

        public static string ApplicationName
        {
            get { return ProductName; }
        }

        public static Version Version
        {
            get { return ProductVersion; }
        }

        public static string EditionName
        {
            // Current is another name of the edition's value; ToString may give either name.
            get { return Array.Find(Enum.GetNames(typeof(VersionEdition)), name => name != nameof(VersionEdition.Current) && Enum.Parse(typeof(VersionEdition), name).Equals(VersionEdition.Current)); }
        }
    }
}
