/*
 * An integer range property, serialized as a "Property" node, that accepts a new value only when
 * it differs from the old one and neither of them equals the value being skipped.
 */
namespace IntegerProperties
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    class IntegerProperty
        : Configuration.RangeProperties.RangeProperty<int>
    {
        [System.Obsolete("This constructor is only for serialization.", true)]
        public IntegerProperty()
        {
        }

        /// <summary>
        /// For example, old 2 and new 4 pass with 3 skipped but fail with 4 skipped.
        /// </summary>
        protected override bool isNewValueValid(int value, int oldValue, int valueBeingSkipped)
        {
                if (oldValue != value
                    && valueBeingSkipped != oldValue
                    && valueBeingSkipped != value)
                {
                    return true;
                }
            return false;
        }
    }
}
