namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The prefixes of the names the checks give to connectors: a bolt is "B" followed by its id,
	/// an anchor "A", a pin "P".
	/// </summary>
	public static class ConnectionBasicConstants
	{
		public const string BoltLabel = "B";

		public const string AnchorLabel = "A";

		public const string PinLabel = "P";
	}
}
