namespace PrideZa.Plugin
{
	/// <summary>The kind of a host model item.</summary>
	public enum BIMItemType
	{
		Undefined = 0,
		Member,
		Node,
		Connection,
		BoundaryArea,
	}
}
