using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EventPayloads;
using Filters;
using Garnevo.Utilities.XmlSerialization;
using Visitors;

namespace ConfigModel
{
    /// <summary>
    /// A named, typed value of a schema node. Subclasses keep the typed value in _value and
    /// _defaultValue and move it to and from the stored form (PropertyBase); OnPropertyChanged
    /// hands a change to the node that owns the property.
    /// </summary>
    internal abstract class ConfigProperty
    {
        protected object _value;
        protected object _defaultValue;

        /// <summary>
        /// The value as it stood at the last notified change, so the next change can tell which
        /// items of a sequence value came and went.
        /// </summary>
        private object lastNotifiedValue;
        private List<object> added = new List<object>();
        private List<object> removed = new List<object>();

        /// <summary>
        /// For serialization, which fills Name from the stored node.
        /// </summary>
        protected ConfigProperty()
        {
        }

        protected ConfigProperty(string name)
        {
            Name = name;
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name { get; protected set; }

        public abstract Type ValueType { get; }

        public object DefaultValue
        {
            get { return _defaultValue; }
            protected set { _defaultValue = value; }
        }

        /// <summary>
        /// The property's own class, whose interfaces carry its SWF attributes.
        /// </summary>
        public Type Type
        {
            get { return GetType(); }
        }

        /// <summary>
        /// The node that owns this property; it is told of every change.
        /// </summary>
        public TreeNodeBase Parent { get; internal set; }

        /// <summary>
        /// Items that the last change of a sequence value added.
        /// </summary>
        public IEnumerable<object> Added
        {
            get { return added; }
        }

        /// <summary>
        /// Items that the last change of a sequence value removed.
        /// </summary>
        public IEnumerable<object> Removed
        {
            get { return removed; }
        }

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public abstract void SetAndApplyValue(object value);

        public abstract object GetDefaultValue();

        public abstract void OverrideDefaultValue(object value);

        public abstract PropertyBase ExportValue();

        public abstract void ImportValue(PropertyBase value);

        /// <summary>
        /// Records what a sequence value gained and lost since the last change and passes the
        /// change on to the owning node.
        /// </summary>
        protected void OnPropertyChanged()
        {
            object value = GetValue();
            added = Items(value).Except(Items(lastNotifiedValue)).ToList();
            removed = Items(lastNotifiedValue).Except(Items(value)).ToList();
            lastNotifiedValue = value is IEnumerable && !(value is string) ? Items(value).ToList() : value;

            if (Parent != null)
                Parent.NotifyPropertyChanged(this);
        }

        private static IEnumerable<object> Items(object value)
        {
            var sequence = value as IEnumerable;
            if (sequence == null || value is string)
                return Enumerable.Empty<object>();
            return sequence.Cast<object>();
        }
    }
}
