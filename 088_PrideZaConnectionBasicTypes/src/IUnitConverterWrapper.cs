namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The unit converters of the user's unit settings, handed by the connection application to the
	/// code checks (ICheckCalculator) and to the formula texts of the presentation. No caller reads
	/// a member yet, so the contract names none.
	/// </summary>
	public interface IUnitConverterWrapper
	{
	}
}
