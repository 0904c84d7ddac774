using Localization.Model;

namespace PropertyTree
{
    /// <summary>
    /// A node of the property tree that holds child nodes (ChildContainers.ChildContainer); it has no
    /// source property of its own.
    /// </summary>
    internal abstract class ParentPropertyNode : LocalizableItem
    {
        protected ParentPropertyNode()
            : base(null)
        {
        }
    }
}
