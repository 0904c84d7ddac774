using App.Values;
using ConstraintValidation;
using ObjectMembers;

namespace Properties.Core
{
    /// <summary>
    /// Base of the property values that can be read, written, serialized and constrained.
    /// </summary>
    internal abstract class PropertyBase : IObjectMemberValue, IValueAccessor, IConstraintValidator
    {
        /// <summary>
        /// Declared abstract here so each value type decides its own starting state; typed values
        /// start with this set to true.
        /// </summary>
        public abstract bool IsValueOverriden { get; protected set; }

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public abstract string SerializeValue();

        public abstract void ParseValue(string value);

        /// <summary>
        /// Receives the raw constraint string from the schema, not a single value.
        /// </summary>
        public abstract void ApplyValueConstraints(string value);

        public abstract void OverrideDefaultValue(object value);
    }
}
