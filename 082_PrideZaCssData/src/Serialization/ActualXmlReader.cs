using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Reads and converts XML content based on type converters.
/// </summary>
public sealed class ActualXmlReader
{
	private readonly XmlReader _xmlReader;
    private readonly List<IActualXmlConverter> _converters;
	private readonly List<IActualXmlValueConverter> _valueConverters;
	private readonly List<IActualXmlTypeResolver> _typeResolvers;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActualXmlReader"/> class.
    /// </summary>
    public ActualXmlReader(
        XmlReader xmlReader,
		List<IActualXmlConverter> converters,
		List<IActualXmlValueConverter> valueConverters,
		List<IActualXmlTypeResolver> typeResolvers)
	{
		_xmlReader = xmlReader;
		_converters = converters;
		_valueConverters = valueConverters;
		_typeResolvers = typeResolvers;
	}

    /// <summary>
    /// Converts the current XML element to an instance of the specified type using the appropriate converter.
    /// </summary>
    public Object? Convert(Type superType)
	{
		// Value converters are tried before structural ones, and the first match in list order
		// wins. This lets settings-supplied converters override the built-in ones.
		var valueConverter = _valueConverters.FirstOrDefault(x => x.CanConvert(superType));
		if (valueConverter is not null)
		{
			// Handle empty elements (e.g. <Foo/>) - they have no text content
			if (_xmlReader.IsEmptyElement)
			{
				// Passing null instead of the "" that ReadElementContentAsString would return lets
				// nullable types read an empty element as null.
				_xmlReader.Read();
				return valueConverter.Read(superType, null);
			}

			// Consumes the whole element including its end tag, which leaves the reader on the
			// next sibling.
			return valueConverter.Read(superType, _xmlReader.ReadElementContentAsString());
		}

		var converter = _converters.FirstOrDefault(x => x.CanConvert(superType));
		if (converter is null)
			throw new InvalidOperationException($"No converter found for type '{superType.FullName}'.");

		// Structural converters get the reader on the start tag and must leave it past the
		// matching end tag.
		return converter.Read(superType, _xmlReader, this);
	}

	/// <summary>
	/// Converts the given string value to an instance of the specified type using the appropriate value converter.
	/// </summary>
    public Object? ConvertValue(String value, Type superType)
    {
        // Used for attribute text such as dictionary keys. Only value converters apply, so keys
        // must be simple types.
        var valueConverter = _valueConverters.FirstOrDefault(x => x.CanConvert(superType));
        if (valueConverter is not null)
        {
            return valueConverter.Read(superType, value);
        }

        throw new InvalidOperationException($"No converter found for type '{superType.FullName}'.");
    }

    /// <summary>
    /// Reads the type from the current XML element using the available type resolvers.
    /// </summary>
    public Type? ReadType(Type superType)
    {
        // The first resolver to return a type wins. If every resolver returns null, the caller
        // uses the declared type.
        foreach (var resolver in _typeResolvers)
        {
            var type = resolver.ReadType(superType, _xmlReader);
            if (type is not null)
                return type;
        }
        return null;
    }
}
