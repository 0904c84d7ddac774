/*
 * Decides visibility by checking whether a value's inner text appears in a list of visible values
 * read from serialized VisibleValue entries. IsReversed flips the outcome. Clone goes through the
 * copy constructor, which builds a new list, so the clone does not share the original's list.
 */
namespace VisibilityEvaluators
{
    using System.Collections.Generic;
    using System.Linq;

    using Garnevo.Publisher2.Data.Model.Schemas;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    using Model.Tracking;

    using VisibilityRules;

    [SerializeTreeNode(TreeNodeName = "VisibilityEvaluator")]
    internal class ListVisibilityEvaluator : VisibilityEvaluatorBase
    {
        #region Public Properties

        [SerializeNonTreeNodeList("VisibleValue")]
        public List<string> VisibleValues { get; private set; }

        [SerializeNodeField(NodeFieldName = "IsReversed")]
        public bool IsReversed { get; private set; }

        #region Methods

        public ListVisibilityEvaluator()
        {
        }

        public ListVisibilityEvaluator(ListVisibilityEvaluator other)
            : base(other)
        {
            VisibleValues = other.VisibleValues.ToList();
            IsReversed = other.IsReversed;
        }

        public override VisibilityEvaluatorBase Clone()
        {
            return new ListVisibilityEvaluator(this);
        }

        public override bool IsVisible(ObservableValue value)
        {
            var stringValue = value.InnerText;

            // Matching is exact and case-sensitive. For example, with VisibleValues ["Yes"] and
            // IsReversed true, the text "Yes" gives false and "yes" gives true.
            bool result = VisibleValues.Contains(stringValue);

            if (IsReversed)
                result = !result;

            return result;
        }

        #endregion

        #endregion
    }
}
