using System.Text.RegularExpressions;
using PrideZa.Plugin;

namespace PrideZa.PluginsTools.CrossSectionConversions;

/// <summary>Turns a cross-section name of one family, as a host writes it, into the library's name.</summary>
public interface ICssNameConverter
{
	/// <returns>False when the name is not of the converter's family.</returns>
	bool TryConvert(string name, out string converted);
}

/// <summary>Collects the converters a link uses, in the order they are tried.</summary>
public sealed class CssConversionBuilder
{
	private readonly IPluginLogger _logger;
	private readonly List<ICssNameConverter> _converters = [];

	public CssConversionBuilder(IPluginLogger logger)
	{
		_logger = logger;
	}

	public CssConversionBuilder Register(ICssNameConverter converter)
	{
		_converters.Add(converter);
		return this;
	}

	public CssConversions Build() => new([.. _converters], _logger);
}

/// <summary>The name conversions of a link.</summary>
public sealed class CssConversions
{
	private readonly IReadOnlyList<ICssNameConverter> _converters;
	private readonly IPluginLogger _logger;

	internal CssConversions(IReadOnlyList<ICssNameConverter> converters, IPluginLogger logger)
	{
		_converters = converters;
		_logger = logger;
	}

	/// <summary>The library name of the first converter that knows the name; the name itself when none does.</summary>
	public string ConvertCrossSectionName(string name)
	{
		foreach (ICssNameConverter converter in _converters)
		{
			if (converter.TryConvert(name, out string converted))
			{
				_logger.LogDebug($"Cross-section '{name}' is '{converted}' in the library ({converter.GetType().Name})");
				return converted;
			}
		}

		return name;
	}

	/// <summary>
	/// The designation of a host's name: what comes before the standard and the maker, which hosts add
	/// after a '|' ("IPE 200 | DIN 1025-5 | ..." gives "IPE 200").
	/// </summary>
	internal static string Designation(string name)
	{
		int bar = name.IndexOf('|');
		return Regex.Replace((bar < 0 ? name : name[..bar]).Trim(), @"\s+", " ");
	}
}

/// <summary>Rolled I sections: "IPE 200" gives "IPE200", "HE 200 A" gives "HEA200".</summary>
public sealed class RolledIConverter : ICssNameConverter
{
	private static readonly Regex Family = new(@"^(IPE|IPN|HEA|HEB|HEM|HEAA|HD|HL|HP|UB|UC)\s?(\d+(?:[.,]\d+)?(?:\s?x\s?\d+(?:[.,]\d+)?)?)$", RegexOptions.IgnoreCase);
	private static readonly Regex HeWithSeries = new(@"^HE\s?(\d+)\s?(AA|A|B|M)$", RegexOptions.IgnoreCase);

	public bool TryConvert(string name, out string converted)
	{
		string designation = CssConversions.Designation(name);
		Match family = Family.Match(designation);
		if (family.Success)
		{
			converted = family.Groups[1].Value.ToUpperInvariant() + Regex.Replace(family.Groups[2].Value, @"\s", string.Empty).ToUpperInvariant();
			return true;
		}

		Match series = HeWithSeries.Match(designation);
		if (series.Success)
		{
			converted = "HE" + series.Groups[2].Value.ToUpperInvariant() + series.Groups[1].Value;
			return true;
		}

		converted = name;
		return false;
	}
}

/// <summary>Square and rectangular hollow sections: "SHS 100x5" gives "SHS100/100/5", "RHS 200x100x8" gives "RHS200/100/8".</summary>
public sealed class ShsOrRhsConverter : ICssNameConverter
{
	private static readonly Regex Hollow = new(@"^(SHS|RHS|QRO|RRO|SQ|RO)\s?(\d+(?:[.,]\d+)?)\s?[xX/]\s?(\d+(?:[.,]\d+)?)(?:\s?[xX/]\s?(\d+(?:[.,]\d+)?))?$", RegexOptions.IgnoreCase);

	public bool TryConvert(string name, out string converted)
	{
		Match hollow = Hollow.Match(CssConversions.Designation(name));
		if (!hollow.Success)
		{
			converted = name;
			return false;
		}

		string family = hollow.Groups[1].Value.ToUpperInvariant() is "SHS" or "QRO" or "SQ" ? "SHS" : "RHS";
		string first = Number(hollow.Groups[2].Value);
		string second = Number(hollow.Groups[3].Value);
		// Two dimensions are a square's side and its wall; three are height, width and wall.
		converted = hollow.Groups[4].Success
			? $"{family}{first}/{second}/{Number(hollow.Groups[4].Value)}"
			: $"{family}{first}/{first}/{second}";
		return true;
	}

	private static string Number(string text) => text.Replace(',', '.');
}
