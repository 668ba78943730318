using CI;

namespace SyneLin.WsLibCssService
{
	public static class CountryCodeExtensions
	{
		/// <summary>The design code of a country's codes; no country (or one without its own steel code) gives Eurocode.</summary>
		public static CodeType GetCodeType(this CountryCode countryCode) => countryCode switch
		{
			CountryCode.American => CodeType.AISC,
			CountryCode.ga => CodeType.AISC,
			CountryCode.ch => CodeType.SIA263,
			CountryCode.Canada => CodeType.CAN,
			CountryCode.Australia => CodeType.AUS,
			CountryCode.India => CodeType.IND,
			CountryCode.CHN => CodeType.CHINA,
			CountryCode.HKG => CodeType.HKG,
			CountryCode.RUS => CodeType.RUS,
			_ => CodeType.EN,
		};
	}
}
