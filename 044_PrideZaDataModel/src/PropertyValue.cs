/*
 * A read-only value pairing one declared entity property with its current value, which sits in one
 * of three slots chosen by the property's kind: scalar, reference or collection. Each factory
 * fills only the slot for its kind and leaves the others default or null. Equality first requires
 * the same property name and kind, then compares only the slot that kind uses: a reference by its
 * id, a collection by content, and anything else by object equality. The hash code follows the
 * same split, and a collection hashes by name alone, so values whose collections have equal
 * content also get equal hashes.
 */
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel;

/// <summary>
/// A single property of an entity - its declaration and its current value.
/// </summary>
public readonly struct PropertyValue : IEquatable<PropertyValue>
{
	private PropertyValue(
		Type entityType,
		EntityProperty property,
		object? scalar,
		EntityCrate reference,
		IEntityCollectionInternal? collection)
	{
		EntityType = entityType;
		Property = property;
		Scalar = scalar;
		Reference = reference;
		Collection = collection;
	}

	/// <summary>
	/// The description of the property.
	/// </summary>
	public EntityProperty Property { get; }

	/// <summary>
	/// Not used by equality, hashing or ToString, so values from different entity types with the
	/// same property name and kind can be equal.
	/// </summary>
	internal Type EntityType { get; }

	internal object? Scalar { get; }

	internal EntityCrate Reference { get; }

	internal IEntityCollectionInternal? Collection { get; }

	internal static PropertyValue OfScalar(Type entityType, in EntityProperty property, object? value)
		=> new(entityType, property, value, default, null);

	/// <summary>
	/// Keeps only the id and type of the given crate, and stores the default crate when the given
	/// one is null.
	/// </summary>
	internal static PropertyValue OfReference(Type entityType, in EntityProperty property, EntityCrate crate)
		=> new(entityType, property, null, crate.IsNull ? default : new EntityCrate(crate.Id, crate.Type), null);

	internal static PropertyValue OfCollection(Type entityType, in EntityProperty property,
		IEntityCollectionInternal collection)
		=> new(entityType, property, null, default, collection);

	/// <inheritdoc />
	public bool Equals(PropertyValue other)
	{
		// Name and kind are checked first, so comparing, for example, a reference with a scalar of
		// the same name is false before any slot is read.
		if (Property.Name != other.Property.Name
			|| Property.Kind != other.Property.Kind)
			return false;

		// Reference equality uses only the id, so two crates with the same id but different stored
		// types are still equal.
		return Property.Kind switch
		{
			EntityPropertyKind.Reference => Reference.Id == other.Reference.Id,
			EntityPropertyKind.Collection => CollectionsEqual(Collection, other.Collection),
			_ => Equals(Scalar, other.Scalar)
		};
	}

	/// <inheritdoc />
	public override bool Equals(object? obj)
		=> obj is PropertyValue other && Equals(other);

	/// <inheritdoc />
	public override int GetHashCode()
		=> Property.Kind switch
		{
			EntityPropertyKind.Reference => HashCode.Combine(Property.Name, Reference.Id),
			EntityPropertyKind.Collection => HashCode.Combine(Property.Name),
			_ => HashCode.Combine(Property.Name, Scalar)
		};

	/// <inheritdoc />
	public override string ToString()
		=> Property.Kind switch
		{
			EntityPropertyKind.Reference => $"{Property.Name} = {(Reference.IsNull ? "null" : Reference.Id.ToString())}",
			EntityPropertyKind.Collection => $"{Property.Name} = [{string.Join(", ", Collection?.GetEntities().Select(e => e.Item1) ?? [])}]",
			_ => $"{Property.Name} = {Scalar ?? "null"}"
		};

	/// <inheritdoc />
	public static bool operator ==(PropertyValue left, PropertyValue right) => left.Equals(right);

	/// <inheritdoc />
	public static bool operator !=(PropertyValue left, PropertyValue right) => !left.Equals(right);

	private static bool CollectionsEqual(IEntityCollectionInternal? left, IEntityCollectionInternal? right)
	{
		// Two null collections are equal and one null against one non-null is unequal; only when
		// both exist is content compared.
		if (left is null || right is null)
			return left is null && right is null;

		return left.ContentEquals(right);
	}
}
