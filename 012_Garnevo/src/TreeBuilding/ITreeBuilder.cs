/*
 * Builds a TargetType tree step by step: append children, step back with ReturnToParent, set
 * fields through an IValueConverter, then get or save the result.
 */
namespace TreeBuilding
{
    public interface ITreeBuilder<TargetType>
    {
        void ResetTreeBuild();
        TargetType GetResultTree();
        void SaveResultTree(string filename);
        void AppendChildNode(string name);
        void AppendChildNodeContent(TargetType childContent);
        void ReturnToParent();
        void SetNodeFieldValue(string fieldName, object value, Converters.IValueConverter valueConverter);
        void SetNodeContent(TargetType value);
    }
}
