namespace PrideZa.ConnectionBasicTypes.SharedSettings
{
	public interface ISteelSettingsProvider { }

}
