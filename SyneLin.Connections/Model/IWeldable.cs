namespace SyneLin.Connections.Model
{
	/// <summary>A part a weld can join: a plate or a member plate.</summary>
	public interface IWeldable : IConnectionPart
	{
		double Thickness { get; }
	}
}
