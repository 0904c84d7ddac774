/*
 * Marks a property or field for reflection-based XML serialization, with the node name and flags
 * for writing the value as a tree node or as node content. Setting ConverterType at once creates
 * an instance of that type and exposes it as ValueConverter.
 */
using System;
using System.Runtime.CompilerServices;
using ConverterAccess;
using Converters;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class SerializeNodeFieldAttribute : SerializeAttributeBase, IConverterProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerializeNodeFieldAttribute()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initValueConverter(Type converterType)
        {
            // Any exception from creation, such as a null type or no public parameterless
            // constructor, is swallowed and ValueConverter keeps its previous value. A type that
            // does not implement IValueConverter sets it to null.
            try
            {
                this.ValueConverter = Activator.CreateInstance(converterType) as IValueConverter;
            }
            catch { }
        }

        public IValueConverter ValueConverter { get; private set; }
        private Type _ConverterType;

        public string NodeFieldName { get; set; }

        public bool AsTreeNode { get; set; }

        public bool ValueAsNodeContent { get; set; }

        public Type ConverterType
        {
            get => _ConverterType;
            set
            {
                _ConverterType = value;
                initValueConverter(value);
            }
        }
    }
}
