using System;
using System.Collections;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converter that handles dictionaries as a list of elements with a "key" attribute and the value as content.
/// </summary>
internal class ActualXmlDictionaryConverter : IActualXmlConverter
{
	/// <summary>
	/// Checks if type can be converted using this converter.
	/// </summary>
	public Boolean CanConvert(Type type)
	{
		// Exactly two generic arguments are required and taken as key and value types, so a
		// non-generic IDictionary is left to later converters.
		return type.IsAssignableTo(typeof(IDictionary)) && type.GenericTypeArguments.Length == 2;
	}

	/// <summary>
	/// Reads dictionary from XML reader.
	/// </summary>
	public Object Read(Type superType, XmlReader xmlReader, ActualXmlReader reader)
	{
		// superType needs a public parameterless constructor; an interface or abstract type makes
		// CreateInstance throw.
		var dict = (IDictionary)Activator.CreateInstance(superType)!;
		if (dict is null)
			throw new InvalidOperationException($"Cannot create instance of type '{superType.FullName}'.");

		// <Dict/> has no end tag, so a single Read consumes it and ReadEndElement must not run.
		if (xmlReader.IsEmptyElement)
		{
			xmlReader.Read();
			return dict;
		}

		xmlReader.Read();
		var keyType = superType.GetGenericArguments()[0];
		var valueType = superType.GetGenericArguments()[1];

		// Each child element is one entry. Its name is ignored; only the key attribute and content
		// matter. A duplicate key makes Add throw.
		while (xmlReader.MoveToContent() == XmlNodeType.Element)
		{
			var keyStr = xmlReader.GetAttribute("key")
				?? throw new InvalidOperationException($"Attribute 'key' not found in element '{xmlReader.Name}'.");

			var key = reader.ConvertValue(keyStr, keyType)
				?? throw new InvalidOperationException($"Cannot convert value '{keyStr}' to type '{keyType.FullName}'.");

			var val = reader.Convert(valueType);
			dict.Add(key, val);
		}
		xmlReader.ReadEndElement();

		return dict;
	}

	/// <summary>
	/// Writes dictionary to XML stream.
	/// </summary>
	public void Write(Object value, Type superType, XmlWriter xmlWriter, ActualXmlWriter writer)
	{
		var keyType = value.GetType().GetGenericArguments()[0];
		var valueType = value.GetType().GetGenericArguments()[1];
		var dict = (IDictionary)value;

		foreach (var key in dict.Keys)
		{
			// The element is named after the value type's short name, e.g. "Double" for
			// Dictionary<String, Double>. A null value leaves the element empty.
			xmlWriter.WriteStartElement(valueType.Name);
			xmlWriter.WriteAttributeString("key", writer.ConvertValue(key, keyType));
			var val = dict[key];
			if (val is not null)
				writer.Convert(val, valueType);
			xmlWriter.WriteEndElement();
		}
	}
}
