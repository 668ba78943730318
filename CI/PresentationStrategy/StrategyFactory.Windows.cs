/*
 * Builds the draw entity of a presenter: the factory returns one of four strategies, and each
 * one's BuildDrawElement wraps the data in a new DrawEntity and lets the subclass's Build fill it.
 * Build tests which data interfaces the data implements and adds lines and labels for each one it
 * finds, so one data object can add several kinds of geometry. Every line and label goes into the
 * entity's own lists through the shared helpers in DrawStrategyBase. The helpers hold no state
 * besides the label auto-hide flag fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.EyeshotAdapter;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.Common;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.GraphicModel.Strategy.SegmentStrategy;
using CI.Strategy.RegionStrategy;
using Color = System.Windows.Media.Color;

namespace CI.PresentationStrategy
{
	/// <summary>Builds the draw entity of one presenter from the data it exposes.</summary>
	public interface IDrawStrategy
	{
		IDrawEntity BuildDrawElement(IDrawStrategyData data);
	}

	/// <summary>
	/// Gives the strategy that draws a strategy type: a region (outline, openings and, for solids, the far face and
	/// walls), a polyline or dimension, a point item (fastener, arrows, leader line) or one segment. A strategy
	/// draws the parts of the data it recognises by the data interfaces the presenter implements.
	/// </summary>
	public static class StrategyFactory
	{
		/// <summary>
		/// The type is only checked for null, which returns no strategy. A region strategy always
		/// auto-hides its labels, whatever the caller wants.
		/// </summary>
		public static IDrawStrategy GetRegionStrategy(Enum type, bool drawWalls) => type == null ? null : new RegionDrawStrategy(drawWalls);

		public static IDrawStrategy GetPolyLineStrategy(Enum type, bool autoHideLabels) => type == null ? null : new PolylineDrawStrategy(autoHideLabels);

		public static IDrawStrategy GetPointStrategy(Enum type, bool autoHideLabels) => type == null ? null : new PointDrawStrategy(autoHideLabels);

		/// <summary>
		/// The type is not checked, so this returns a strategy even for a null type.
		/// </summary>
		public static IDrawStrategy GetSegmentStrategy(SegmentStrategy type) => new SegmentDrawStrategy();
	}

	/// <summary>The line and label helpers the strategies share.</summary>
	internal abstract class DrawStrategyBase : IDrawStrategy
	{
		protected DrawStrategyBase(bool autoHideLabels) => AutoHideLabels = autoHideLabels;

		protected bool AutoHideLabels { get; }

		/// <summary>
		/// Null data gives no entity. Otherwise the entity keeps the data as its DataElement before
		/// Build adds anything to it.
		/// </summary>
		public IDrawEntity BuildDrawElement(IDrawStrategyData data)
		{
			if (data == null)
				return null;
			var entity = new DrawEntity { DataElement = data };
			Build(entity, data);
			return entity;
		}

		protected abstract void Build(DrawEntity entity, IDrawStrategyData data);

		/// <summary>
		/// EntityData links each line back to the entity whose list holds it.
		/// </summary>
		protected static void AddLine(DrawEntity entity, IPoint3D begin, IPoint3D end, Color color, float weight)
		{
			ILine line = GraphicModelFactory.CreateLine(begin, end);
			line.Color = color;
			line.LineWeight = weight;
			line.EntityData = entity;
			entity.Entities.Add(line);
		}

		/// <summary>
		/// Each segment is drawn as a straight line between its shifted start and end points, so a
		/// curved segment becomes its chord. A null polyline adds nothing.
		/// </summary>
		protected static void AddPolyline(DrawEntity entity, IPolyLine3D polyline, Vector3D shift, Color color, float weight)
		{
			if (polyline == null)
				return;
			foreach (ISegment3D s in polyline.Segments)
				AddLine(entity, GeomOperation.Add(s.StartPoint, shift), GeomOperation.Add(s.EndPoint, shift), color, weight);
		}

		/// <summary>
		/// Empty text or a null point adds no label. The layer is set only when one is given.
		/// </summary>
		protected void AddLabel(DrawEntity entity, IDrawStrategyData data, IPoint3D point, string text, LabelLayer? layer = null)
		{
			if (string.IsNullOrEmpty(text) || point == null)
				return;
			ILabel label = GraphicModelFactory.CreateLabel(point, text, data.FontFamilyName, data.FontSize, data.LabelColor, AutoHideLabels);
			if (layer.HasValue)
				label.Layer = layer.Value;
			entity.Labels.Add(label);
		}

		/// <summary>
		/// Each non-null matrix adds up to three weight-1 lines from its origin. The axes are
		/// normalised, so every line is AxisLength long: with AxisLength 0.5, an AxisX of (2,0,0)
		/// still ends at origin + (0.5,0,0).
		/// </summary>
		protected static void AddLcs(DrawEntity entity, IDrawStrategyData data)
		{
			if (!(data is ILCSDrawStrategyData lcs) || lcs.LCS == null)
				return;
			foreach (IMatrix44 m in lcs.LCS.Where(m => m != null))
			{
				if (lcs.DrawLCSAxisX)
					AddLine(entity, m.Origin, GeomOperation.Add(m.Origin, m.AxisX.Normalize * lcs.AxisLength), lcs.LCSAxisXColor, 1f);
				if (lcs.DrawLCSAxisY)
					AddLine(entity, m.Origin, GeomOperation.Add(m.Origin, m.AxisY.Normalize * lcs.AxisLength), lcs.LCSAxisYColor, 1f);
				if (lcs.DrawLCSAxisZ)
					AddLine(entity, m.Origin, GeomOperation.Add(m.Origin, m.AxisZ.Normalize * lcs.AxisLength), lcs.LCSAxisZColor, 1f);
			}
		}

		/// <summary>
		/// Node labels are added only when the data asks for them. A node with an empty label or a
		/// null point is skipped by AddLabel.
		/// </summary>
		protected void AddNodeLabels(DrawEntity entity, IDrawStrategyData data)
		{
			if (!(data is IInternalNodesDrawStrategyData nodes) || !nodes.DrawNodeLabels)
				return;
			for (int i = 0; i < nodes.NodesCount; i++)
				AddLabel(entity, data, nodes.GetNode(i), nodes.GetNodeLabel(i));
		}
	}

	/// <summary>Draws a region's outline and openings, moved by its offset; a solid also gets its far face and the walls between.</summary>
	internal sealed class RegionDrawStrategy : DrawStrategyBase
	{
		private readonly bool drawWalls;

		public RegionDrawStrategy(bool drawWalls) : base(true) => this.drawWalls = drawWalls;

		protected override void Build(DrawEntity entity, IDrawStrategyData data)
		{
			// Data that is not region data leaves region null. The outline part is then skipped,
			// but custom labels, node labels and axes are still drawn.
			IRegion3D region = (data as IRegionDrawStrategyData)?.Region;
			if (region?.Outline != null)
			{
				// An outline-only type (PolylineNoOffset) is drawn where the region lies, without the offset.
				bool noOffset = data.TypeStrategy is PolylineStrategyTypes t && t == PolylineStrategyTypes.PolylineNoOffset;
				// With OffsetZ = 0.2 every outline and opening point moves up by 0.2. A non-offset
				// type or data without offsets uses a zero shift.
				Vector3D shift = data is IOffsetDrawStrategyData o && !noOffset ? new Vector3D(o.OffsetX, o.OffsetY, o.OffsetZ) : new Vector3D(0, 0, 0);
				var polylines = new List<IPolyLine3D> { region.Outline };
				// Null openings count as none, so the outline alone is drawn.
				polylines.AddRange(region.Openings ?? new List<IPolyLine3D>());
				foreach (IPolyLine3D p in polylines)
					AddPolyline(entity, p, shift, data.Color, 1f);

				// Only the region types draw a solid; a polyline type draws the outline alone.
				if (drawWalls && data.TypeStrategy is RegionStrategyTypes && data is ISolidDrawStrategyData solid && solid.Normal.HasValue && solid.Thickness > 0)
				{
					// The far face is the shifted face moved along the unit normal by the
					// thickness. With shift (0,0,0.2), Normal (0,0,2) and Thickness 0.3, far is
					// (0,0,0.5).
					Vector3D far = shift + solid.Normal.Value.Normalize * solid.Thickness;
					foreach (IPolyLine3D p in polylines)
					{
						AddPolyline(entity, p, far, data.Color, 1f);
						// One wall line joins each segment's start point on the near face to the
						// same point on the far face.
						foreach (ISegment3D s in p.Segments)
							AddLine(entity, GeomOperation.Add(s.StartPoint, shift), GeomOperation.Add(s.StartPoint, far), data.Color, 1f);
					}
				}

				// The layer is given only by data that carries one. Other region labels take the
				// label's own layer.
				LabelLayer? layer = data is ILabelsWithLayerStrategyData l ? l.LabelsLayer : (LabelLayer?)null;
				// The label sits at the shifted start of the first outline segment; an outline
				// with no segments gets no label.
				if (region.Outline.Segments.Count > 0)
					AddLabel(entity, data, GeomOperation.Add(region.Outline.Segments[0].StartPoint, shift), data.Label, layer);
			}

			// Custom labels are placed at their own positions, with no offset.
			if (data is ICustomLabelsStrategyData custom && custom.DrawCustomLabels && custom.CustomLabels != null)
			{
				foreach (var label in custom.CustomLabels)
					AddLabel(entity, data, label.Position, label.Name);
			}

			AddNodeLabels(entity, data);
			AddLcs(entity, data);
		}
	}

	/// <summary>Draws a polyline, the point chains of a linear dimension or the legs of an angular one.</summary>
	internal sealed class PolylineDrawStrategy : DrawStrategyBase
	{
		public PolylineDrawStrategy(bool autoHideLabels) : base(autoHideLabels)
		{
		}

		protected override void Build(DrawEntity entity, IDrawStrategyData data)
		{
			// The data's line thickness is used for every line of this strategy; without it the
			// weight is 1.
			float weight = data is ILineDrawStrategyData line ? line.LineThickness : 1f;
			var none = new Vector3D(0, 0, 0);
			if (data is IPolylineDrawStrategyData polyline && polyline.Polyline != null)
			{
				AddPolyline(entity, polyline.Polyline, none, data.Color, weight);
				if (polyline.Polyline.Segments.Count > 0)
					AddLabel(entity, data, polyline.Polyline.Segments[0].StartPoint, data.Label);
			}

			if (data is IDimensionLineDrawStrategyData dimension && dimension.DimensionGeometry != null)
			{
				// Null chains are skipped. Each chain joins consecutive points, so 3 points give 2
				// lines and a single point gives none.
				foreach (IList<IPoint3D> chain in dimension.DimensionGeometry.Where(c => c != null))
				{
					for (int i = 1; i < chain.Count; i++)
						AddLine(entity, chain[i - 1], chain[i], data.Color, weight);
				}
			}

			if (data is IDimensionAngularDrawStrategyData angular && angular.CenterPoint != null && angular.BeginPoint != null)
			{
				// The second leg is the first leg's vector turned about the normalised plane
				// normal by Angle, so both legs have the same length.
				Vector3D arm = GeomOperation.Subtract(angular.BeginPoint, angular.CenterPoint);
				Vector3D end = GeomOperation.Rotate(arm, angular.DimensionPlaneNormal.Normalize, angular.Angle);
				AddLine(entity, angular.CenterPoint, angular.BeginPoint, data.Color, weight);
				AddLine(entity, angular.CenterPoint, GeomOperation.Add(angular.CenterPoint, end), data.Color, weight);
			}

			AddNodeLabels(entity, data);
			AddLcs(entity, data);
		}
	}

	/// <summary>Draws a point item: a fastener's shank, the force arrows of a load or the text of a leader line.</summary>
	internal sealed class PointDrawStrategy : DrawStrategyBase
	{
		public PointDrawStrategy(bool autoHideLabels) : base(autoHideLabels)
		{
		}

		protected override void Build(DrawEntity entity, IDrawStrategyData data)
		{
			if (data is IBoltAssemblyDrawStrategyData bolt && bolt.InsertionPoint != null && bolt.FastenerLCS != null)
			{
				// The shank runs from the insertion point along the fastener's normalised Z axis
				// for the inner shank length.
				IPoint3D end = GeomOperation.Add(bolt.InsertionPoint, bolt.FastenerLCS.AxisZ.Normalize * bolt.InnerLengthOfShank);
				// The weight is the shank radius × 2000, at least 1. A radius of 0.008 gives 16,
				// and a radius of 0.0002 gives 0.4, which is raised to 1.
				AddLine(entity, bolt.InsertionPoint, end, data.Color, (float)Math.Max(1.0, bolt.ShankRadius * 2000.0));
			}

			// The fastener label is added even when the shank above was not drawn. A null
			// insertion point adds no label.
			if (data is IFastenerDrawStrategyData fastener)
				AddLabel(entity, data, fastener.InsertionPoint, data.Label);

			if (data is IPointArrowsXYZDrawStrategyData arrows && arrows.MatrixLCS != null)
			{
				// Data without size factors uses a factor of 1 on each axis.
				var factors = data as IPointArrowsXYZSizeFactorsDrawStrategyData;
				// The arrow length is value × scale × factor. The axis is normalised, so the sign
				// of the value keeps the direction: ValueX = -2 with ScaleXYZ = 0.1 gives a
				// 0.2-long line against AxisX.
				AddArrow(entity, data, arrows.MatrixLCS.Origin, arrows.MatrixLCS.AxisX, arrows.ValueX * arrows.ScaleXYZ * (factors?.SizeFactorX ?? 1.0));
				AddArrow(entity, data, arrows.MatrixLCS.Origin, arrows.MatrixLCS.AxisY, arrows.ValueY * arrows.ScaleXYZ * (factors?.SizeFactorY ?? 1.0));
				AddArrow(entity, data, arrows.MatrixLCS.Origin, arrows.MatrixLCS.AxisZ, arrows.ValueZ * arrows.ScaleXYZ * (factors?.SizeFactorZ ?? 1.0));
				AddLabel(entity, data, arrows.MatrixLCS.Origin, data.Label);
			}

			if (data is ILeaderLineDrawStrategyData leader && leader.Origin != null)
			{
				// The leader label bypasses AddLabel, so it is added even when its text is empty,
				// and it gets no layer.
				ILabel label = GraphicModelFactory.CreateLabel(leader.Origin, data.Label, data.FontFamilyName, data.FontSize, data.LabelColor, AutoHideLabels);
				entity.Labels.Add(label);
			}
		}

		private static void AddArrow(DrawEntity entity, IDrawStrategyData data, IPoint3D origin, Vector3D axis, double length)
		{
			// A near-zero component draws no arrow, so a load with only ValueZ set adds one line.
			if (Math.Abs(length) < 1e-12)
				return;
			AddLine(entity, origin, GeomOperation.Add(origin, axis.Normalize * length), data.Color, 1f);
		}
	}

	/// <summary>Draws one segment as a line of the segment's thickness.</summary>
	internal sealed class SegmentDrawStrategy : DrawStrategyBase
	{
		public SegmentDrawStrategy() : base(true)
		{
		}

		protected override void Build(DrawEntity entity, IDrawStrategyData data)
		{
			// The segment's own thickness is the line weight, with no minimum applied.
			if (data is ISegmentDrawStrategyData segment && segment.Segment != null)
				AddLine(entity, segment.Segment.StartPoint, segment.Segment.EndPoint, data.Color, segment.LineThickness);
		}
	}
}
