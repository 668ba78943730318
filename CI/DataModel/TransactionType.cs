namespace CI.DataModel
{
	/// <summary>
	/// The kind of a transaction opened on a <see cref="IContainerStorage"/>.
	/// </summary>
	public enum TransactionType
	{
		/// <summary>The items are only read.</summary>
		Read,

		/// <summary>The items may be added, removed and changed.</summary>
		Write,
	}
}
