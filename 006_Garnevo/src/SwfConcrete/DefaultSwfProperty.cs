#pragma warning disable
namespace SwfConcrete
{
    using SwfExtras;
    using SwfBinding;

    /// <summary>
    /// Represents any property/metadata belonging to a SWF.
    /// </summary>
    /// <remarks>
    /// This class is not abstract to be able to use
    /// simple custom properties (i.e. strings).
    /// </remarks>
    [SerializeTreeNode(TreeNodeName = "SwfProperty")]
    internal class DefaultSwfProperty : SwfXmlProperty {
        /// <summary>
        /// The default property matches every binding, so it can carry plain custom values without
        /// any matching logic of its own.
        /// </summary>
        protected override bool Matches2(PropertyBinding writer_) {
            return true;
        }
    }
}
