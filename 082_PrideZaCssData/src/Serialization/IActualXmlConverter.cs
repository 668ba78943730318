using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converts a whole element: <see cref="Read"/> gets the reader on the start tag and leaves it past
/// the end tag; <see cref="Write"/> writes into the element the caller has opened.
/// </summary>
public interface IActualXmlConverter
{
    Boolean CanConvert(Type type);

    Object? Read(Type superType, XmlReader xmlReader, ActualXmlReader reader);

    void Write(Object value, Type superType, XmlWriter xmlWriter, ActualXmlWriter writer);
}

/// <summary>Converts a value to and from the text of an element or attribute; null text is an empty element.</summary>
public interface IActualXmlValueConverter
{
    Boolean CanConvert(Type type);

    Object? Read(Type superType, String? value);

    String? Write(Type superType, Object value);
}

/// <summary>Reads and writes the runtime type of a value when it differs from the declared type.</summary>
public interface IActualXmlTypeResolver
{
    /// <summary>The type the current element names, or null to leave it to the next resolver.</summary>
    Type? ReadType(Type superType, XmlReader xmlReader);

    /// <summary>Writes the type of <paramref name="obj"/>; true when written, so no later resolver is asked.</summary>
    bool WriteType(object obj, Type superType, XmlWriter xmlWriter);
}
