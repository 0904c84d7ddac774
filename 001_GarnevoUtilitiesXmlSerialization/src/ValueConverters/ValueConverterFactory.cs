/*
 * Chooses and creates the converter for a field type. A static table maps each supported type to a
 * converter class, which is instantiated anew on each request, and a type assignable to Enum falls
 * back to an enum converter built for that type. Callers can ask first whether a type is
 * supported, or request a converter and get an ArgumentException when it is not. Nullable
 * converters call back into this factory for their underlying type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public static class ValueConverterFactory {

		/// <summary>
		/// Kept so getConverter can test whether a requested type is an enum type.
		/// </summary>
		private static readonly Type m_BaseEnumType;

		/// <summary>
		/// Maps each field type to a converter class that is created through
		/// Activator.CreateInstance, so each class needs a parameterless constructor. Lookup is by
		/// exact type, so a derived type does not match its base type's entry.
		/// </summary>
		private static readonly IDictionary<Type, Type> m_ConvertersContainer;

		#region Ctor

		/// <summary>
		/// The static constructor fills the table once, before the factory is first used.
		/// </summary>
		static ValueConverterFactory() {
			m_BaseEnumType = typeof(Enum);
			// Each nullable type maps to NullableFieldValueConverter of its underlying type, which
			// asks this factory again for that type. The underlying type therefore needs its own
			// entry here too, as Color does for Color?.
			m_ConvertersContainer = new Dictionary<Type, Type> {
				{ typeof(int), typeof(IntFieldValueConverter) },
				{ typeof(string), typeof(StringFieldValueConverter) },
				{ typeof(bool), typeof(BoolFieldValueConverter) },
				{ typeof(float), typeof(FloatFieldValueConverter) },
				{ typeof(char), typeof(CharFieldValueConverter) },
				{ typeof(object), typeof(ObjectFieldValueConverter) },
				{ typeof(uint), typeof(UintFieldValueConverter) },
				{ typeof(Size), typeof(SizeFieldValueConverter) },
				{ typeof(long), typeof(LongFieldValueConverter) },
				{ typeof(double), typeof(DoubleFieldValueConverter) },
				{ typeof(DateTime), typeof(DateTimeFieldValueConverter) },
				{ typeof(TimeSpan), typeof(TimeSpanFieldValueConverter) },
				{ typeof(Guid), typeof(GuidFieldValueConverter) },
				{ typeof(Rectangle), typeof(RectangleFieldValueConverter) },
				{ typeof(Color), typeof(ColorFieldValueConverter) },
				{ typeof(Uri), typeof(UriFieldValueConverter) },
				{ typeof(Byte[]), typeof(ByteArrayFieldValueConverter) },
				{ typeof(Point), typeof(PointFieldValueConverter) },
				{ typeof(PointF), typeof(PointFFieldValueConverter) },
				{ typeof(ushort), typeof(UshortFieldValueConverter) },
				{ typeof(RectangleF), typeof(RectangleFFieldValueConverter) },
				{ typeof(decimal), typeof(DecimalFieldValueConverter) },
				{ typeof(Version), typeof(VersionFieldValueConverter) },
				{ typeof(int?), typeof(NullableFieldValueConverter<int>) },
				{ typeof(bool?), typeof(NullableFieldValueConverter<bool>) },
				{ typeof(float?), typeof(NullableFieldValueConverter<float>) },
				{ typeof(char?), typeof(NullableFieldValueConverter<char>) },
				{ typeof(uint?), typeof(NullableFieldValueConverter<uint>) },
				{ typeof(Size?), typeof(NullableFieldValueConverter<Size>) },
				{ typeof(long?), typeof(NullableFieldValueConverter<long>) },
				{ typeof(double?), typeof(NullableFieldValueConverter<double>) },
				{ typeof(DateTime?), typeof(NullableFieldValueConverter<DateTime>) },
				{ typeof(TimeSpan?), typeof(NullableFieldValueConverter<TimeSpan>) },
				{ typeof(Guid?), typeof(NullableFieldValueConverter<Guid>) },
				{ typeof(Rectangle?), typeof(NullableFieldValueConverter<Rectangle>) },
				{ typeof(Color?), typeof(NullableFieldValueConverter<Color>) },
				{ typeof(Point?), typeof(NullableFieldValueConverter<Point>) },
				{ typeof(PointF?), typeof(NullableFieldValueConverter<PointF>) },
				{ typeof(ushort?), typeof(NullableFieldValueConverter<ushort>) },
				{ typeof(RectangleF?), typeof(NullableFieldValueConverter<RectangleF>) },
				{ typeof(decimal?), typeof(NullableFieldValueConverter<decimal>) },
				{ typeof(ushort[]), typeof(ArrayFieldValueConverter<ushort>) }
			};
		}

		#endregion

		#region Public members

		/// <summary>
		/// Answers by building a converter and discarding it, so it is true for table entries and
		/// for any type assignable to Enum.
		/// </summary>
		public static bool IsTypeSupported(Type type) {
			IFieldValueConverter converter = getConverter(type);
			return converter != null;
		}

		/// <summary>
		/// Returns a new converter instance on every call. For example, int gives an
		/// IntFieldValueConverter, DayOfWeek gives an EnumFieldValueConverter for DayOfWeek, and an
		/// unlisted type such as short throws ArgumentException.
		/// </summary>
		public static IFieldValueConverter CreateConverterForType(Type type) {
			IFieldValueConverter converter = getConverter(type);
			if (converter != null)
				return converter;
			if (type == typeof(ushort[]))
				return new ArrayFieldValueConverter<ushort>();
			throw new ArgumentException(string.Format("Given type '{0}' converter not supported!", type.Name), "type");
		}

		#endregion

		#region Private members

		/// <summary>
		/// Checks the exact-type table first and then enum types. Returning null lets
		/// IsTypeSupported answer false while CreateConverterForType throws.
		/// </summary>
		private static IFieldValueConverter getConverter(Type type) {
			if (m_ConvertersContainer.ContainsKey(type))
				return (IFieldValueConverter)Activator.CreateInstance(m_ConvertersContainer[type]);
			// Reached only for types with no table entry; a nullable enum such as DayOfWeek? is
			// not assignable to Enum, so it gets null.
			if (m_BaseEnumType.IsAssignableFrom(type))
				return new EnumFieldValueConverter(type);
			return null;
		}

		#endregion
	}
}
