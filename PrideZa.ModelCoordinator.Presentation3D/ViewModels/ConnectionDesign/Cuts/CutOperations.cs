using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;

/// <summary>How a cutting object cuts.</summary>
public enum CutMethod
{
	/// <summary>By the cutter's bounding box.</summary>
	RealShape,
	/// <summary>By the face of the cutting plate towards the part.</summary>
	SurfaceOfCuttingPlate,
	/// <summary>By the cutter's exact shape.</summary>
	Exact,
}

/// <summary>A cut made into a member or a plate, by <see cref="Cutter"/> when another object cuts.</summary>
public abstract class CutOperation
{
	/// <summary>The object that cuts; null when the cut is made by a plane or a volume.</summary>
	public virtual ViewModel3DBase? Cutter => null;

	/// <summary>Shifts the cutting face along its normal.</summary>
	public double Offset { get; init; }
}

/// <summary>A cut by the plane through <see cref="Origin"/> with <see cref="Normal"/>; the side the normal points to goes.</summary>
public sealed class WorkPlaneCutOperation(Point3D origin, Vector3D normal) : CutOperation
{
	public Point3D Origin { get; } = origin;

	public Vector3D Normal { get; } = normal;
}

/// <summary>A cut by a plate.</summary>
public sealed class PlateCutOperation(ViewModel3DBase cutter, CutMethod method) : CutOperation
{
	public override ViewModel3DBase? Cutter { get; } = cutter;

	public CutMethod Method { get; } = method;
}

/// <summary>A cut by a member.</summary>
public sealed class MemberCutOperation(ViewModel3DBase? cutter, CutMethod method) : CutOperation
{
	public override ViewModel3DBase? Cutter { get; } = cutter;

	public CutMethod Method { get; } = method;
}

/// <summary>A cut by the volume of a member section swept from -Length1 to +Length2 along z of <see cref="LcsInWorld"/>.</summary>
public sealed class NegativeVolumeMemberCutOperation(Region2D cssOutline, CoordinateSystem lcsInWorld, double length1, double length2) : CutOperation
{
	public Region2D CssOutline { get; } = cssOutline;

	public CoordinateSystem LcsInWorld { get; } = lcsInWorld;

	public double Length1 { get; } = length1;

	public double Length2 { get; } = length2;
}

/// <summary>A cut by the volume of a plate outline, <see cref="Thickness"/> thick and centred on the plane of <see cref="LcsInWorld"/>.</summary>
public sealed class NegativeVolumePlateCutOperation(Region2D plateOutline, CoordinateSystem lcsInWorld, double thickness) : CutOperation
{
	public Region2D PlateOutline { get; } = plateOutline;

	public CoordinateSystem LcsInWorld { get; } = lcsInWorld;

	public double Thickness { get; } = thickness;
}
