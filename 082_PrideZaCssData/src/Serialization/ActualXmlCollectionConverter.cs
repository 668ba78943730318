using System;
using System.Collections;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converter that handles collections in XML.
/// Element name is always the type of the item.
/// </summary>
internal class ActualXmlCollectionConverter : IActualXmlConverter
{
	/// <summary>
	/// Checks if type can be converted using this converter.
	/// </summary>
	public Boolean CanConvert(Type type)
	{
		// Only single-argument generic lists such as List<T> qualify. Arrays have no generic
		// arguments and are not matched.
		return type.IsAssignableTo(typeof(IList)) && type.GenericTypeArguments.Length == 1;
	}

	/// <summary>
	/// Reads list from XML reader.
	/// </summary>
	public Object Read(Type superType, XmlReader xmlReader, ActualXmlReader reader)
	{
		var list = (IList)Activator.CreateInstance(superType)!;
		if (list is null)
			throw new InvalidOperationException($"Cannot create instance of type '{superType.FullName}'.");

		// An empty element has no end tag, so it is consumed with a single Read and an empty list
		// is returned.
		if (xmlReader.IsEmptyElement)
		{
			xmlReader.Read();
			return list;
		}

		var itemType = superType.GetGenericArguments()[0];
		xmlReader.Read();

		// Items are read until the parent's end tag. Child element names are not checked against
		// the item type.
		while (xmlReader.MoveToContent() == XmlNodeType.Element)
		{
			list.Add(reader.Convert(itemType));
		}
		xmlReader.ReadEndElement();

		return list;
	}

	/// <summary>
	/// Writes list to XML stream.
	/// </summary>
	public void Write(Object value, Type superType, XmlWriter xmlWriter, ActualXmlWriter writer)
	{
		var itemType = value.GetType().GetGenericArguments()[0];
		foreach (var item in (IList)value)
		{
			// For example, List<Point> writes each item as <Point>…</Point>.
			xmlWriter.WriteStartElement(itemType.Name);
			writer.Convert(item, itemType);
			xmlWriter.WriteEndElement();
		}
	}
}
