using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Serializer for XML content based on type converters.
/// </summary>
public static class ActualXmlSerializer
{
	/// <summary>
	/// Built-in entries are appended after the user-supplied ones, so user converters and resolvers
	/// are always tried first. The auto converter accepts every type and stays last.
	/// </summary>
	private static void Fill(
		ActualXmlSerializerSettings settings,
		IReadOnlyCollection<Assembly> allowedTypeAssemblies,
		out List<IActualXmlConverter> converters,
		out List<IActualXmlValueConverter> valueConverters,
		out List<IActualXmlTypeResolver> typeResolvers)
	{
		converters = (settings.Converters ?? []).Concat([
			new ActualXmlDictionaryConverter(),
			new ActualXmlCollectionConverter(),
			new ActualXmlAutoConverter()]).ToList();

		// The default value converter and the enum converter accept disjoint types, so their
		// relative order does not affect the result.
		valueConverters = (settings.ValueConverters ?? []).Concat([
			new ActualXmlDefaultValueConverter(),
			new ActualXmlEnumConverter()]).ToList();

        // The default resolver goes last so that custom resolvers can claim a type attribute
        // first.
        typeResolvers = (settings.TypeResolvers ?? []).Concat([
			new ActualXmlDefaultTypeResolver(allowedTypeAssemblies)]).ToList();
	}

	/// <summary>
	/// Deserializes xml from <paramref name="xmlReader"/> into an instance of type <paramref name="type"/>.
	/// </summary>
	/// <param name="type">The type of object to deserialize the XML content into.</param>
	public static object Deserialize(Type type, XmlReader xmlReader, ActualXmlSerializerSettings settings = default)
	{
		// The target type's assembly is always allowed, so subtypes defined beside it resolve
		// without extra settings.
		Fill(settings, [type.Assembly, .. settings.AllowedTypeAssemblies ?? []], out var converters, out var valueConverters, out var typeResolvers);
		var reader = new ActualXmlReader(xmlReader, converters, valueConverters, typeResolvers);

		// A fresh reader starts at None. One Read moves it to the first node, and empty input
		// throws.
		if (xmlReader.NodeType == XmlNodeType.None && !xmlReader.Read())
			throw new InvalidOperationException("XML reader is empty or not positioned at a valid node.");

		// Skip XML declaration if present
		xmlReader.MoveToContent();

		if (!settings.SkipRoot)
		{
			xmlReader.MoveToElement();
		}

		// The root element's name is not checked. An empty root for an object type yields null.
		return reader.Convert(type)!;
	}

	/// <summary>
	/// Deserializes xml from <paramref name="xmlReader"/> into an instance of type <typeparamref name="T"/>.
	/// </summary>
	public static T Deserialize<T>(XmlReader xmlReader, ActualXmlSerializerSettings settings = default)
	{
		return (T)Deserialize(typeof(T), xmlReader, settings)!;
	}

	/// <summary>
	/// Serializes obj to <paramref name="xmlWriter"/> using xml format.
	/// </summary>
	/// <param name="value">The object to be serialized and written to the XML output.</param>
	/// <param name="xmlWriter">The XmlWriter that receives the serialized XML content.</param>
	/// <param name="settings">The serialization settings that control the behavior of XML output.</param>
	/// <param name="type">The type of the instance</param>
	public static void Serialize(object value, XmlWriter xmlWriter, ActualXmlSerializerSettings settings = default, Type? type = null)
	{
		// No assemblies are passed on write; the resolver reads that list only when deserializing.
		Fill(
			settings,
			[],
			out List<IActualXmlConverter> converters,
			out List<IActualXmlValueConverter> valueConverters,
			out List<IActualXmlTypeResolver> typeResolvers);
		var writer = new ActualXmlWriter(xmlWriter, converters, valueConverters, typeResolvers);

		// An explicit type sets the root name and decides the type attribute. For example,
		// Serialize<Base>(derived) writes <Base type="…">.
		type ??= value.GetType();
		if (!settings.SkipRoot)
		{
			// The root is named with the declared type's short name, without namespace.
			xmlWriter.WriteStartElement(type.Name);
		}
		writer.Convert(value, type);

		if (!settings.SkipRoot)
		{
			xmlWriter.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializes <paramref name="value"/> to <paramref name="xmlWriter"/> using xml format.
	/// </summary>
	public static void Serialize<T>(T value, XmlWriter xmlWriter, ActualXmlSerializerSettings settings = default)
	{
		Serialize(value as object, xmlWriter, settings, typeof(T));
	}
}
