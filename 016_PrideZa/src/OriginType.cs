namespace PrideZa
{
	/// <summary>
	/// Where a converted project comes from, logged with the outcome of its conversion
	/// (IIdeaProjConverterLogger). No caller names a value, so none is declared; a value is logged
	/// as its number.
	/// </summary>
	public enum OriginType
	{
	}
}
