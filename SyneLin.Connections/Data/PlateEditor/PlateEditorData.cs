using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using CI.Geometry2D;

namespace SyneLin.Connections.Data.PlateEditor
{
	/// <summary>The kind of part a plate editor record belongs to.</summary>
	public enum PartType
	{
		Plate,
		BEAM,
		STIFFENER,
		GussetPlate,
		TimberGussetPlate,
	}

	/// <summary>
	/// The edits of one plate's outline that a command stores: offsets of edges, rounded, bevelled or coped
	/// corners, chamfers, holes, arcs and notches, in the order they apply.
	/// </summary>
	[KnownType(typeof(OffsetOpPe))]
	[KnownType(typeof(NodeModifOpPe))]
	[KnownType(typeof(ChamferOpPe))]
	[KnownType(typeof(HoleOpPe))]
	[KnownType(typeof(ArcOpPe))]
	[KnownType(typeof(NotchOpPe))]
	public class PlateEditorData
	{
		public int CountEdge { get; set; }

		public bool IsWeldEdge { get; set; }

		public PartType PartType { get; set; }

		public List<object> Operations { get; set; } = new List<object>();
	}

	/// <summary>Moves the given edges (indices) by <see cref="Value"/>.</summary>
	public class OffsetOpPe
	{
		public double Value { get; set; }

		public List<int> Edges { get; set; }
	}

	/// <summary>Changes the given corners (indices): rounds them (or the opposite way), notches or bevels them, or copes them.</summary>
	public class NodeModifOpPe
	{
		public enum TypeOp
		{
			Rounding,
			RoundingOpposite,
			Notching,
			Bevel,
			Cope,
		}

		public TypeOp Type { get; set; }

		public double Value { get; set; }

		public List<int> Nodes { get; set; }
	}

	/// <summary>Cuts one corner (<see cref="Node"/>) with legs A and B.</summary>
	public class ChamferOpPe
	{
		public double A { get; set; }

		public double B { get; set; }

		public int Node { get; set; }
	}

	/// <summary>
	/// A hole of a given shape. <see cref="Points"/> holds the centre first, then the shape's sizes (as the
	/// converters write them per shape); a polygon or polyline hole holds its outline in <see cref="CustomGeometry"/>.
	/// </summary>
	public class HoleOpPe
	{
		public enum Type
		{
			Round,
			Rectangle,
			Slot,
			Polygon,
			PolyLine,
			CoachScrew,
			Oval,
		}

		public Type TypeShape { get; set; }

		public List<Point> Points { get; set; }

		[IgnoreDataMember]
		public Region2D CustomGeometry { get; set; }
	}

	/// <summary>Bends an edge into an arc of the given elevation, to the other side when <see cref="Opposite"/>.</summary>
	public class ArcOpPe
	{
		public double Value { get; set; }

		public int Edge { get; set; }

		public bool Opposite { get; set; }
	}

	/// <summary>A rectangular notch A by B at one corner, rounded or not.</summary>
	public class NotchOpPe
	{
		public double A { get; set; }

		public double B { get; set; }

		public bool Rounding { get; set; }

		public int Node { get; set; }
	}
}
