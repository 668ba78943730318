using System.Collections.Generic;
using CI.Geometry3D;
using PrideZa.ConnectionCheck.ConcreteBlocks.ConcreteCone;

namespace PrideZa.ConnectionCheck.Common
{
	/// <summary>
	/// The concrete failure geometry of one anchor in one load case, as the cone breakout areas
	/// calculator (part 013) finds it in the plane of the concrete block: the tension cone of the
	/// anchor's group (embedment, edge distances, spacings, projected area, tension and its
	/// eccentricity), the blow-out groups along the edges, and the shear breakout towards each edge
	/// of the block. Lengths in metres, areas in m², forces in newtons. The shear values are keyed
	/// by the block's edge segments and, where they change with the loading, by load case id.
	/// </summary>
	public class AnchorGeometryData
	{
		public AnchorGeometryData()
		{
			ListOfAncAnchorIDs = new List<int>();
			BlowOutAnchorsData = new Dictionary<ISegment3D, BlowOutAnchorGroupData>();
			CriticalSegmentsLoadCaseIntegralForces = new Dictionary<int, IDictionary<ISegment3D, double>>();
			IsLoadCaseGridTooDistantFromSegment = new Dictionary<int, ICollection<ISegment3D>>();
			AvcAreas = new Dictionary<int, IDictionary<ISegment3D, IDictionary<int, ShearBreakoutAreaSegmentAnchorGroup>>>();
			ListOfAvcAnchorIDs = new Dictionary<ISegment3D, IDictionary<int, IList<int>>>();
			CaNorm = new Dictionary<ISegment3D, double>();
			CaReductionsPerLoadCase = new Dictionary<ISegment3D, IDictionary<int, double>>();
			CaPerp = new Dictionary<ISegment3D, double>();
			CaPerpMax = new Dictionary<ISegment3D, double>();
			GridLoadCaseIntegralForceEccentricities = new Dictionary<ISegment3D, IDictionary<int, double>>();
			Spacings = new Dictionary<ISegment3D, double>();
			IsCa1Reduced = new Dictionary<ISegment3D, bool>();
		}

		/// <summary>The anchors whose tension cones overlap with this anchor's (the anchor included).</summary>
		public IList<int> ListOfAncAnchorIDs { get; set; }

		/// <summary>The effective embedment depth of the group, reduced near three or more edges.</summary>
		public double Heff { get; set; }

		/// <summary>How much <see cref="Heff"/> was reduced (0 when it was not).</summary>
		public double HeffReduction { get; set; }

		/// <summary>The embedment depth before any reduction.</summary>
		public double DefaultHeff { get; set; }

		/// <summary>The smallest distance from the group's anchors to an edge of the block.</summary>
		public double CaMin { get; set; }

		/// <summary>
		/// The distance from the group's anchors to the nearest edge across the edge of
		/// <see cref="CaMin"/> (ca2 of the blow-out check); the largest edge distance when the block
		/// has no such edge.
		/// </summary>
		public double CaMax { get; set; }

		/// <summary>The smallest edge distance of all anchors of the grid (the pry-out group).</summary>
		public double DefaultCaMin { get; set; }

		/// <summary>The largest spacing of the group's anchors along the block's X axis.</summary>
		public double SxAnc { get; set; }

		/// <summary>The largest spacing of the group's anchors along the block's Y axis.</summary>
		public double SyAnc { get; set; }

		/// <summary>The distance from this anchor to the nearest other anchor of its group (infinite alone).</summary>
		public double MinimumAnchorSpacing { get; set; }

		/// <summary>The tension the group carries (the sum of its anchors' tension forces).</summary>
		public double Ft { get; set; }

		/// <summary>Where the group's tension acts (its anchors weighted by their tension), in global coordinates.</summary>
		public IPoint3D TensileCenter { get; set; }

		/// <summary>Eccentricity of the group's tension from the centroid of its anchors along the block's X axis.</summary>
		public double eNx { get; set; }

		/// <summary>Eccentricity of the group's tension from the centroid of its anchors along the block's Y axis.</summary>
		public double eNy { get; set; }

		/// <summary>The projected area of the group's tension cone, limited by the block's edges (with <see cref="Heff"/>).</summary>
		public double Anc { get; set; }

		/// <summary>The projected cone area of all anchors of the grid with <see cref="DefaultHeff"/> (pry-out).</summary>
		public double DefaultAnc { get; set; }

		/// <summary>The blow-out groups of anchors close to an edge, by edge segment.</summary>
		public IDictionary<ISegment3D, BlowOutAnchorGroupData> BlowOutAnchorsData { get; set; }

		/// <summary>By load case id: the shear of the grid towards each edge segment it loads.</summary>
		public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseIntegralForces { get; set; }

		/// <summary>By load case id: the loaded edge segments the grid does not face, so no breakout towards them can form.</summary>
		public IDictionary<int, ICollection<ISegment3D>> IsLoadCaseGridTooDistantFromSegment { get; set; }

		/// <summary>By load case id, edge segment and anchor id: the shear breakout group of the anchor and its area Avc.</summary>
		public IDictionary<int, IDictionary<ISegment3D, IDictionary<int, ShearBreakoutAreaSegmentAnchorGroup>>> AvcAreas { get; set; }

		/// <summary>By edge segment and anchor id: the anchors of the anchor's shear breakout group.</summary>
		public IDictionary<ISegment3D, IDictionary<int, IList<int>>> ListOfAvcAnchorIDs { get; set; }

		/// <summary>By edge segment: the distance ca1 of the grid's front anchors to the edge.</summary>
		public IDictionary<ISegment3D, double> CaNorm { get; set; }

		/// <summary>By edge segment and load case id: how much ca1 is cut back (narrow members).</summary>
		public IDictionary<ISegment3D, IDictionary<int, double>> CaReductionsPerLoadCase { get; set; }

		/// <summary>By edge segment: the smaller lateral distance ca2 from the grid's outer anchors to the edge's ends.</summary>
		public IDictionary<ISegment3D, double> CaPerp { get; set; }

		/// <summary>By edge segment: the larger lateral distance ca2 from the grid's outer anchors to the edge's ends.</summary>
		public IDictionary<ISegment3D, double> CaPerpMax { get; set; }

		/// <summary>By edge segment and load case id: the eccentricity of the grid's shear along the edge.</summary>
		public IDictionary<ISegment3D, IDictionary<int, double>> GridLoadCaseIntegralForceEccentricities { get; set; }

		/// <summary>By edge segment: the spacing of the grid's outer anchors along the edge.</summary>
		public IDictionary<ISegment3D, double> Spacings { get; set; }

		/// <summary>By edge segment: whether ca1 was reduced for a narrow member.</summary>
		public IDictionary<ISegment3D, bool> IsCa1Reduced { get; set; }
	}

	/// <summary>
	/// The anchors close to one edge whose heads may blow the side face out (EN 1992-4, 7.2.1.8;
	/// ACI 318, 17.6.4), with the values of the blow-out check.
	/// </summary>
	public class BlowOutAnchorGroupData
	{
		public IList<int> ListOfBlowOutAnchorIDs { get; set; }

		/// <summary>The number of anchors in the row along the edge.</summary>
		public int BlowOutCriticalAnchorsCount { get; set; }

		/// <summary>The spacing of the outer anchors of the row along the edge.</summary>
		public double BlowOutSpacing { get; set; }

		/// <summary>The distance of the row to the edge, c1.</summary>
		public double BlowOutC1 { get; set; }

		/// <summary>The smaller distance of the row's outer anchors to the edge's ends, c2.</summary>
		public double BlowOutC2 { get; set; }

		/// <summary>The eccentricity of the row's tension along the edge.</summary>
		public double BlowOutEccN { get; set; }

		/// <summary>The area of the idealised failure on the side face, Ac,Nb.</summary>
		public double BlowOutArea { get; set; }

		/// <summary>The tension the row carries.</summary>
		public double BlowOutForce { get; set; }
	}
}
