using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Writes and converts objects to XML content based on type converters.
/// </summary>
public sealed class ActualXmlWriter
{
	private readonly XmlWriter _xmlWriter;
	private readonly List<IActualXmlConverter> _converters;
	private readonly List<IActualXmlValueConverter> _valueConverters;
	private readonly List<IActualXmlTypeResolver> _typeResolvers;

	/// <summary>
	/// Initializes a new instance of the <see cref="ActualXmlWriter"/> class.
	/// </summary>
	public ActualXmlWriter(
        XmlWriter xmlWriter,
		List<IActualXmlConverter> converters,
		List<IActualXmlValueConverter> valueConverters,
		List<IActualXmlTypeResolver> typeResolvers)
	{
		_xmlWriter = xmlWriter;
		_converters = converters;
		_valueConverters = valueConverters;
		_typeResolvers = typeResolvers;
	}

	/// <summary>
	/// Converts the current object to XML using the appropriate converter.
	/// </summary>
	public void Convert(Object obj, Type superType)
	{
		var type = obj.GetType();

		// Lookup uses the runtime type, not superType, so a value declared as Object is still
		// written by its concrete converter.
		var valueConverter = _valueConverters.FirstOrDefault(x => x.CanConvert(type));
		if (valueConverter is not null)
		{
			// Value converters produce text only; the enclosing element is always written by the
			// caller.
			_xmlWriter.WriteString(valueConverter.Write(superType, obj));
			return;
		}

		var converter = _converters.FirstOrDefault(x => x.CanConvert(type));
		if (converter is null)
			throw new InvalidOperationException($"No converter found for type '{type.FullName}'.");

		// Structural converters write into the element the caller has already opened.
		converter.Write(obj, superType, _xmlWriter, this);
	}

	/// <summary>
	/// Converts the current value to a string using the appropriate value converter.
	/// </summary>
    public String ConvertValue(Object obj, Type superType)
    {
        var type = obj.GetType();


        var valueConverter = _valueConverters.FirstOrDefault(x => x.CanConvert(type));
        if (valueConverter is not null)
        {
            return valueConverter.Write(superType, obj);
        }

        throw new InvalidOperationException($"No converter found for type '{type.FullName}'.");
    }

    /// <summary>
    /// Writes the type of the current object using the available type resolvers.
    /// </summary>
    public void WriteType(Object obj, Type superType)
    {
        // No attribute is written when the runtime type equals the declared type, so only subtypes
        // carry one. Readers without the attribute fall back to the declared type.
        if (superType == obj.GetType())
            return;

        // Stops at the first resolver that reports it has written the type.
        foreach (var resolver in _typeResolvers)
        {
            if (resolver.WriteType(obj, superType, _xmlWriter))
                return;
        }
    }
}
