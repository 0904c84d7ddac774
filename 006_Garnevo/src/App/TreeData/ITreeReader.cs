/*
 * Generic reader over SourceType: it loads from a file or from content, resets traversal, finds
 * child nodes by name, returns to the parent, and reads field values through an IStringConverter.
 */
namespace App.TreeData
{
public interface ITreeReader<SourceType>
{
void LoadTreeFile(string filePath);
void LoadTreeContent(SourceType treeContent);
void ResetTreeTraverse();
bool FindChildNode(string name);
App.Nodes.INodeResult FindChildNodes(string name);
App.Nodes.INodeResult GetAllChildNodes();
void ReturnToParent();
object GetNodeFieldValue(string fieldName, App.Serialization.IStringConverter converter);
SourceType GetNodeContent();
}
}
