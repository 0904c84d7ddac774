/*
 * A config property holding a sequence of TELEMENT, read and written through untyped object calls.
 * Every write goes through setValueCore, which casts the incoming object to IEnumerable<TELEMENT>,
 * so anything else becomes null, and reports whether the stored value changed. SetAndApplyValue
 * raises a change notification only on such a change, while SetValue and ImportValue stay silent.
 * ExportValue returns a held exported value or else builds one from name, value and value type.
 */
using System;
using System.Collections.Generic;

namespace PropertyModel
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    class EnumerableProperty<TELEMENT>
        : ConfigModel.ConfigProperty
    {
        private Filters.PropertyBase exportedValue;

        public IEnumerable<TELEMENT> Value
        {
            get;
            set;
        }

        public override Type ValueType
        {
            get;
        }

        private Filters.PropertyBase ExportedValue
        {
            get { return this.exportedValue; }
        }

        public EnumerableProperty(string name)
            : base(name)
        {
        }

        [Obsolete("This constructor is only for serialization.", true)]
        public EnumerableProperty()
        {
        }

        public sealed override object GetValue()
        {
            return this.Value;
        }

        public sealed override void SetValue(object value)
        {
            this.setValueCore(value);
        }

        public sealed override void SetAndApplyValue(object value)
        {
            if (this.setValueCore(value))
                this.OnPropertyChanged();
        }

        public sealed override object GetDefaultValue()
        {
            return this.DefaultValue;
        }

        public override void OverrideDefaultValue(object value)
        {
            this.DefaultValue = value;
        }

        public override Filters.PropertyBase ExportValue()
        {
            return this.ExportedValue ?? new Filters.PropertyBase(this.Name, this.Value, this.ValueType);
        }

        /// <summary>
        /// The exported object's value goes through the same cast, so one that is not a sequence
        /// of TELEMENT clears the value.
        /// </summary>
        public override void ImportValue(Filters.PropertyBase value)
        {
            this.SetValue(value.Value);
        }

        protected virtual bool setValueCore(object value)
        {
            var newValue = value as IEnumerable<TELEMENT>;
            // For lists and arrays, Equals is reference identity, so a new list with the same
            // items still counts as a change, while two nulls count as equal and return false.
            if (Equals(this.Value, newValue))
                return false;

            this.Value = newValue;
            return true;
        }
    }
}
