using System;

namespace Permissions
{
    /// <summary>
    /// All equals 3, the union of bits 1 and 2, even though neither bit has a name.
    /// </summary>
    [Flags]
    public enum PermissionFlags
    {
        None = 0,
        All = 3,
        // Added for IFileSystem2's optional arguments: an operation by default asks for all rights.
        Default = All
    }
}
