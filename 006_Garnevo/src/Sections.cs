/// <summary>
/// The parts of a platform's output settings that only hold their place: no member of theirs is read
/// yet. Each is a folder node like the settings that hold them.
/// </summary>
internal class ScriptSection : Folders.FolderNode
{
}

internal class CommonSection : Folders.FolderNode
{
}

internal class ExtraResources : Folders.FolderNode
{
}

internal class MetaCollection : Folders.FolderNode
{
}

namespace Logging5
{
    internal class TokenHolder : Folders.FolderNode
    {
    }
}

namespace App.Elements
{
    /// <summary>
    /// The mobile output of a platform's settings.
    /// </summary>
    internal class ElementWrapper : Folders.FolderNode
    {
    }
}
