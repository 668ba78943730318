/*
 * Pairs a property with its descriptor and gives the pair value equality based on the property and
 * three descriptor fields, so equal declarations match as dictionary or set keys.
 */
using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyDeclaration : IEquatable<PropertyDeclaration>
{
	public Property Property { get; }

	public PropertyDescriptor Descriptor { get; }

	public PropertyDeclaration(Property property, PropertyDescriptor descriptor)
	{
		Property = property;
		Descriptor = descriptor;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as PropertyDeclaration);
	}

	public bool Equals(PropertyDeclaration? other)
	{
		if (other is null)
		{
			return false;
		}
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		// Descriptors that are different instances still compare equal when control id, group and
		// presented type match; any other descriptor field is ignored.
		return Property == other.Property && Descriptor.ControlId == other.Descriptor.ControlId && Descriptor.Group == other.Descriptor.Group && Descriptor.PresentedValueType == other.Descriptor.PresentedValueType;
	}

	public override int GetHashCode()
	{
		// Hashes the same four values Equals compares, keeping equal declarations in the same
		// bucket.
		return HashCode.Combine(Property, Descriptor.ControlId, Descriptor.Group, Descriptor.PresentedValueType);
	}

	public static bool operator ==(PropertyDeclaration? left, PropertyDeclaration? right)
	{
		// The object casts compare references and avoid calling this operator recursively.
		if ((object)left == null)
		{
			return (object)right == null;
		}
		return left.Equals(right);
	}

	public static bool operator !=(PropertyDeclaration? left, PropertyDeclaration? right)
	{
		return !(left == right);
	}
}
