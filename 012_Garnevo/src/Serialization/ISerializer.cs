/*
 * Converts SourceType objects to TargetType trees through a supplied ITreeBuilder and back through
 * a supplied ITreeTraverser; Save and Load do the same with a file name.
 */
namespace Serialization
{


    public interface ISerializer<TargetType, SourceType>
    {
        TargetType Serialize(SourceType serializable, TreeBuilding.ITreeBuilder<TargetType> builder);
        void Save(SourceType serializable, TreeBuilding.ITreeBuilder<TargetType> builder, string filename);
        SourceType Deserialize(TargetType treeContent, Navigation.ITreeTraverser<TargetType> traverser);
        SourceType Load(string filename, Navigation.ITreeTraverser<TargetType> traverser);
    }
}
