/*
 * Serves as the base for visibility evaluators, serialized as a VisibilityEvaluator node with a
 * Type field handled by TypeNameResolution2.TypeNameResolver. Subclasses must supply Clone, and
 * unless a subclass overrides it, IsVisible treats every value as visible.
 */
namespace VisibilityRules
{
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    using Model.Tracking;

    [SerializeTreeNode(TypeFieldName = "Type", TreeNodeName = "VisibilityEvaluator",
                       NodeDescriptorType =
                           typeof (TypeNameResolution2.TypeNameResolver)
                       )]
    internal abstract class VisibilityEvaluatorBase
    {
        #region Public Properties

        public abstract VisibilityEvaluatorBase Clone();

        #region Methods

        protected VisibilityEvaluatorBase()
        {
        }

        /// <summary>
        /// This constructor copies no state. Derived copy constructors chain to it and copy their
        /// own fields.
        /// </summary>
        protected VisibilityEvaluatorBase(VisibilityEvaluatorBase other)
        {
        }

        public virtual bool IsVisible(ObservableValue value)
        {
            return true;
        }

        #endregion

        #endregion
    }
}
