using System.IO;

namespace ___codefort
{
    /// <summary>
    /// The stage of a project conversion that failed.
    /// </summary>
    internal enum ConversionStep
    {
        Backup,
        Conversion,
        Restore
    }

    /// <summary>
    /// What a converter made of a file: whether it succeeded, and the file it wrote.
    /// </summary>
    internal class ConversionResult
    {
        public ConversionResult(bool succeeded, string outputFilePath)
        {
            Succeeded = succeeded;
            OutputFilePath = outputFilePath;
        }

        public bool Succeeded { get; private set; }

        public string OutputFilePath { get; private set; }

        public bool Success
        {
            get { return Succeeded; }
        }

        public string dWf
        {
            get { return OutputFilePath; }
        }
    }

    /// <summary>
    /// Converts a file for an operation that reports its progress.
    /// </summary>
    internal abstract class FileConverter
    {
        public abstract ConversionResult Convert(string sourceFilePath, ExecutableOperation operation);
    }

    internal interface IBackupCreator
    {
        ConversionResult Convert(string sourceFilePath, ExecutableOperation operation);
    }

    /// <summary>
    /// Makes the backup of a file in the folder of the backup operation.
    /// </summary>
    internal abstract class BackupCreator
    {
        public abstract bool CreateBackup(string sourceFilePath, BackupOperation operation);
    }

    /// <summary>
    /// Puts a file back from its backup.
    /// </summary>
    internal interface cz
    {
        bool __n3bb94a2652f2462f5aca3b9c(string sourceFilePath, BackupOperation operation);
    }

    /// <summary>
    /// How a folder is emptied before use.
    /// </summary>
    internal enum CleanupMode
    {
        Default
    }

    internal static partial class Defaults
    {
        /// <summary>
        /// Empties an existing folder; false (or the error, when asked) if that fails.
        /// </summary>
        public static bool PrepareFolder(string folderPath, CleanupMode mode, bool throwOnError)
        {
            try
            {
                foreach (string file in Directory.GetFiles(folderPath))
                    File.Delete(file);
                foreach (string folder in Directory.GetDirectories(folderPath))
                    Directory.Delete(folder, true);
                return true;
            }
            catch (IOException)
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Creates the folder when it is missing.
        /// </summary>
        public static bool EnsureFolder(string folderPath, bool throwOnError)
        {
            try
            {
                Directory.CreateDirectory(folderPath);
                return true;
            }
            catch (IOException)
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Deletes a folder, with its content when recursive.
        /// </summary>
        public static bool pft(string folderPath, bool recursive, bool throwOnError)
        {
            try
            {
                if (Directory.Exists(folderPath))
                    Directory.Delete(folderPath, recursive);
                return true;
            }
            catch (IOException)
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }
    }

    /// <summary>
    /// Checks on paths.
    /// </summary>
    internal static class StringChecks
    {
        public static readonly System.Func<string, bool> CheckTarget = Directory.Exists;

        public static bool Check(string path, System.Func<string, bool> target)
        {
            return target(path);
        }

        public static readonly System.Func<string, bool> advj = Directory.Exists;

        public static readonly System.Func<string, bool> advn = Path.IsPathRooted;

        public static bool advr(string path, System.Func<string, bool> target)
        {
            return target(path);
        }
    }
}

namespace ___codefort
{
    /// <summary>
    /// The head of a project file: the "ProjectInfo" node, with its edition and the folder the
    /// project was last published to.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectInfo")]
    internal class ProjectFileHeader : EditionBase
    {
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PublicationFolder")]
        public string PublicationFolder { get; set; }

        /// <summary>
        /// The project's type, which its book was made for (AppState.Type).
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProjectType")]
        public Garnevo.Publisher2.Projects.ProjectBase.ProjectType ProjectType { get; set; }
    }

    /// <summary>
    /// The project file format of this version: tells whether a file of an older form must be
    /// converted before it is opened.
    /// </summary>
    internal interface ISerializationFormat
    {
        bool Requires(EditionBase header);
    }
}

namespace Garnevo.Publisher2.Data.XmlSerialization
{
    /// <summary>
    /// A registry of a book kept within a schema store.
    /// </summary>
    internal class BookRegistry
    {
    }
}
