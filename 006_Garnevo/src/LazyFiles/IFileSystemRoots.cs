namespace FileSystemAbstractions
{
    /// <summary>
    /// Controls the access to the files of the program's file system roots; a scoped file source
    /// is given it (LazyFileSource).
    /// </summary>
    public interface IFileSystemRoots
    {
        // The key a web-service client puts in its URLs (ApiClients.ApiClientBase.BuildUrl).
        string Value { get; }

        // Copies a file's content and measures a file (FileReaders.FileReader.SetLocation).
        void Copy(System.Uri source, System.Uri destination);

        long SizeOf(System.Uri file);
    }
}
