namespace PrideZa.License.Seat
{
	/// <summary>
	/// Tells the state of the user's licence seat. The project cache (052) and the wizard (069) hand it on to
	/// the connections they open; no code in Back end reads a member of it yet, so it declares none.
	/// </summary>
	public interface ISeatStatusProvider
	{
	}
}
