/*
 * Stores a configuration value of type T on top of ConfigProperty and exposes it both typed,
 * through Value and DefaultValue, and untyped, through the object-based overrides. The Value
 * setter, SetAndApplyValue and ImportValue all end in the sealed SetValue, which stores a value
 * only when the setValueCore hook accepts it. Defaults go through the prepareDefaultValue hook
 * instead. Derived types change behaviour only through those two hooks.
 */
using System;
using System.Runtime.CompilerServices;
using ConfigModel;
using Filters;
using Garnevo.Utilities.XmlSerialization;
using JetBrains.Annotations;

namespace Configuration.Nodes
{
    /// <summary>
    /// Typed metadata property
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    internal class NodeProperty<T> : ConfigProperty
    {
        #region public API

        public T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (T) _value;
            // Boxes the value and routes it through SetValue, so setValueCore can still reject it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(value);
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultValue")]
        public T DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (T) _defaultValue;
            // Each assigned default is first rewritten by prepareDefaultValue, and a derived class
            // may ignore the given value entirely.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set => _defaultValue = prepareDefaultValue(value);
        }

        public override Type ValueType { [MethodImpl(MethodImplOptions.NoInlining)]
get; } = typeof (T);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeProperty(string name) : base(name)
        {
        }

        /// <summary>
        /// Use with caution, this constructor is only for serialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("This constructor is only for serialization.", true)]
        public NodeProperty()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValue() => Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void SetValue([NotNull] object value)
        {
            // When setValueCore returns false, the previous value stays in place and the caller
            // gets no signal.
            if (setValueCore(value)) _value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void SetAndApplyValue([NotNull] object value) => SetValue(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetDefaultValue() => DefaultValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OverrideDefaultValue(object value) => DefaultValue = (T)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PropertyBase ExportValue() => new PropertyBase(Name, Value, ValueType);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ImportValue(PropertyBase storage)
        {
            // Converts to the recorded ValueType first, so the cast to T that follows needs that
            // recorded type to match T.
            Value = (T) Convert.ChangeType(storage.Value, storage.ValueType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetRawValue() => Value;

        /// <summary>
        /// Rejection hook for SetValue: return false to refuse a value. The base version accepts
        /// every value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool setValueCore(object value)
        {
            //do not call base function because it is default object comparison!
            return true;
        }

        #endregion

        #region for derived classes

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual T prepareDefaultValue(T raw) => raw;

        #endregion
    }
}
