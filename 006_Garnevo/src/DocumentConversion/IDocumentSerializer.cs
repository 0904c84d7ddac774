/*
 * Converts a source object to and from a tree of TargetType, either in memory or through a file.
 * Writing uses an ITreeBuilder and reading uses an ITreeReader.
 */
using App.TreeData;
using TreeBuilding;

namespace DocumentConversion
{
    public interface IDocumentSerializer<TargetType, SourceType>
    {
        TargetType Serialize(SourceType serializable, ITreeBuilder<TargetType> builder);

        void Save(SourceType serializable, ITreeBuilder<TargetType> builder, string targetFileName);

        SourceType Deserialize(TargetType treeContent, ITreeReader<TargetType> traverser);

        SourceType Load(string fileName, ITreeReader<TargetType> traverser);
    }
}
