using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>A part placed in a contact plane between plates (a connector grid, a contact).</summary>
	public interface IContact
	{
		/// <summary>Coordinate system of the contact plane (Z normal to it).</summary>
		IMatrix44 LCS { get; }
	}

	/// <summary>A work plane an operation places parts in.</summary>
	public interface IWorkPlane : IConnectionPart
	{
		IMatrix44 LCS { get; }
	}
}
