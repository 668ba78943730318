using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A cut of an object by a member.
/// </summary>
public record CutByMember : CutBase
{
	/// <summary>
	/// Gets the weld of the web made along the cut, if any.
	/// </summary>
	[Aggregate]
	public Weld? Weld
	{
		get => GetRefNullable<Weld>();
		init => SetRef(value);
	}

	/// <summary>
	/// Gets the weld of the flanges made along the cut, if any.
	/// </summary>
	[Aggregate]
	public Weld? FlangeWeld
	{
		get => GetRefNullable<Weld>();
		init => SetRef(value);
	}

	public CutMethod Method { get; init; }

	public CutOrientation Orientation { get; init; }

	/// <summary>
	/// Gets which plane of the cutting member the cut is made on.
	/// </summary>
	public DistanceComparison PlaneOnCuttingObject { get; init; }

	public CutPart CutPart { get; init; }

	/// <summary>
	/// Gets the member that cuts.
	/// </summary>
	[Reference]
	public Member CuttingObject
	{
		get => GetRef<Member>();
		init => SetRef(value);
	}
}

/// <summary>
/// A cut of an object by a plate.
/// </summary>
public record CutByPlate : CutBase
{
	[Aggregate]
	public Weld? Weld
	{
		get => GetRefNullable<Weld>();
		init => SetRef(value);
	}

	[Aggregate]
	public Weld? FlangeWeld
	{
		get => GetRefNullable<Weld>();
		init => SetRef(value);
	}

	public CutMethod Method { get; init; }

	public CutOrientation Orientation { get; init; }

	/// <summary>
	/// Gets the plate that cuts.
	/// </summary>
	[Reference]
	public Plate CuttingObject
	{
		get => GetRef<Plate>();
		init => SetRef(value);
	}
}

/// <summary>
/// A cut of an object by a plane.
/// </summary>
public record CutByWorkPlane : CutBase
{
	/// <summary>
	/// Gets the plane that cuts.
	/// </summary>
	[Aggregate]
	public WorkPlane CuttingObject
	{
		get => GetRef<WorkPlane>();
		init => SetRef(value);
	}
}
