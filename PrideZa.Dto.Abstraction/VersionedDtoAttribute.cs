namespace PrideZa.Dto.Abstraction;

/// <summary>
/// Names the wire identity of a DTO class: the type id it is stored under and the version of its layout.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class VersionedDtoAttribute : Attribute
{
    public VersionedDtoAttribute(string typeId, int version)
    {
        TypeId = typeId;
        Version = version;
    }

    public string TypeId { get; }

    public int Version { get; }
}
