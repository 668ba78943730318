using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.StructModel.GeometryToolsWrappers;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using CI.Presenter.Segment;
using CI.PresentationStrategy;
using CI.Geometry;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.StructModel.Structure.DStructure;
using CI.StructModel.Structure.CrossSection;
using static CI.Extension;
using Geom3D = CI.Geometry3D;
using MediaColors = System.Windows.Media.Colors;

namespace SyneLin.ConnectionPresenter
{
    using StStructure;

    public partial class DiagramOnLinePresenter : IPresenter,
				IPolylineDrawStrategyData, IWallDrawStrategyData, 
				ILineArrowsDrawStrategyData,
				IDiagramDrawStrategyData, ILineDrawStrategyData,
				IInternalNodesDrawStrategyData, ICssOutlineDrawStrategyData,
				IRectangleDrawStrategyData, ICircleDrawStrategyData, ICssCompleteDrawStrategyData
    {
		private Diagram3DDataVM myDiagram;

		// diagram color
		private Color setupColorCheckOK = MediaColors.Blue;
		private Color setupColorCheckNotOK = Color.FromArgb(255, 255, 0, 0);

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="diagram">Diagram.</param>
		public DiagramOnLinePresenter(Diagram3DDataVM diagram)
        {
			myDiagram = diagram;
        }
		#region IPresenter

		/// <summary>
		/// Color.
		/// </summary>
		public Color Color 
		{
			get 
			{
				// The fallback is a mostly transparent green. FillColor falls back to Color, so it
				// shares that default.
				return myDiagram.LineColor ?? Color.FromArgb(40, 0, 255, 0);
			}
		}

		/// <summary>
		/// Fill color.
		/// </summary>
		public Color FillColor 
		{ 
			get
			{
				return myDiagram.FillColor ?? this.Color;
			}
		}

		/// <summary>
		/// Type strategy.
		/// </summary>
		public Enum TypeStrategy
		{
			get
			{
				return PolylineStrategyTypes.DiagramStrategy;
			}
		}

		/// <summary>
		/// Label font family name.
		/// </summary>
		public string FontFamilyName => "Tahoma";

		/// <summary>
		/// Label font size.
		/// </summary>
		public float FontSize => 8.25f;

		/// <summary>
		/// Label of the connectable item.
		/// </summary>
		public string Label => String.Empty;

		/// <summary>
		/// Specify, if it is possible to fill the Label background with color.
		/// </summary>
		public bool FillLabelBackGround => true;

		/// <summary>
		/// Label color.
		/// </summary>
		public Color LabelColor
		{
			get
			{
				return myDiagram.LabelColor ?? Color.FromArgb(255, 0, 0, 0);
			}
		}

		/// <summary>
		/// Label background color.
		/// </summary>
		public Color LabelBackgroundColor
		{
			get
			{
				return myDiagram.LabelBackgroundColor ?? Color.FromArgb(255, 0, 200, 0);
			}
		}

		/// <summary>
		/// GetUniqueId.
		/// </summary>
		public int UniqueID { get { return GetHashCode(); } }

		/// <summary>
		/// Get whether element is selected.
		/// </summary>
		public bool IsSelected => false;

		#endregion IPresenter

		/// <summary>
		/// Polyline.
		/// </summary>
		public IPolyLine3D Polyline
		{
			get 
			{
				if(myDiagram.BaseLineGeometry != null)
				{
					return myDiagram.BaseLineGeometry;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Get offset for element with index.
		/// </summary>
		/// <param name="index">Containment index in the polyline.</param>
		/// <param name="begin">Element at begin, or end of the Polyline.</param>
		/// <returns>Offset for the element with index.</returns>
		public Vector3D GetOffset(int index, bool begin)
		{
			return new Vector3D(0.0, myDiagram.Offset, 0.0);
		}

		/// <summary>
		/// Returns scale in Y direction.
		/// </summary>
		public double ScaleY => myDiagram.Scale;

		/// <summary>
		/// Returns scale in Z direction.
		/// </summary>
		public double ScaleZ => myDiagram.Scale;
		
		/// <summary>
		/// Offset at begin of the Element1D.
		/// </summary>
		public double OffsetBegin => 0.0;

		/// <summary>
		/// Offset at end of the Element1D.
		/// </summary>
		public double OffsetEnd => 0.0;


		/// <summary>
		/// Wall height.
		/// </summary>
		public double Height => 6.0;

		/// <summary>
		/// Returns scale.
		/// </summary>
		public double ScaleXYZ => 1.0;

		/// <summary>
		/// Line thickness.
		/// </summary>
		public double Thickness => 1.0;

		/// <summary>
		/// Specify that top edge should be drawn as polyline with arrow points.
		/// </summary>
		public bool Upwards => true;

		/// <summary>
		/// Specify, if draw arrow as 3D.
		/// </summary>
		public bool Is3DArrow => true;

		public double PositionBegin => 0.0;

		public double PositionEnd => 1.0;

		public double ValueAtBegin => 0.0;

		public double ValueAtEnd => 0.0;

		/// <summary>
		/// Get diagrams.
		/// </summary>
		public ICollection<DiagramData> Diagrams
		{
			get 
			{
				// Both regions are given the same Color, so no value range gets a colour of its
				// own.
				var panel = new DiagramData(-1e99);
				panel.AddDiagramRegion(Color, 0.0);
				panel.AddDiagramRegion(Color, 1e99);

				DiagramNode firstNode = null;
				DiagramNode minExtremeNode = null;
				DiagramNode maxExtremeNode = null;

				Dictionary<DiagramNode, double> nodeValuesMap = new Dictionary<DiagramNode, double>();

				// Each node stores its value minus the base at that position, but the label shows
				// the raw value kept in nodeValuesMap. A value of 5 over a base of 2 gives node
				// height 3 and label "5".
				foreach (Diagram3DDataVM.ValueOnXPosition valueOnXPosision in SampleValues(myDiagram.Values, myDiagram.HatchSpacing))
				{
					// RelDx is the length position divided by the member length, so XPos 1.5 on a
					// 6 long line gives 0.25.
					var node = new DiagramNode
					{
						RelDx = valueOnXPosision.XPos / this.MemberLength,
						Direction = new Geom3D.Vector3D(0.0, 0.0, 1.0),
						Value = valueOnXPosision.Value - this.BaseAt(valueOnXPosision.XPos)
					};

					panel.AddDiagramNode(node);

					// Values within 1e-10 of the base never count as extremes. The min extreme is
					// taken only from negative nodes and the max only from positive ones, so a
					// diagram that never goes below its base gets no min label. Under the
					// tolerance, a tie keeps the earlier node.
					double minValue = 1e-10;

					nodeValuesMap[node] = valueOnXPosision.Value;

					if (firstNode == null)
					{
						firstNode = node;
					}

					if (node.Value < -minValue)
					{
						if(minExtremeNode == null || minExtremeNode.Value.IsGreater(node.Value, minValue))
						{
							minExtremeNode = node;
						}						
					}

					if (node.Value > minValue)
					{
						if (maxExtremeNode == null || maxExtremeNode.Value.IsLesser(node.Value, minValue))
						{
							maxExtremeNode = node;
						}
					}
				}

				if (myDiagram.PrintLabelForMinExtreme && minExtremeNode != null)
				{
					minExtremeNode.Lable = this.ValueLabel(nodeValuesMap[minExtremeNode]);
				}

				if (myDiagram.PrintLabelForMaxExtreme && maxExtremeNode != null)
				{
					maxExtremeNode.Lable = this.ValueLabel(nodeValuesMap[maxExtremeNode]);
				}

				// One node can be both first and an extreme. Every label comes from that node's
				// raw value, so the text is the same whichever assignment runs last.
				if (myDiagram.PrintLabelForFirstValue && firstNode != null)
				{
					firstNode.Lable = this.ValueLabel(nodeValuesMap[firstNode]);
				}
				
				return new List<DiagramData> { panel };
			}
		}

		private string ValueLabel(double value)
		{
			return myDiagram.UnitConverter.Convert(value, typeof(double), this.myDiagram.UnitConverterParameter, null) as string;
		}

		/// <summary>
		/// Get 44 matrix specifying the LCS of the element.
		/// </summary>
		/// <param name="dx">Element position in range [0,1].</param>
		/// <returns>LCS in this position.</returns>
		public IMatrix44 Matrix44(double dx)
		{
			Matrix44 ret = myDiagram.GetLCS(dx) as Matrix44;
			if (ret == null)
			{
				return null;
			}

			ret.AxisY *= ScaleY;
			ret.AxisZ *= ScaleZ;

			// move perpendicularly to the segment
			ret.Origin = GeomOperation.Add(ret.Origin, ret.AxisZ.Normalize * GetOffset(0, true).DirectionY);

			// AxisZ is already scaled here, so the base shift is scaled like the node values it
			// was subtracted from.
			ret.Origin = GeomOperation.Add(ret.Origin, ret.AxisZ * BaseAt(dx * this.MemberLength));  

			return ret;
		}

		/// <summary>
		/// Diagram direction.
		/// </summary>
		public Vector3D Normal
		{
			get
			{
				Vector3D defValue = new Vector3D(1.0, 0.0, 0.0);
				Vector3D defValue1 = new Vector3D(0.0, 1.0, 0.0);

				Vector3D memberDir = defValue1;
				IPolyLine3D memberLine = this.Polyline;
				if (memberLine.Segments.Count() == 0)
				{
					return defValue1;
				}
				else
				{
					foreach (ISegment3D segment in memberLine.Segments)
					{
						memberDir = new Vector3D(segment.EndPoint.X - segment.StartPoint.X, segment.EndPoint.Y - segment.StartPoint.Y, segment.EndPoint.Z - segment.StartPoint.Z);
						break;
					}
				}
				
				Vector3D toGlobVector = new Geom3D.Vector3D(0.0, 0.0, 1.0);

				if (memberDir.IsCollinear(toGlobVector, 1e-5))
				{
					return defValue1;
				}
				else
				{
					return (memberDir * toGlobVector).Normalize;
				}
			}
		}

		/// <summary>
		/// Type diagram.
		/// </summary>
		public TypeDiagram TypeDiagram 
		{
			// Any positive hatch spacing selects the hatched diagram; SampleValues uses the same
			// test.
			get 
			{
				if(myDiagram.HatchSpacing > 0)
				{
					return TypeDiagram.ContinuouslyWithHatch;
				}
				else
				{
					return TypeDiagram.ContinuouslyWithoutHatch;
				}				
			}		
		}

		/// <summary>
		/// Line weight of the line.
		/// </summary>
		public float LineWeight { get { return 1.0f; } }

		/// <summary>
		/// Specifying the line pattern. Currently for diagrams is supported only Continuous.
		/// </summary>
		public LinePattern LinePattern { get { return LinePattern.Continuous; } }

		/// <summary>
		/// Specifying the line thickness in millimeters.
		/// </summary>
		public float LineThickness { get { return 0.5f; } }
        
        /// <summary>
        /// highlight flag
        /// </summary>
        public bool IsHighlightLine { get { return false; } }


		/// <summary>
		/// Gets cross section at the specified element in the polyline. 
		/// Obsolete.
		/// </summary>
		/// <param name="index">Index in the polyline segment.</param>
		/// <param name="begin">specifies the begin or the end of the element.</param>
		/// <returns>Structural cross-section. Can be null.</returns>
		public ICrossSection GetCrossSectionAtElement(int index, bool begin)
		{
			return null;
		}

		/// <summary>
		/// DataElement is the diagram view model, so this returns false unless that object also
		/// implements IMember1D. An out-of-range index also gives false.
		/// </summary>
		public bool IsTaperedElement(int index)
		{
			IMember1D memberData = this.DataElement as IMember1D;

			if (memberData == null)
			{
				return false;
			}

			if (index > memberData.Elements1D.Count - 1 || index < 0)
			{
				return false;
			}

			IElement1D element1D = memberData.Elements1D[index];

			if (element1D == null)
			{
				return false;
			}

			return element1D is ITaperedElement;
		}

		/// <summary>
		/// Get component color.
		/// </summary>
		/// <param name="crossSection">Cross section.</param>
		/// <param name="crossSectionComponent">Cross section component.</param>
		/// <returns>Color.</returns>
		public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
		{
			return Color.FromArgb(255, 0, 0, 0);
		}

		/// <summary>
		/// Gets height for rectangle.
		/// </summary>
		public double RectangleHeight => 0.0;

		/// <summary>
		/// Gets width for rectangle.
		/// </summary>
		public double RectangleWidth => 0.0;

		/// <summary>
		/// Gets radius for circle.
		/// </summary>
		public double Radius => 1;

		/// <summary>
		/// Specify, if should be drawn node labels.
		/// </summary>
		public bool DrawNodeLabels => false;


		/// <summary>
		/// Get internal nodes count.
		/// </summary>
		public int NodesCount => 0;

		/// <summary>
		/// Get label of the internal node with index.
		/// </summary>
		/// <param name="nodeIndex">node index.</param>
		/// <returns>Label of the node with index.</returns>
		public string GetNodeLabel(int nodeIndex)
		{
			return string.Empty;
		}

		/// <summary>
		/// Get internal node with index.
		/// </summary>
		/// <param name="nodeIndex">node index.</param>
		/// <returns>Point with given index.</returns>
		public IPoint3D GetNode(int nodeIndex)
		{
			return null;
		}

		/// <summary>
		/// Get and set DataElement.
		/// </summary>
		public CI.DataModel.IModelItem DataElement
		{
			get
			{
				return this.myDiagram;
			}
			set
			{
				// Any value that is not a Diagram3DDataVM leaves myDiagram null.
				myDiagram = value as Diagram3DDataVM;
			}
		}

		private double MemberLength
		{
			get
			{
				return myDiagram.BaseLineGeometry.GetLength();
			}
		}

		/// <summary>
		/// Interpolates linearly in the first base segment that contains xPos, with a 1e-10 margin.
		/// Beyond all segments it takes the value of the nearer end. For base points (0,0) and
		/// (2,4), xPos 1 gives 2 and xPos 5 gives 4. With no base values it returns 0, and with a
		/// single value it returns that value.
		/// </summary>
		private double BaseAt(double xPos)
		{
			IList<Diagram3DDataVM.ValueOnXPosition> values = myDiagram.BaseValues;
			if (values == null || values.Count == 0)
			{
				return 0.0;
			}

			for (int i = 1; i < values.Count; i++)
			{
				Diagram3DDataVM.ValueOnXPosition prevValue = values[i - 1];
				Diagram3DDataVM.ValueOnXPosition actualValue = values[i];

				double diff = actualValue.XPos - prevValue.XPos;
				if (diff.IsZero(1e-9))
				{
					continue;
				}

				double position = (xPos - prevValue.XPos) / diff;

				if (position >= -1e-10 && position <= 1 + 1e-10)
				{
					return prevValue.Value + (actualValue.Value - prevValue.Value) * position;
				}
			}
			
			Diagram3DDataVM.ValueOnXPosition firstValue = values[0];
			Diagram3DDataVM.ValueOnXPosition lastValue = values[values.Count - 1];

			double valueToReturn = Math.Abs(xPos - firstValue.XPos) <= Math.Abs(xPos - lastValue.XPos) ? firstValue.Value : lastValue.Value;
			return valueToReturn;
		}

		/// <summary>
		/// Inserts interpolated points at every multiple of hatchSpacing that lies strictly inside
		/// each segment. Multiples are counted from zero, not from the first XPos. For 0 to 1 with
		/// spacing 0.3 it adds 0.3, 0.6 and 0.9; for 0 to 0.9 it adds 0.3 and 0.6, then the end
		/// point itself. With no spacing or fewer than two values the input list is returned as it
		/// is.
		/// </summary>
		private static IList<Diagram3DDataVM.ValueOnXPosition> SampleValues(IList<Diagram3DDataVM.ValueOnXPosition> values,
			double hatchSpacing)
		{
			if (hatchSpacing <= 0.0 || values.Count < 2)
			{
				return values;
			}

			// This margin keeps a multiple that falls on an end point from being added twice. When
			// both ends share one XPos the range is empty, so the division below never sees zero.
			double eps = hatchSpacing * 1e-6;

			var sampled = new List<Diagram3DDataVM.ValueOnXPosition> { values[0] };

			for (int segment = 1; segment < values.Count; segment++)
			{
				Diagram3DDataVM.ValueOnXPosition from = values[segment - 1];
				Diagram3DDataVM.ValueOnXPosition to = values[segment];

				// range of integer coefficients where spacing*i lies strictly between from and to.
				int first = (int)Math.Ceiling((Math.Min(from.XPos, to.XPos) + eps) / hatchSpacing);
				int last = (int)Math.Floor((Math.Max(from.XPos, to.XPos) - eps) / hatchSpacing);

				IEnumerable<int> range = Enumerable.Range(first, Math.Max(0, last - first + 1));

				// descending order on a reversed-direction segment.
				if (from.XPos > to.XPos)
				{
					range = range.Reverse();
				}

				foreach (int coefficient in range)
				{
					double xPos = coefficient * hatchSpacing;
					double position = (xPos - from.XPos) / (to.XPos - from.XPos);

					sampled.Add(new Diagram3DDataVM.ValueOnXPosition
					{
						XPos = xPos,
						Value = from.Value + (to.Value - from.Value) * position
					});
				}

				sampled.Add(to);
			}

			return sampled;
		}

		/// <summary>
		/// Get cross section.
		/// </summary>
		/// <param name="crossSection">Cross section.</param>
		/// <returns>Cross section outline line.</returns>
		public static IList<IPolyLine3D> GetCrossSection(ICrossSection crossSection)
		{
			if (crossSection == null || crossSection.Components == null ||
				crossSection.Components.Items == null)
			{
				return null;
			}

			IList<IPolyLine3D> crossSect3D = new List<IPolyLine3D>();

			foreach (ICssComponent cssComp in crossSection.Components.Items)
			{
				if (cssComp.Geometry != null && cssComp.Geometry.Outline != null)
				{
					var converted = cssComp.Geometry.Outline.ConvertTo3D();
					crossSect3D.Add(converted);
				}
			}

			if (crossSect3D.Count > 0)
			{
				return crossSect3D;
			}

			return null;
		}


		#region IDrawStrategyData
		/// <summary>
		/// Prepare DrawEntity.
		/// </summary>
		/// <returns>IDrawEntity.</returns>
		public IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy polylineStrategy =
				StrategyFactory.GetPolyLineStrategy(this.TypeStrategy, true);

			if (polylineStrategy != null)
			{
				return polylineStrategy.BuildDrawElement(this);
			}

			return null;
		}

		/// <summary>
		/// Prepare associated DrawEntities.
		/// </summary>
		/// <returns>List of associated DrawEntities.</returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			// Adds one black edge per base-line segment and points each entity back at its edge.
			// Segments the strategy returns null for are dropped.
			IList<IDrawEntity> ret = new List<IDrawEntity>();

			IDrawStrategy segmentStrategy =
				StrategyFactory.GetSegmentStrategy(CI.GraphicModel.Strategy.SegmentStrategy.SegmentStrategy.SolidSegmentStrategy);

			// It is assumed, that in the base line, are only segments
			foreach (ISegment3D segGeom in (this.DataElement as Diagram3DDataVM).BaseLineGeometry.Segments)
			{
				Edge edge = new Edge(segGeom, this.DataElement);
				edge.Color = MediaColors.Black;
				edge.LineThickness = 0.8f;
				edge.TypeStrategy = this.TypeStrategy;

				IDrawStrategyData data = edge;
				IDrawEntity ie = segmentStrategy.BuildDrawElement(data);
				if (ie != null)
				{
					ie.DataElement = edge;
					ret.Add(ie);
				}
			}

			return ret;
		}
		#endregion IDrawStrategyData

		/// <summary>
		/// Returns the first draw setup in the storage, or null when the storage, its container or
		/// its elements are missing.
		/// </summary>
		internal static CI.StructModel.Structure.IDrawSetup GetDrawSetup(CI.DataModel.IContainerStorage containerStorage)
		{
			if (containerStorage == null)
			{
				return null;
			}

			CI.DataModel.IContainer<CI.StructModel.Structure.IDrawSetup> containerDrawSetup =
				containerStorage.GetContainer<CI.StructModel.Structure.IDrawSetup>();

			if (containerDrawSetup == null)
			{
				return null;
			}

			if (containerDrawSetup.GetElements().Count <= 0)
			{
				return null;
			}

			return containerDrawSetup.GetElements().ElementAt(0).Value;
		}

		#region private

		private double GetSCaleValue(CI.DataModel.IContainerStorage containerStorage)
		{
			return 1.0;
		}
		#endregion
    }
}
