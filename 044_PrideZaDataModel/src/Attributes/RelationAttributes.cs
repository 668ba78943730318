namespace PrideZa.DataModel.Attributes;

/// <summary>
/// The entity or collection property owns what it refers to (<see cref="RelationFlags.Aggregate"/>).
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = true)]
public sealed class AggregateAttribute : Attribute
{
}

/// <summary>
/// The entity or collection property refers to entities without holding them
/// (<see cref="RelationFlags.Loose"/>).
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = true)]
public sealed class LooseAttribute : Attribute
{
}

/// <summary>
/// The entity or collection property is a plain reference (<see cref="RelationFlags.None"/>).
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = true)]
public sealed class ReferenceAttribute : Attribute
{
}
