namespace PublicationSettingsModels
{
    /// <summary>
    /// GetPublicationPath, SetPublicationPath and the PublicationPath property
    /// use one field, so a value set one way is read back the other way.
    /// </summary>
    public class PublicationSettings
    {
        private FileHandles2.FileHandle path;
        private FileHandles2.FileHandle publicationPath;

        public FileHandles2.FileHandle GetPublicationPath() { return path; }

        public void SetPublicationPath(FileHandles2.FileHandle value) { path = value; }

        public FileHandles2.FileHandle PublicationPath { get { return path; } set { path = value; } }

        public PublicationSettings() { }
    }
}
