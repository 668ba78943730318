using System;
using System.Globalization;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Default converter for values that cannot be converted by any other converter.
/// </summary>
internal class ActualXmlDefaultValueConverter : IActualXmlValueConverter
{
	/// <summary>
	/// Checks if type can be converted using this converter.
	/// </summary>
	public Boolean CanConvert(Type type)
	{
		// Unwrap nullable types
		var underlyingType = Nullable.GetUnderlyingType(type);
		if (underlyingType is not null)
			type = underlyingType;

		// Covers primitives such as int and double, plus String and Decimal. Types like DateTime
		// or Guid are not matched here.
		return type.IsPrimitive || type == typeof(String) || type == typeof(Decimal);
	}

	/// <summary>
	/// Reads string and converts into resulting type.
	/// </summary>
	public Object? Read(Type superType, String? value)
	{
		// Handle nullable types - return null for null values instead of throwing
		var underlyingType = Nullable.GetUnderlyingType(superType);
		if (underlyingType is not null)
		{
			if (value is null)
				return null;
			superType = underlyingType;
		}

		// The invariant culture keeps stored text independent of the machine: "1.5" reads as 1.5
		// even where the local decimal separator is a comma.
		return Convert.ChangeType(value, superType, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Converts supported value to string.
	/// </summary>
	public String? Write(Type superType, Object value)
	{
		// Don't write anything for primitive nullable types that hold no value
		var underlyingType = Nullable.GetUnderlyingType(superType);
		if (underlyingType is not null && value is null)
		{
			return null;
		}

		if (value is IFormattable formattable)
		{
			// "G" with the invariant culture always uses a dot separator and, for double, the
			// shortest text that parses back to the same value, e.g. 0.1 becomes "0.1".
			return formattable.ToString("G", CultureInfo.InvariantCulture);
		}
		return value.ToString();
	}
}
