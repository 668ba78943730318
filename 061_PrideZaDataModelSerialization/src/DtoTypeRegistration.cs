using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// One registered DTO class: its type id and version, the wire class it encodes as, and whether it is the current version.
	/// </summary>
	public readonly record struct DtoTypeRegistration(string TypeId, int Version, Type DtoType, bool IsCurrent);
}
