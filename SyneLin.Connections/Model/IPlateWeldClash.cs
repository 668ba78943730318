using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>How a weld and a plate clash.</summary>
	public enum ClashType
	{
		/// <summary>The weld runs into the plate: the clash is a volume.</summary>
		Intersection,
	}

	/// <summary>The region where two parts clash and the thickness of the clash.</summary>
	public interface IClash
	{
		IRegion3D Geometry { get; }
		double Thickness { get; }
	}

	/// <summary>A clash found between a plate and a weld.</summary>
	public interface IPlateWeldClash
	{
		IClash Clash { get; }
		ClashType ClashType { get; }
	}
}
