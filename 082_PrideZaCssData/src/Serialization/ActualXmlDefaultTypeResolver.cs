/*
 * Reads and writes a "type" attribute of the form "AssemblyName::Full.Type.Name", which lets an
 * element name a concrete type narrower than the declared one. Reading looks the type up only in
 * the allowed assemblies and rejects any type that is not assignable to the declared supertype.
 * Writing always emits the attribute and reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Default implementation of <see cref="IActualXmlTypeResolver"/>.
/// </summary>
internal class ActualXmlDefaultTypeResolver : IActualXmlTypeResolver
{
	private readonly IReadOnlyCollection<Assembly> _allowedAssemblies;

	private const String TypeAttribute = "type";

	public ActualXmlDefaultTypeResolver(IReadOnlyCollection<Assembly> allowedAssemblies)
	{
		_allowedAssemblies = allowedAssemblies;
	}

	/// <inheritdoc/>
	public Type? ReadType(Type superType, XmlReader xmlReader)
	{
		var typeAttr = xmlReader.GetAttribute(TypeAttribute);
		if (string.IsNullOrEmpty(typeAttr))
			return null;

		// Input such as "A::B::C" or "::X" does not split into exactly two parts, so it returns
		// null and the declared type is used.
		var typeParts = typeAttr.Split("::",StringSplitOptions.RemoveEmptyEntries);
		if (typeParts.Length != 2)
			return null;

		var assemblyName = typeParts[0];

		var typeFullName = typeParts[1];

		// An unknown assembly throws, while a type name that is missing from a known assembly
		// yields null.
		var type =
			(_allowedAssemblies.FirstOrDefault(x => x.GetName().Name == assemblyName)
				?? throw new XmlException($"Type '{typeAttr}' is not allowed: assembly '{assemblyName}' is not one this reader accepts."))
			.GetType(typeFullName);

		if (type is null)
			return null;

		if (!superType.IsAssignableFrom(type))
			throw new XmlException($"Type '{typeAttr}' is not allowed: it is not assignable to '{superType.FullName}'.");

		return type;
	}

	/// <inheritdoc/>
	public bool WriteType(object obj, Type superType, XmlWriter xmlWriter)
	{
		var type = obj.GetType();
		xmlWriter.WriteAttributeString(TypeAttribute, type.Assembly.GetName().Name + "::" + type.FullName);
		return true;
	}
}
