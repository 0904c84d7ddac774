namespace Garnevo.Publisher2
{
    /// <summary>
    /// A folder or file path the program works with; it reads as its path wherever a string is
    /// wanted, so it can be combined and compared like one.
    /// </summary>
    internal sealed class PathItem
    {
        public PathItem(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static implicit operator string(PathItem item)
        {
            return item == null ? null : item.Path;
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
