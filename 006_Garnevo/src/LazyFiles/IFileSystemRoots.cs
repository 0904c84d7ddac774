namespace FileSystemAbstractions
{
    /// <summary>
    /// Controls the access to the files of the program's file system roots; a scoped file source
    /// is given it (LazyFileSource).
    /// </summary>
    public interface IFileSystemRoots
    {
    }
}
