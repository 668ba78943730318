namespace PrideZa.Plugin
{
	/// <summary>Which items of the host model an export takes.</summary>
	public enum RequestedItemsType
	{
		Unknown = 0,

		/// <summary>What the host's active view shows.</summary>
		ActiveView,

		/// <summary>The items the user selected.</summary>
		InsertedSelected,

		/// <summary>The whole model.</summary>
		WholeModel,

		/// <summary>The connections found in the substructure of the selection.</summary>
		ConnectionsInSubstructure,

		/// <summary>The user's selection as the host keeps it.</summary>
		UserSelection,

		/// <summary>
		/// The selected members and the substructure they reach: what an FEA link takes for the
		/// user's selection, which the hub asks for as <see cref="InsertedSelected"/>.
		/// </summary>
		Substructure = InsertedSelected,
	}
}
