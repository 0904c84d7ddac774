/*
 * Holds state shared by value editors: a label, an enabled flag, and the child property nodes.
 * Child names are looked up in that node list. A constraints string is parsed, and each constraint
 * is pushed into the property found at its path.
 */
using ConstraintValidation;
using Documents;
using Nodes;
using System;
using System.Linq;
using Toggling;

namespace Editors.Descriptors
{
    internal partial class ValueEditorBase : NodeCollection, IConstraintValidator, IToggleable
    {
        internal string TypeName { get; private set; }
        private string _label;
        /// <summary>
        /// Backs GetEnabled and SetEnabled. ValueEditorItem sets it to true on every SetValue.
        /// </summary>
        private bool _isValueSerialized;

        public string GetLabel()
        {
            return _label;
        }

        public void SetLabel(string label)
        {
            _label = label;
        }

        public bool GetEnabled()
        {
            return _isValueSerialized;
        }

        public void SetEnabled(bool enabled)
        {
            _isValueSerialized = enabled;
        }

        #region Children Methods

        public override string GetDirectChildName(Node child)
        {
            // SingleOrDefault throws if Properties is null or if the child matches more than once.
            // A child with no match falls through to the exception below.
            var propertyAdded =
                Properties.SingleOrDefault(prop => prop == child);
            if (propertyAdded != null)
                return propertyAdded.Name;
            throw new Exception("Child Not Found: " + child);
        }
        #endregion

        #region Properties
        internal System.Collections.Generic.IEnumerable<Node> Properties { get; set; }
        #endregion

        #region Methods

        public void ApplyValueConstraints(string valueConstraints)
        {
            var valueConstraintsParser = new Parser.ValueConstraintsParser(valueConstraints);

            foreach (var valueConstraint in valueConstraintsParser.ValueConstraints)
            {
                var propertyValue = GetPropertyValue(valueConstraint.ParamPath);
                // A constraint whose path resolves to no property is skipped. A found property
                // parses the constraint's text itself, so bad text fails inside that property's
                // ParseValue.
                if (propertyValue != null)
                {
                    propertyValue.ParseValue(valueConstraint.Value);
                }
            }
        }
        #endregion
    }
}
