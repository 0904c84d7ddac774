/*
 * Declares turning an object into a tree through a builder or saving it to a file. It also
 * declares rebuilding an object from tree content or a file through a traverser.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase {

	public interface ITreeSerializationDirector<TargetType, SourceType> {

		TargetType Serialize(SourceType serializable, ISerializationTreeBuilder<TargetType> builder);
		void Save(SourceType serializable, ISerializationTreeBuilder<TargetType> builder, string targetFileName);

		SourceType Deserialize(TargetType treeContent, ISerializationTreeTraverser<TargetType> traverser);
		SourceType Load(string sourceFileName, ISerializationTreeTraverser<TargetType> traverser);
	}
}
