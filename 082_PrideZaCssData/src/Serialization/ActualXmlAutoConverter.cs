using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converter that handles entire objects by reflecting on their properties and converting them accordingly.
/// </summary>
internal class ActualXmlAutoConverter : IActualXmlConverter
{
	private static readonly NullabilityInfoContext _nullabilityContext = new();

	/// <summary>
	/// Checks if type can be converted using this converter.
	/// </summary>
	public Boolean CanConvert(Type type)
	{
		// Accepts every type, so it must stay last among the converters; anything after it is
		// never reached.
		return true;
	}

	/// <summary>
	/// Reads object from XML reader by reflecting on its properties and converting them accordingly.
	/// </summary>
	public Object? Read(Type superType, XmlReader xmlReader, ActualXmlReader reader)
	{
		// An allowed type attribute selects a subtype; otherwise the declared type is
		// instantiated.
		var type = reader.ReadType(superType) ?? superType;
		// An empty element reads as null. An object with no public properties is also written
		// empty and therefore reads back as null.
		if (xmlReader.IsEmptyElement)
		{
			xmlReader.Read();
			return null;
		}

		// The resolved type needs a public parameterless constructor.
		var instance = Activator.CreateInstance(type);
		if (instance is null)
			throw new InvalidOperationException($"Cannot create instance of type '{superType.FullName}'.");

		xmlReader.Read();
		while (xmlReader.MoveToContent() == XmlNodeType.Element)
		{
			var name = xmlReader.Name;
			// Child names must match a public instance property exactly. An unknown element throws
			// instead of being skipped.
			var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetField)
				?? throw new InvalidOperationException($"Property '{name}' not found in type '{type.FullName}'.");
			var propType = property.PropertyType;
			var val = reader.Convert(propType);
			if (val is null)
			{
				// Nullability is checked only for null results. A property annotated non-nullable
				// that reads as empty throws.
				var nullability = _nullabilityContext.Create(property);
				if (nullability.WriteState == NullabilityState.NotNull)
				{
					throw new InvalidOperationException($"Property '{name}' of type '{type.FullName}' cannot be null.");
				}
			}
			// A property without a setter makes SetValue throw.
			property.SetValue(instance, val);
		}
		xmlReader.ReadEndElement();

		return instance;
	}

	/// <summary>
	/// Writes object to XML stream by reflecting on its properties and converting them accordingly.
	/// </summary>
	public void Write(Object value, Type superType, XmlWriter xmlWriter, ActualXmlWriter writer)
	{
		// This must come before any child element, because the type attribute belongs to the
		// current start tag.
		writer.WriteType(value, superType);

		var type = value.GetType();
		// Reflection does not guarantee property order; Read matches by name, so order does not
		// matter.
		var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
		foreach (var prop in properties)
		{
			// A null property still gets an empty element, which Read turns back into null.
			xmlWriter.WriteStartElement(prop.Name);

			var val = prop.GetValue(value);
			if (val is not null)
			{
				// Unwrap nullable types (e.g. int? → int)
				var propType = prop.PropertyType;
				var underlyingType = Nullable.GetUnderlyingType(propType);
				if (underlyingType is not null)
					propType = underlyingType;

				// Simple values are written inline in the invariant "G" format, without going
				// through the value converter list.
				if (propType.IsPrimitive || propType == typeof(String) || propType == typeof(Decimal))
				{
					xmlWriter.WriteString(val is IFormattable formattable
						? formattable.ToString("G", CultureInfo.InvariantCulture)
						: val.ToString());
				}
				else
				{
					writer.Convert(val, propType);
				}
			}

			xmlWriter.WriteEndElement();
		}
	}
}
