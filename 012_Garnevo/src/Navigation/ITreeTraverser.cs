/*
 * Reads a tree of SourceType: load it from a file or from content, move into children by name and
 * back with ReturnToParent, and read field values through an IValueConverter.
 */
using Iteration;
using Converters;

namespace Navigation
{
    public interface ITreeTraverser<SourceType>
    {
        void LoadTreeFile(string filename);
        void LoadTreeContent(SourceType treeContent);
        void ResetTreeTraverse();
        bool FindChildNode(string name);
        IChildNodeCollection FindChildNodes(string name);
        IChildNodeCollection GetAllChildNodes();
        void ReturnToParent();
        object GetNodeFieldValue(string fieldName, IValueConverter valueConverter);
        SourceType GetNodeContent();
    }
}
