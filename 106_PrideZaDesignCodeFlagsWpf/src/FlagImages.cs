/*
 * Maps country codes and national annex codes to pack URIs of flag images stored under Images/Flag
 * in this assembly, with both lookups building their URI through one shared helper.
 */
using System;

using PrideZa.DesignCodeFlags;

namespace PrideZa.DesignCodeFlags.Wpf;

public static class FlagImages
{
	/// <summary>
	/// Built from the assembly's own name so URIs resolve to resources in this assembly; the
	/// trailing slash lets Flag append file names directly.
	/// </summary>
	private static readonly string BaseUri =
		$"pack://application:,,,/{typeof(FlagImages).Assembly.GetName().Name};component/Images/Flag/";

	/// <summary>
	/// The code id gets in.png, ga shares us.png, and any unlisted code throws.
	/// </summary>
	public static Uri For(CI.CountryCode code) => code switch
    {
        CI.CountryCode.eu => Flag("eu.png"),
        CI.CountryCode.ch => Flag("ch.png"),
        CI.CountryCode.ca => Flag("ca.png"),
        CI.CountryCode.us => Flag("us.png"),
        CI.CountryCode.au => Flag("au.png"),
        CI.CountryCode.ru => Flag("ru.png"),
        CI.CountryCode.cn => Flag("cn.png"),
        CI.CountryCode.id => Flag("in.png"),
        CI.CountryCode.hk => Flag("hk.png"),
        CI.CountryCode.ga => Flag("us.png"),
        _ => throw new NotImplementedException()
    };

	/// <summary>
	/// Unlisted annex codes fall back to eu.png instead of throwing.
	/// </summary>
	public static Uri For(CI.Services.Setup.NationalAnnexCode code) => code switch
	{
		CI.Services.Setup.NationalAnnexCode.AT => Flag("AT.png"),
		CI.Services.Setup.NationalAnnexCode.BE => Flag("BE.png"),
		CI.Services.Setup.NationalAnnexCode.GB => Flag("GB.png"),
		CI.Services.Setup.NationalAnnexCode.CZ => Flag("CZ.png"),
		CI.Services.Setup.NationalAnnexCode.NL => Flag("NL.png"),
		CI.Services.Setup.NationalAnnexCode.FR => Flag("FR.png"),
		CI.Services.Setup.NationalAnnexCode.DE => Flag("DE.png"),
		CI.Services.Setup.NationalAnnexCode.PL => Flag("PL.png"),
		CI.Services.Setup.NationalAnnexCode.SG => Flag("SG.png"),
		CI.Services.Setup.NationalAnnexCode.SK => Flag("SK.png"),
		_ => Flag("eu.png"),
	};

	private static Uri Flag(string fileName) => new Uri(BaseUri + fileName);
}
