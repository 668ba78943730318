using System.Collections.Generic;
using System.Reflection;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Represents settings of serialization and deserialization of XML.
/// </summary>
public struct ActualXmlSerializerSettings
{
	/// <summary>
	/// Creates a copy of <see cref="ActualXmlSerializerSettings"/>.
	/// </summary>
    public ActualXmlSerializerSettings(ActualXmlSerializerSettings settings)
    {
        // Copies the list and collection references, not their contents, so the copy and the
        // original share the same converter lists.
        Converters = settings.Converters;
        ValueConverters = settings.ValueConverters;
        TypeResolvers = settings.TypeResolvers;
        // A settings value of default has every list null and SkipRoot false. The serializer
        // treats null lists as empty and adds the built-in entries itself.
        SkipRoot = settings.SkipRoot;
        // Allowed assemblies are shared as well. Deserialize adds the target type's assembly at
        // call time, so it need not be listed here.
        AllowedTypeAssemblies = settings.AllowedTypeAssemblies;
	}

	/// <summary>
	/// Custom converters for complex types that are not handled by the automatic conversion system.
	/// </summary>
	public List<IActualXmlConverter>? Converters { get; set; } = null;

	/// <summary>
	/// Gets or sets the custom value converters used to transform values during XML serialization or deserialization.
	/// </summary>
	/// <remarks>Assign a list of <see cref="IActualXmlValueConverter"/> instances to enable custom value
	/// conversion logic. If null, the default converter behavior is used. Converters are applied in the order they
	/// appear in the list.</remarks>
	public List<IActualXmlValueConverter>? ValueConverters { get; set; } = null;

	/// <summary>
	/// Gets or sets the collection of XML type resolvers used to map XML elements and attributes to .NET types during serialization and deserialization operations.
	/// </summary>
    public List<IActualXmlTypeResolver>? TypeResolvers { get; set; } = null;

	/// <summary>
	/// Gets or sets whether the root element is skipped when reading or writing.
	/// </summary>
	/// <remarks>When false, the value is written inside a root element named after its type.</remarks>
	public bool SkipRoot { get; set; } = false;

	/// <summary>
	/// Gets or sets the collection of assemblies that are permitted for type resolution during deserialization.
	/// </summary>
	public IReadOnlyCollection<Assembly>? AllowedTypeAssemblies { get; set; } = null;
}
