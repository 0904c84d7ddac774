namespace FileContents
{
    /// <summary>
    /// A file whose content a client reads through a file handle (FileReaders.FileReader).
    /// </summary>
    internal interface IFileContent
    {
    }
}
