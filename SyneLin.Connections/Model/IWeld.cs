using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	/// <summary>A weld between parts of the connection.</summary>
	public interface IWeld : IConnectionPart
	{
		/// <summary>Throat thickness a.</summary>
		double Size { get; }

		WeldTypeCode WeldType { get; }

		/// <summary>Side(s) of the edge the weld lies on.</summary>
		WeldLinePlacemet Placement { get; }

		/// <summary>The welding material.</summary>
		IMaterial Material { get; }

		/// <summary>The parts the weld joins (two or more).</summary>
		IWeldable[] ConnectedParts { get; }

		/// <summary>The weld lines on the joined parts.</summary>
		IWeldGeometry Geometry { get; }

		/// <summary>The weld lines adapted to the cut geometry of the joined parts.</summary>
		IWeldGeometry AdaptedGeometry { get; }

		/// <summary>The analysis models the weld with multi-point constraints (no weld elements).</summary>
		bool UseMPC { get; }

		/// <summary>The weld as the checks read it.</summary>
		IOpenWeld ToOpenWeld();
	}

	/// <summary>An intermittent weld: weld segments of a length with gaps between them.</summary>
	public interface IIntermittentWeld : IWeld
	{
		/// <summary>Length of one weld segment.</summary>
		double SegmentLength { get; }

		/// <summary>Length of the gap between two segments.</summary>
		double GapLength { get; }
	}

	/// <summary>The lines of a weld on the two joined faces.</summary>
	public interface IWeldGeometry
	{
		/// <summary>The weld line on the first joined face (the root line of a fillet leg).</summary>
		IPolyLine3D Line1 { get; }

		/// <summary>The weld line on the second joined face.</summary>
		IPolyLine3D Line2 { get; }

		/// <summary>The plate edge the weld runs along, or null.</summary>
		ISegment3D RelatedPltEdge { get; }
	}
}
