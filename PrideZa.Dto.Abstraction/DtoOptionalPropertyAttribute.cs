namespace PrideZa.Dto.Abstraction;

/// <summary>
/// When a DTO member may be left out of the wire data. A member without this attribute is always written and
/// must be present when read.
/// </summary>
public enum DefaultValueMode
{
    /// <summary>
    /// The member is always written; when it is absent on read it keeps the value a new instance holds.
    /// </summary>
    IgnoreOnRead,

    /// <summary>
    /// The member is left out when it holds the value a new instance holds, and read back as that value.
    /// </summary>
    IgnoreOnWrite,
}

/// <summary>
/// Marks a DTO member the wire data may omit, as <see cref="DefaultValueMode"/> says.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class DtoOptionalPropertyAttribute : Attribute
{
    public DtoOptionalPropertyAttribute(DefaultValueMode mode)
    {
        Mode = mode;
    }

    public DefaultValueMode Mode { get; }
}
