/*
 * Declares reading a loaded tree through a movable current node. After loading from a file or from
 * content and resetting to the root, it steps into named children or enumerates them. It reads
 * attribute values through a converter and steps back to the parent.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase {

	public interface ISerializationTreeTraverser<SourceType> {
		void LoadTreeFile(string fileName);
		void LoadTreeContent(SourceType treeContent);
		void ResetTreeTraverse();

		bool FindChildNode(string nodeName);
		ITreeNodeEnumerator FindChildNodes(string nodeName);
		ITreeNodeEnumerator GetAllChildNodes();
		void ReturnToParent();

		object GetNodeFieldValue(string fieldName, IFieldValueConverter valueConverter);
		SourceType GetNodeContent();
	}
}
