namespace PublicationSettingsModels
{
    /// <summary>
    /// GetPublicationPath and SetPublicationPath use one field and the PublicationPath property
    /// uses another, so a value set one way is not read back the other way.
    /// </summary>
    public class PublicationSettings
    {
        private FileHandles2.FileHandle path;
        private FileHandles2.FileHandle publicationPath;

        public FileHandles2.FileHandle GetPublicationPath() { return path; }

        public void SetPublicationPath(FileHandles2.FileHandle value) { path = value; }

        public FileHandles2.FileHandle PublicationPath { get { return publicationPath; } set { publicationPath = value; } }

        public PublicationSettings() { }
    }
}
