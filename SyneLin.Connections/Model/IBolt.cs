namespace SyneLin.Connections.Model
{
	/// <summary>A connector that is a bolt (of a bolt grid).</summary>
	public interface IBolt : IConnector
	{
	}

	/// <summary>A connector that is a pin (of a pin grid).</summary>
	public interface IPin : IConnector
	{
	}

	/// <summary>A connector that is an anchor (of an anchor grid).</summary>
	public interface IAnchor : IConnector
	{
	}
}
