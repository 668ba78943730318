namespace CI.UI.Common
{
	/// <summary>
	/// An editor of one object whose edits are held until <see cref="Commit"/> writes them to the object or
	/// <see cref="Cancel"/> drops them (the relaxation-table editor of a strand material in 022).
	/// </summary>
	public interface IViewModel
	{
		/// <summary>The object edited.</summary>
		object Model { get; set; }

		/// <summary>Writes the edits to <see cref="Model"/>; false where they are not valid and nothing was written.</summary>
		bool Commit();

		/// <summary>Drops the edits, showing <see cref="Model"/> as it is again.</summary>
		void Cancel();
	}
}
