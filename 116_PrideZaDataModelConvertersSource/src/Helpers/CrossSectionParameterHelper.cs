/*
 * Extension methods that read typed values from a cross-section's named parameter list. Strict
 * getters throw InvalidOperationException when the name is missing. The OrDefault and Try variants
 * fall back to 0, false or an empty string. The enum getter additionally rejects an empty string
 * or one that will not parse.
 */
using System;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace PrideZa.DataModel.Converters.Source.Helpers;

/// <summary>
/// Provides extension methods for <see cref="CrossSectionParameter"/> to safely retrieve typed parameter values.
/// </summary>
/// <remarks>
/// These methods throw <see cref="InvalidOperationException"/> when the parameter is missing or when a string value
/// cannot be parsed into the requested enum type.
/// </remarks>
public static partial class CrossSectionParameterHelper
{
	/// <summary>
	/// Names are matched with exact, case-sensitive string equality. When a name appears more than
	/// once, the first entry in the list wins.
	/// </summary>
	private static Parameter? GetParam(CrossSectionParameter css, string name)
	{
		Parameter? param = css.Parameters.FirstOrDefault(x => x.Name == name);

		if (param == null)
		{
			throw new InvalidOperationException($"Missing cross-section parameter '{name}'");
		}

		return param;
	}

	/// <summary>
	/// Uses the same first-match rule as GetParam, but returns null instead of throwing when no
	/// name matches.
	/// </summary>
	private static Parameter? GetParamOrDefault(CrossSectionParameter css, string name)
	{
		return css.Parameters.FirstOrDefault(x => x.Name == name);
	}

	/// <summary>
	/// The first parameter of the name, which must be of type <typeparamref name="T"/>.
	/// </summary>
	private static T GetParam<T>(CrossSectionParameter css, string name)
		where T : Parameter
	{
		return GetParam(css, name) as T
			?? throw new InvalidOperationException($"Cross-section parameter '{name}' is not a {typeof(T).Name}");
	}

	/// <summary>
	/// The first parameter of the name when it is of type <typeparamref name="T"/>, otherwise null.
	/// </summary>
	private static T? GetParamOrDefault<T>(CrossSectionParameter css, string name)
		where T : Parameter
	{
		return GetParamOrDefault(css, name) as T;
	}

	/// <summary>
	/// Retrieves the double value of a named parameter, or 0 if absent.
	/// </summary>
	public static double GetParamDoubleOrDefault(this CrossSectionParameter css, string name)
	{
		// A missing parameter reads as 0, so a caller cannot tell an absent value from a stored
		// zero.
		return GetParamOrDefault<ParameterDouble>(css, name)?.Value ?? 0;
	}

	/// <summary>
	/// Retrieves the bool value of a named parameter, or false if absent.
	/// </summary>
	public static bool GetParamBoolOrDefault(this CrossSectionParameter css, string name)
	{
		return GetParamOrDefault<ParameterBool>(css, name)?.Value ?? false;
	}

	/// <summary>
	/// On a false return the out value is string.Empty rather than null, so callers can use it
	/// without a null check.
	/// </summary>
	public static bool TryGetParamString(this CrossSectionParameter css, string name, out string value)
	{
		var param = GetParamOrDefault<ParameterString>(css, name);
		if (param != null) {
			value = param.Value;
			return true;
		}
		value = string.Empty;
		return false;
	}

	/// <summary>
	/// Retrieves the double value of a named parameter.
	/// </summary>
	public static double GetParamDouble(this CrossSectionParameter css, string name)
	{
		return GetParam<ParameterDouble>(css, name).Value;
	}

	/// <summary>
	/// Retrieves the int value of a named parameter.
	/// </summary>
	public static int GetParamInt(this CrossSectionParameter css, string name)
	{
		return GetParam<ParameterInt>(css, name).Value;
	}

	/// <summary>
	/// Retrieves the bool value of a named parameter.
	/// </summary>
	public static bool GetParamBool(this CrossSectionParameter css, string name)
	{
		return GetParam<ParameterBool>(css, name).Value;
	}

	/// <summary>
	/// Retrieves the referenced element of a named parameter.
	/// </summary>
	public static ReferenceElement GetParamReferenceElement(this CrossSectionParameter css, string name)
	{
		return GetParam<ParameterReferenceElement>(css, name).Value;
	}

	/// <summary>
	/// Retrieves the string value of a named parameter and parses it into the given enum type.
	/// </summary>
	/// <typeparam name="T">The enum type to parse into. Must be a non-nullable value type.</typeparam>
	/// <param name="css">The cross-section parameter collection.</param>
	/// <param name="name">The name of the parameter containing the enum value.</param>
	/// <returns>The parsed enum value.</returns>
	/// <exception cref="InvalidOperationException">
	/// Thrown when the parameter is missing, its string value is empty, or it cannot be parsed into <typeparamref name="T"/>.
	/// </exception>
	public static T GetParamStringEnum<T>(this CrossSectionParameter css, string name)
		where T : struct
	{
		// A missing parameter has already thrown by this point, so only its value is checked from
		// here on.
		string value = GetParam<ParameterString>(css, name).Value;

		if (string.IsNullOrEmpty(value))
		{
			throw new InvalidOperationException($"Cross-section string parameter '{name}' is empty");
		}

		// Enum.TryParse is case-sensitive here. It also accepts numeric text, so "7" parses even
		// when 7 is not a defined member of T.
		if (!Enum.TryParse<T>(value, out var result))
		{
			throw new InvalidOperationException($"Cross-section parameter '{name}' has an invalid value");
		}

		return result!;
	}
}
