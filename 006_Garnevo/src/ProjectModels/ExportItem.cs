using Garnevo.Publisher2.Projects.ProjectBase.Publishing;

namespace ProjectModels
{
    /// <summary>
    /// The settings of one kind of publication output (HTML, FTP, Mac, ...): the device and system
    /// it targets, the folder name it is written under, and the copy, export and cleanup steps.
    /// </summary>
    internal abstract class ExportItem
    {
        /// <summary>
        /// Only for serialization and derived serialization constructors.
        /// </summary>
        protected ExportItem()
        {
        }

        protected ExportItem(string outputDeviceTypeID, string targetOSID, string name, string path, bool isDefault, bool isLocked, bool isHidden)
        {
            OutputDeviceTypeID = outputDeviceTypeID;
            TargetOSID = targetOSID;
        }

        public string OutputDeviceTypeID { get; private set; }

        public string TargetOSID { get; private set; }

        public abstract PublicationType Type { get; }

        /// <summary>
        /// Copies the settings of another item of the same kind into this one.
        /// </summary>
        public virtual void CopyFrom(ExportItem source, bool deepCopy = false)
        {
            OutputDeviceTypeID = source.OutputDeviceTypeID;
            TargetOSID = source.TargetOSID;
        }

        /// <summary>
        /// The folder or file name the publication is written under, made from the given name.
        /// </summary>
        public virtual string FormatPath(string customName)
        {
            return customName;
        }

        public virtual void Export(ExportItem item, bool force = false)
        {
        }

        public virtual void Cleanup(ExportItem libraryPath, bool deleteAllFolders = false)
        {
        }
    }
}
