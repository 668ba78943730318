/*
 * Describes cuts as plain data: a plane cut given by a point, a normal vector and an offset, and a
 * cut of one referenced part by another, whose options are picked from the four enums below and
 * which can carry web and flange welds.
 */
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>A cut of a beam by a plane through <see cref="PlanePoint"/> with <see cref="NormalVector"/>.</summary>
	public class CutData : OpenElementId
	{
		public string OriginalModelId { get; set; }
		public Point3D PlanePoint { get; set; }
		public Vector3D NormalVector { get; set; }
		public double Offset { get; set; }
	}

	/// <summary>A cut of one part (<see cref="ModifiedObject"/>) by another (<see cref="CuttingObject"/>).</summary>
	public class CutBeamByBeamData : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public ReferenceElement ModifiedObject { get; set; }
		public ReferenceElement CuttingObject { get; set; }
		public double Offset { get; set; }
		public CutOrientation Orientation { get; set; }
		public CutMethod Method { get; set; }
		public CutPart CutPart { get; set; }
		public DistanceComparison PlaneOnCuttingObject { get; set; }
		public bool ExtendBeforeCut { get; set; }
		public bool IsWeld { get; set; }
		/// <summary>
		/// WebWeld and FlangeWeld have no initializer, so they stay null unless set; nothing in
		/// this class ties them to IsWeld.
		/// </summary>
		public WeldDefinition WebWeld { get; set; }
		public WeldDefinition FlangeWeld { get; set; }
	}

	public enum CutOrientation
	{
		None,
		Standard,
		Rotated,
		Vertical,
		Part1,
	}

	public enum CutMethod
	{
		Plane,
		Element,
		Beams,
	}

	public enum CutPart
	{
		None,
		Start,
		End,
	}

	public enum DistanceComparison
	{
		None,
		Low,
		High,
	}
}
