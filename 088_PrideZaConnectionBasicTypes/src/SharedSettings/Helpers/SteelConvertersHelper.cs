using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
	/// <summary>The JSON converters the steel settings are stored with.</summary>
	public static class SteelConvertersHelper
	{
		/// <summary>
		/// The steel settings hold many enums (methods, load types, code clauses); they are stored
		/// by name, so a stored file stays right when an enum gets new members.
		/// </summary>
		public static JsonConverter[] GetSteelConverters()
		{
			return new JsonConverter[] { new StringEnumConverter() };
		}
	}
}
