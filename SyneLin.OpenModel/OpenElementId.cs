namespace SyneLin.OpenModel
{
	/// <summary>
	/// Base of every item of the open model that other items refer to by id.
	/// </summary>
	public abstract class OpenElementId
	{
		/// <summary>Identifier of the item, unique within the list that holds it.</summary>
		public int Id { get; set; }
	}
}
