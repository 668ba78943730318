namespace SyneLin.Connections.Model
{
	/// <summary>Flag bits an operation id carries for parts that come from elsewhere.</summary>
	public enum OperationType
	{
		/// <summary>The part belongs to another part of the model (drawn as a member stub).</summary>
		AnotherPart = 0x40000000,
	}

	/// <summary>Flag bits of operation ids, tested with a bitwise and.</summary>
	public static class OperationIds
	{
		/// <summary>The operation works on timber members.</summary>
		public const int Timber = unchecked((int)0x80000000);
	}
}
