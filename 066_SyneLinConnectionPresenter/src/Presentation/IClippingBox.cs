using CI.Geometry3D;

namespace SyneLin.Presentation.Scene3D
{
	/// <summary>
	/// A box in a local coordinate system that cuts the scene: its extents from the origin along the local axes,
	/// whether cut faces are capped, whether the inside or the outside is kept, and whether it is being edited.
	/// </summary>
	public interface IClippingBox
	{
		IMatrix44 LCS { get; }
		double Left { get; }
		double Right { get; }
		double Bottom { get; }
		double Top { get; }
		double Front { get; }
		double Back { get; }
		bool Capping { get; }
		bool Reverse { get; }
		bool InEditMode { get; }
	}
}
