/*
 * Reads the imported model's country code from the converter context. It falls back to ECEN when
 * the source model is not an OpenModel or has no origin settings.
 */
using SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// The country of the source model imported by the current project converter, read from
/// <c>OriginSettings.CountryCode</c>. Defaults to Eurocode when the source model carries no
/// origin settings.
/// </summary>
internal static class ImportedModelCountry
{
	public static CountryCode Of(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx)
	{
		return (ctx.GetSourceModel() as SyneLin.OpenModel.OpenModel)?.OriginSettings?.CountryCode
			?? CountryCode.ECEN;
	}
}
