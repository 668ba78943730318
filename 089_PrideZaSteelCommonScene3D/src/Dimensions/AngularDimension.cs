using CI.Geometry3D;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

/// <summary>
/// Angle between a connection's two bodies, dimensioned in the 3D scene.
/// </summary>
/// <param name="centerPoint">Apex of the angle.</param>
/// <param name="beginPoint">Begin point of the angle.</param>
/// <param name="angleRad">Angle between the two bodies, in radians.</param>
/// <param name="normalVector">Normal of the plane the angle lies in.</param>
public sealed class AngularDimension : ConnectionDimension
{
	/// <summary>
	/// The point and vector references are kept as given, not copied.
	/// </summary>
	public AngularDimension(IPoint3D centerPoint, IPoint3D beginPoint, double angleRad, Vector3D normalVector)
	{
		CenterPoint = centerPoint;
		BeginPoint = beginPoint;
		Angle = angleRad;
		NormalVector = normalVector;
	}

	public IPoint3D CenterPoint { get; }

	public IPoint3D BeginPoint { get; }

	/// <summary>
	/// In radians, as passed in the constructor.
	/// </summary>
	public double Angle { get; }

	public Vector3D NormalVector { get; }
}
