namespace PrideZa.PropertyGrid
{
	/// <summary>
	/// How much of the grid is rebuilt when objects are set or refreshed.
	/// </summary>
	public enum RefreshMode
	{
		/// <summary>
		/// Values are read again; parameters stay, the values-set mutators run.
		/// </summary>
		Values,

		/// <summary>
		/// Properties are listed and initialized again; the layout is rebuilt when they changed.
		/// </summary>
		Properties,

		/// <summary>
		/// Everything is rebuilt, the layout included.
		/// </summary>
		Full,
	}
}
