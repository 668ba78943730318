namespace SyneLin.Connections.Model
{
	/// <summary>A plane of a plate across its thickness.</summary>
	public enum PlatePlaneType
	{
		Top,
		Middle,
		Bottom,
	}
}
