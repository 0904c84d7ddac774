/*
 * Declares a converter derived from ValueConverters4.ValueConverterBase that keeps no state of its
 * own. Its attribute maps it to a node named "Converter", and it has a private helper taking and
 * returning a bool.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Converters5
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter")]
    class BoolConverter : ValueConverters4.ValueConverterBase
    {
        public override object Convert(object value)
        {
			return null;
        }

        public override object ConvertBack(object value)
        {
			return null;
        }

        private bool MapValue(bool value)
        {
			return true;
        }
    }
}
