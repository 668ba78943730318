using System;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converter for enums.
/// </summary>
internal class ActualXmlEnumConverter : IActualXmlValueConverter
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

		// Accepts both enums and nullable enums; nullable handling is done in Read and Write.
		return type.IsEnum;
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

		// Accepts member names and numeric strings. When parsing fails, result stays null and null
		// is returned instead of throwing.
		Enum.TryParse(superType, value, out var result);
		return result;
	}

	/// <summary>
	/// Converts supported value to string.
	/// </summary>
	public String? Write(Type superType, Object value)
	{
		// Don't write anything for primitive nullable types
		var underlyingType = Nullable.GetUnderlyingType(superType);
		if (underlyingType is not null)
		{
			return null;
		}

		// Writes the member name, e.g. "Left". Combined flags become a comma list, which TryParse
		// also accepts.
		return value.ToString();
	}
}
