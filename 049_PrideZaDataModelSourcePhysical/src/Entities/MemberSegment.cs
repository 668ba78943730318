using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.CrossSections;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A segment of a member: its reference curve, its coordinate system and the cross-sections at
/// its ends, placed on the curve by the insertion point and eccentricities.
/// </summary>
public record MemberSegment : Entity
{
	/// <summary>
	/// Gets the cross-section at the start of the segment.
	/// </summary>
	[Reference]
	public CrossSection? StartCrossSection
	{
		get => GetRefNullable<CrossSection>();
		init => SetRef(value);
	}

	/// <summary>
	/// Gets the cross-section at the end of the segment; it is the start one for a prismatic segment.
	/// </summary>
	[Reference]
	public CrossSection? EndCrossSection
	{
		get => GetRefNullable<CrossSection>();
		init => SetRef(value);
	}

	/// <summary>
	/// Gets the local coordinate system of the segment.
	/// </summary>
	public LocalCoordinateSystem Lcs { get; init; }

	/// <summary>
	/// Gets the point of the cross-section that lies on the reference curve.
	/// </summary>
	public InsertionPoints InsertionPoint { get; init; }

	/// <summary>
	/// Gets the eccentricity at the start of the segment.
	/// </summary>
	public Vector3D EccentricityBegin { get; init; }

	/// <summary>
	/// Gets the eccentricity at the end of the segment.
	/// </summary>
	public Vector3D EccentricityEnd { get; init; }

	/// <summary>
	/// Gets the axes the eccentricities are given in.
	/// </summary>
	public EccentricityReference EccentricityReference { get; init; }

	/// <summary>
	/// Gets the reference curve of the segment.
	/// </summary>
	public Segment3D Segment { get; init; }
}
