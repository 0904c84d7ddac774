/*
 * Declares a converter derived from ValueConverters4.ValueConverterBase that holds two strings,
 * one paired with true and one with false. Its attributes map the class to a node named
 * "Converter" and the two strings to fields "True" and "False".
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace BooleanConverters2
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter")]
    class BooleanTextConverter : ValueConverters4.ValueConverterBase
    {
        private string trueString;
        private string falseString;

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "True")]
        public string TrueString
        {
            get
            {
                return this.trueString;
            }
            // The setter is private, so no code outside this class can change the string once it
            // is set.
            private set
            {
                this.trueString = value;
            }
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "False")]
        public string FalseString
        {
            get
            {
                return this.falseString;
            }
            private set
            {
                this.falseString = value;
            }
        }

        public override object Convert(object value)
        {
			return null;
        }

        public override object ConvertBack(object value)
        {
			return null;
        }
    }
}
