/*
 * Marks a field or property as a list whose elements are written under the element node name given
 * to the constructor. It also supplies the value converter for those elements. Assigning
 * ConverterType checks that the type implements IValueConverter and builds an instance through its
 * public parameterless constructor. ValueConverter stays null until ConverterType is assigned.
 */
using System;
using System.Linq;
using System.Reflection;
using ConverterAccess;
using Converters;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SerializeNonTreeNodeListAttribute : SerializeListAttribute, IConverterProvider
	{
		public SerializeNonTreeNodeListAttribute(string listElementNodeName)
		{
			this.initListElementNodeName(listElementNodeName);
		}

		public string ListElementNodeName
		{
			get
			{
				return this.listElementNodeName;
			}
			set
			{
				this.listElementNodeName = value;
			}
		}

		public Type ConverterType
		{
			get
			{
				return this._ConverterType;
			}
			set
			{
				// The check and the instantiation run before the type is stored. A rejected type
				// throws and leaves ConverterType and ValueConverter as they were.
				this.initValueConverter(value);
				this._ConverterType = value;
			}
		}

		public IValueConverter ValueConverter
		{
			get
			{
				return this.valueConverter;
			}
			private set
			{
				this.valueConverter = value;
			}
		}

		private void initListElementNodeName(string listElementNodeName)
		{
			this.listElementNodeName = listElementNodeName;
		}

		private void initValueConverter(Type converterType)
		{
			if (!typeof(IValueConverter).IsAssignableFrom(converterType))
			{
				throw new ArgumentException("Die Klasse " + converterType.Name + " " + "ist nicht vom Typ " + "IValueConverter" + ".", "converterType");
			}
			// Takes the first public constructor with no parameters. A type without one makes
			// First throw InvalidOperationException. Each assignment creates a new converter
			// instance.
			this.ValueConverter = (IValueConverter)converterType.GetConstructors().First((ConstructorInfo conv) => conv.GetParameters().Length == 0).Invoke(new object[0]);
		}

		private Type _ConverterType;

		private string listElementNodeName;

		private IValueConverter valueConverter;
	}
}
