namespace PrideZa.BasicTypes.CountryCode
{
	/// <summary>
	/// The options of connection design that depend on the design code. The open-model generator
	/// (078) names it by an alias and uses no member of it yet.
	/// </summary>
	public class ConnectionOptions
	{
	}
}
