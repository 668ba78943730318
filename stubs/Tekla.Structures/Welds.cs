// Stand-in for the welds and bolt groups of Tekla.Structures.Model and for
// Tekla.Structures.Model.Welding of the Tekla Open API: a weld between two parts along its path, its
// types, sizes and intermittence above and below the reference line, its coordinate system, its
// geometries (the path in the weld's own coordinates) and its solid (a fillet prism along the path
// when the model gives the legs); a bolt group's positions on its grid and the parts it fastens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.Welding;
using Tekla.Structures.StandIn;

namespace Tekla.Structures.Model
{
	public abstract class BaseWeld : ModelObject
	{
		public enum WeldTypeEnum
		{
			WELD_TYPE_NONE = 0,
			WELD_TYPE_EDGE_FLANGE = 1,
			WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT = 2,
			WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT = 3,
			WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT = 4,
			WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE = 5,
			WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE = 6,
			WELD_TYPE_U_GROOVE_SINGLE_U_BUTT = 7,
			WELD_TYPE_J_GROOVE_J_BUTT = 8,
			WELD_TYPE_BEVEL_BACKING = 9,
			WELD_TYPE_FILLET = 10,
			WELD_TYPE_PLUG = 11,
			WELD_TYPE_SPOT = 12,
			WELD_TYPE_SEAM = 13,
			WELD_TYPE_SLOT = 14,
			WELD_TYPE_FLARE_BEVEL_GROOVE = 15,
			WELD_TYPE_FLARE_V_GROOVE = 16,
			WELD_TYPE_CORNER_FLANGE = 17,
			WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET = 18,
			WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET = 19,
			WELD_TYPE_MELT_THROUGH = 20,
			STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT = 21,
			STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT = 22,
			WELD_TYPE_EDGE = 23,
			WELD_TYPE_ISO_SURFACING = 24,
			WELD_TYPE_FOLD = 25,
			WELD_TYPE_INCLINED = 26,
		}

		public enum WeldIntermittentTypeEnum
		{
			CONTINUOUS,
			CHAIN_INTERMITTENT,
			STAGGERED_INTERMITTENT,
		}

		public ModelObject MainObject { get; set; }

		public ModelObject SecondaryObject { get; set; }

		public WeldTypeEnum TypeAbove { get; set; }

		public WeldTypeEnum TypeBelow { get; set; }

		public double SizeAbove { get; set; }

		public double SizeBelow { get; set; }

		public double EffectiveThroatAbove { get; set; }

		public double EffectiveThroatBelow { get; set; }

		public bool AroundWeld { get; set; }

		public WeldIntermittentTypeEnum IntermittentType { get; set; }

		public double LengthAbove { get; set; }

		public double LengthBelow { get; set; }

		public double PitchAbove { get; set; }

		public double PitchBelow { get; set; }

		internal List<Point> Path { get; } = new List<Point>();

		internal List<Vector> Legs { get; } = new List<Vector>();

		internal WeldSeamPositionEnum Position { get; set; } = WeldSeamPositionEnum.Lines;

		/// <summary>
		/// A straight weld: at the middle of its path, X the whole run. Any other: at the path's first
		/// point, X along its first run. Y is square to X, towards the first leg.
		/// </summary>
		public override CoordinateSystem GetCoordinateSystem()
		{
			bool straight = Path.Count == 2;
			var origin = straight ? Frames.Middle(Path[0], Path[1]) : Path[0];
			var axisX = Frames.Between(Path[0], Path[1]);
			var toward = Legs.Count > 0 ? Legs[0] : Frames.AnySquare(axisX);
			return new CoordinateSystem(origin, axisX, Frames.Square(toward, axisX));
		}

		/// <summary>The path in the weld's coordinates, as one polygon.</summary>
		public ArrayList GetWeldGeometries()
		{
			var cs = GetCoordinateSystem();
			var polygon = new Polygon();
			foreach (var point in Path)
			{
				polygon.Points.Add(Frames.ToLocal(cs, point));
			}

			return new ArrayList { new WeldGeometry { Position = Position, Polygons = new ArrayList { polygon } } };
		}

		/// <summary>A triangle of the two legs, as long as the larger size, swept along the path; no faces without legs.</summary>
		public Solid GetSolid() => new Solid(Legs.Count < 2
			? Enumerable.Empty<Tekla.Structures.Solid.Face>()
			: Solids.Fillet(Path, Legs[0], Legs[1], Math.Max(SizeAbove, SizeBelow)));
	}

	public class Weld : BaseWeld
	{
	}

	public class PolygonWeld : BaseWeld
	{
	}

	public abstract class BoltGroup : ModelObject
	{
		public Part PartToBoltTo { get; set; }

		public Part PartToBeBolted { get; set; }

		public ArrayList OtherPartsToBolt { get; set; } = new ArrayList();

		public Point FirstPosition { get; set; } = new Point();

		public Point SecondPosition { get; set; } = new Point();

		/// <summary>The bolt length, in millimetres.</summary>
		public double Length { get; set; }

		internal Vector Up { get; set; } = new Vector(0, 0, 1);

		/// <summary>The bolts' positions in the model.</summary>
		public ArrayList BoltPositions => new ArrayList(Positions().ToList());

		/// <summary>At the first position, X towards the second, Y square to it towards the group's up.</summary>
		public override CoordinateSystem GetCoordinateSystem()
		{
			var axisX = Frames.Between(FirstPosition, SecondPosition).GetNormal();
			return new CoordinateSystem(new Point(FirstPosition), axisX, Frames.Square(Up, axisX).GetNormal());
		}

		internal abstract IEnumerable<Point> Positions();
	}

	/// <summary>Bolts at each X and Y offset from the first position, in the group's coordinate system.</summary>
	public class BoltXYList : BoltGroup
	{
		internal List<double> X { get; } = new List<double>();

		internal List<double> Y { get; } = new List<double>();

		internal override IEnumerable<Point> Positions()
		{
			var cs = GetCoordinateSystem();
			foreach (double x in X)
			{
				foreach (double y in Y)
				{
					yield return Frames.Add(cs.Origin, cs.AxisX * x + cs.AxisY * y);
				}
			}
		}
	}
}

namespace Tekla.Structures.Model.Welding
{
	public enum WeldSeamPositionEnum
	{
		Lines,
		Areas,
	}

	/// <summary>One piece of a weld's geometry: its position and its polygons in the weld's coordinates.</summary>
	public class WeldGeometry
	{
		public WeldSeamPositionEnum Position { get; set; }

		public ArrayList Polygons { get; set; } = new ArrayList();
	}
}
