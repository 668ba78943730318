using CI;

namespace SyneLin.WsLibCssService
{
	/// <summary>The country whose codes a design code belongs to: the way back of <see cref="CountryCodeExtensions.GetCodeType"/>.</summary>
	public static class CodeTypeHelper
	{
		/// <summary>The country of <paramref name="codeType"/>; the Eurocodes and codes of no listed country give <see cref="CountryCode.ECEN"/>, no code gives none.</summary>
		public static CountryCode ToCountryCode(this CodeType codeType) => codeType switch
		{
			CodeType.None => CountryCode.None,
			CodeType.AISC => CountryCode.American,
			CodeType.SIA263 => CountryCode.ch,
			CodeType.CAN => CountryCode.Canada,
			CodeType.AUS => CountryCode.Australia,
			CodeType.IND => CountryCode.India,
			CodeType.CHINA => CountryCode.CHN,
			CodeType.HKG => CountryCode.HKG,
			CodeType.RUS => CountryCode.RUS,
			_ => CountryCode.ECEN,
		};
	}
}
