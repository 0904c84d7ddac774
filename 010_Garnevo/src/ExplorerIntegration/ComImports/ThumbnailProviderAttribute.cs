using System;

namespace ExplorerIntegration.ComImports
{
    /// <summary>
    /// Names a shell thumbnail provider and the file extensions it is registered for, with the
    /// adornment and cutoff that the registration writes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ThumbnailProviderAttribute : Attribute
    {
        public ThumbnailProviderAttribute(string name, string extensions)
        {
            Name = name;
            Extensions = extensions;
        }

        public string Name { get; private set; }

        public string Extensions { get; private set; }

        public ThumbnailAdornment ThumbnailAdornment { get; set; }

        public ThumbnailCutoffSize ThumbnailCutoff { get; set; }
    }

    /// <summary>
    /// Frame the shell draws around a thumbnail.
    /// </summary>
    public enum ThumbnailAdornment
    {
        PhotoBorder = 2
    }

    /// <summary>
    /// Icon size below which the shell shows the file icon instead of the thumbnail.
    /// </summary>
    public enum ThumbnailCutoffSize
    {
        Square48 = 2
    }
}
