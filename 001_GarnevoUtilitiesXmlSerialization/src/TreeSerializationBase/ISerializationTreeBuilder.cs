/*
 * Declares building a tree node by node. Appending a child makes it the current node, whose
 * attributes or content are then set. Returning to the parent moves back up, and the finished tree
 * can be read or saved.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase {

	public interface ISerializationTreeBuilder<TargetType> {
		void ResetTreeBuild();
		TargetType GetResultTree();
		void SaveResultTree(string targetFileName);

		void AppendChildNode(string childName);
		void AppendChildNodeContent(TargetType childContent);
		void ReturnToParent();

		void SetNodeFieldValue(string fieldName, object value, IFieldValueConverter valueConverter);
		void SetNodeContent(TargetType value);
	}
}
