using System;
using System.Collections.Generic;
using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;
using CI.PresentationStrategy;
using Color = System.Windows.Media.Color;

namespace CI.PresentationStrategy
{
	/// <summary>What every draw strategy reads from a presenter: its strategy type, colour and label.</summary>
	public interface IDrawStrategyData
	{
		Color Color { get; }
		Enum TypeStrategy { get; }
		string Label { get; }
		string FontFamilyName { get; }
		float FontSize { get; }
		Color LabelColor { get; }
	}

	/// <summary>The local coordinate systems drawn as axes.</summary>
	public interface ILCSDrawStrategyData : IDrawStrategyData
	{
		IList<IMatrix44> LCS { get; }
		double AxisLength { get; }
		bool DrawLCSAxisX { get; }
		bool DrawLCSAxisY { get; }
		bool DrawLCSAxisZ { get; }
		Color LCSAxisXColor { get; }
		Color LCSAxisYColor { get; }
		Color LCSAxisZColor { get; }
	}

	/// <summary>The nodes of an item, labelled when asked.</summary>
	public interface IInternalNodesDrawStrategyData : IDrawStrategyData
	{
		bool DrawNodeLabels { get; }
		int NodesCount { get; }
		string GetNodeLabel(int index);
		IPoint3D GetNode(int index);
	}

	/// <summary>Where a label or a solid stands against its region.</summary>
	public enum Alignment
	{
		Center,
		Inside,
		Middle,
		MiddleCenter,
		top,
	}
}

namespace CI.Strategy.RegionStrategy
{
	/// <summary>A region (outline with openings) a region strategy draws.</summary>
	public interface IRegionDrawStrategyData : IDrawStrategyData
	{
		IRegion3D Region { get; }
	}
}

namespace CI.GraphicModel.Strategy
{
	/// <summary>A region drawn as a solid of a thickness along its normal.</summary>
	public interface ISolidDrawStrategyData : IDrawStrategyData
	{
		double Thickness { get; }
		Vector3D? Normal { get; }
	}

	/// <summary>A region drawn moved by an offset.</summary>
	public interface IOffsetDrawStrategyData : IDrawStrategyData
	{
		double OffsetX { get; }
		double OffsetY { get; }
		double OffsetZ { get; }
	}
}

namespace CI.GraphicModel.Strategy.RegionStrategy
{
	public enum RegionStrategyTypes
	{
		Solid,
		Complete,
		BeamModel,
		BeamSolid,
		CompleteWithOffsetOutlineOpaque,
	}

	/// <summary>A region drawn with all its parts (solid, outline, labels).</summary>
	public interface ICompleteDrawStrategyData : IDrawStrategyData
	{
	}

	/// <summary>A text placed at a point of a region.</summary>
	public class ElementLabel
	{
		public string Name { get; set; }
		public IPoint3D Position { get; set; }
	}
}

namespace CI.GraphicModel.Strategy.Common
{
	using CI.GraphicModel.Strategy.RegionStrategy;

	/// <summary>Labels of its own that an item adds to the drawing.</summary>
	public interface ICustomLabelsStrategyData : IDrawStrategyData
	{
		bool DrawCustomLabels { get; }
		IList<ElementLabel> CustomLabels { get; }
	}

	/// <summary>The label layer an item's labels go to.</summary>
	public interface ILabelsWithLayerStrategyData : IDrawStrategyData
	{
		LabelLayer LabelsLayer { get; }
	}

	/// <summary>A leader line that carries a weld symbol.</summary>
	public interface ILaderLineForWeldStrategyData : IDrawStrategyData
	{
		int Weldtype { get; }
	}

	/// <summary>An entity that the clipping box does not cut.</summary>
	public interface IUnclippableEntityStrategyData : IDrawStrategyData
	{
		bool IsUnclippable { get; }
	}
}

namespace CI.GraphicModel.Strategy.SegmentStrategy
{
	public enum SegmentStrategy
	{
		EdgeStrategy,
		SolidSegmentStrategy,
	}

	/// <summary>One segment drawn as a line.</summary>
	public interface ISegmentDrawStrategyData : IDrawStrategyData
	{
		ISegment3D Segment { get; }
		float LineThickness { get; }
	}
}

namespace CI.GraphicModel.Strategy.PolylineStrategy
{
	public enum PolylineStrategyTypes
	{
		Standard,
		Line,
		SolidLine,
		Centerline,
		PolylineNoOffset,
		Arrow,
		Arrows,
		LoadLine,
		Text,
		DimensionLine,
		DimensionAngular,
		DiagramStrategy,
		CssOutlineClean,
		CssCompleteClean,
	}

	/// <summary>A polyline a polyline strategy draws.</summary>
	public interface IPolylineDrawStrategyData : IDrawStrategyData
	{
		IPolyLine3D Polyline { get; }
	}

	public interface ILineDrawStrategyData : IDrawStrategyData
	{
		float LineThickness { get; }
	}

	public interface IWallDrawStrategyData : IDrawStrategyData
	{
	}

	public interface ILineArrowsDrawStrategyData : IDrawStrategyData
	{
	}

	public interface IDiagramDrawStrategyData : IDrawStrategyData
	{
	}

	public interface ICssOutlineDrawStrategyData : IDrawStrategyData
	{
	}

	public interface ICssCompleteDrawStrategyData : IDrawStrategyData
	{
	}

	public interface IRectangleDrawStrategyData : IDrawStrategyData
	{
	}

	public interface ICircleDrawStrategyData : IDrawStrategyData
	{
	}

	/// <summary>A dimension: its text and arrows.</summary>
	public interface IDimensionDrawStrategyData : IDrawStrategyData
	{
		double TextHeight { get; }
		double ArrowSize { get; }
	}

	/// <summary>A linear dimension: the point chains it measures.</summary>
	public interface IDimensionLineDrawStrategyData : IDimensionDrawStrategyData
	{
		IList<IList<IPoint3D>> DimensionGeometry { get; }
	}

	/// <summary>An angular dimension: the angle from the begin point around the centre.</summary>
	public interface IDimensionAngularDrawStrategyData : IDimensionDrawStrategyData
	{
		IPoint3D CenterPoint { get; }
		IPoint3D BeginPoint { get; }
		double Angle { get; }
		Vector3D DimensionPlaneNormal { get; }
	}
}

namespace CI.GraphicModel.Strategy.PointStrategy
{
	public enum PointStrategyTypes
	{
		Bolt,
		Pin,
		DetailedAnchorStrategy,
		ShearAnchorStrategy,
		PointArrowsXYZ,
		PointArrowsXYZWithoutBalls,
		ArrowConstant3DWithRotation,
	}

	public enum WasherShape
	{
		Round,
		Circle,
		Square,
	}

	/// <summary>The blocks a bolt assembly is drawn with.</summary>
	public enum BlockReferenceIdent
	{
		Bolt,
		Shank,
		SquareWasher,
		Washer,
		HookBolt,
		SimplifiedBolt,
		SimplifiedEnd,
		SimplifiedHook,
	}

	/// <summary>A fastener placed at a point with its own coordinate system.</summary>
	public interface IFastenerDrawStrategyData : IDrawStrategyData
	{
		IPoint3D InsertionPoint { get; }
		IMatrix44 FastenerLCS { get; }
	}

	/// <summary>A bolt assembly: its shank along the fastener's local z axis.</summary>
	public interface IBoltAssemblyDrawStrategyData : IFastenerDrawStrategyData
	{
		double ShankRadius { get; }
		double InnerLengthOfShank { get; }
	}

	public interface IAnchorAssemblyDrawStrategyData : IBoltAssemblyDrawStrategyData
	{
	}

	public interface IPinDrawStrategyData : IFastenerDrawStrategyData
	{
		bool DrawPinCap { get; }
	}

	/// <summary>Force and moment arrows along the axes of a local coordinate system.</summary>
	public interface IPointArrowsXYZDrawStrategyData : IDrawStrategyData
	{
		IMatrix44 MatrixLCS { get; }
		double ScaleXYZ { get; }
		double ValueX { get; }
		double ValueY { get; }
		double ValueZ { get; }
	}

	public interface IPointArrowsXYZSizeFactorsDrawStrategyData : IPointArrowsXYZDrawStrategyData
	{
		double SizeFactorX { get; }
		double SizeFactorY { get; }
		double SizeFactorZ { get; }
	}

	/// <summary>A leader line from a point to a text placed at an offset on screen.</summary>
	public interface ILeaderLineDrawStrategyData : IDrawStrategyData
	{
		IPoint3D Origin { get; }
		double OffsetX { get; }
		double OffsetY { get; }
		int Quadrant { get; }
	}
}
