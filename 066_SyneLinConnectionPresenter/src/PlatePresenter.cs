/*
 * Supplies a plate's geometry, colour, label, local axes and options to region or polyline draw
 * strategies. PrepareDrawEntity first resets the highlight and selection state. It then picks a
 * solid or polyline strategy from the setup's DrawSolids flag, builds the entity and passes on the
 * selectable flag given to the constructor. PrepareAssociatedDrawEntities can add one edge entity
 * per outline and opening segment, coloured with Color, when the strategy is a region type and
 * IsDrawEdge allows it. The setup object is shared and read on every property access, so changes
 * to it show on the next draw.
 */
using System.Collections.Generic;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using SyneLin.Connections.Model;
using CI.Presenter.Segment;
using CI.GraphicModel.Strategy.SegmentStrategy;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.Connections.Commands;
using System;
using CI.GraphicModel.Strategy.Common;

namespace SyneLin.ConnectionPresenter
{
	public class PlatePresenter : IPresenter, CI.Strategy.RegionStrategy.IRegionDrawStrategyData, IDrawStrategyData, IInternalNodesDrawStrategyData, ISolidDrawStrategyData, ICompleteDrawStrategyData, IOffsetDrawStrategyData, ILCSDrawStrategyData, ICustomLabelsStrategyData, ILabelsWithLayerStrategyData
	{
		protected IPlate Plate { get; set; }

		#region IPresenter Members

		public IModelItem DataElement
		{
			get { return Plate as IModelItem; }
			set
			{
				Plate = value as IPlate;
			}
		}

		public virtual Color Color
		{
			get
			{
				// Plates not valid for analysis return red at once, ahead of every other rule.
				if (!this.Plate.IsValidForAnalysis)
					return System.Windows.Media.Colors.Red;

				// Each later rule overwrites the colour, so order decides priority. For example, a
				// selected concrete plate ends up with the concrete colour, because the concrete
				// rule comes after the selection rule.
				Color col = this.connectionPresentSetup.PaletteSetting.Plates;
				IConnectedBeam assembly = this.Plate.Assembly as IConnectedBeam;
				if (null != assembly)
				{
					col = this.connectionPresentSetup.PaletteSetting.Members;
					// Fake IConnectedBeam - scissors
					if (((int)assembly.OperationId & 0x40000000) > 0)
					{
						col = connectionPresentSetup.PaletteSetting.Plates;

						if(assembly.BeamType == BeamType.WorkPlane)
								col = WorkPlanePresenter.WorkPlaneColor;
					}

					if (assembly.BeamType == BeamType.NegativePlate)
					{
						col = System.Windows.Media.Colors.Gray;
						// Gray is opaque, so this caps the alpha at 100.
						col.A = Math.Min(col.A, (byte)0x64);
					}
				}
				else if(this.Plate.IsNegative())
				{
					col = WorkPlanePresenter.WorkPlaneColor;
				}

				// Timber replaces every earlier colour, but selection and concrete can still
				// override it.
				if (this.Plate.Material is CI.StructModel.Libraries.Material.IMatTimber)
					col = this.connectionPresentSetup.PaletteSetting.Timber;

				if (this.connectionPresentSetup.SelectedItems.Contains(this.DataElement))
					col = this.connectionPresentSetup.PaletteSetting.Current;

				if (this.Plate.Material is CI.StructModel.Libraries.Material.IMatConcrete)
				{
					col = this.connectionPresentSetup.PaletteSetting.Concrete;
					// Concrete alpha is capped at 45 even if the palette colour is more opaque.
					col.A = Math.Min(col.A, (byte)45);
				}

				if (this.connectionPresentSetup.PaletteSetting.TransparencySetting == SyneLin.WsBase.SharedSettings.Transparency.Semitransparent)
					col.A = Math.Min(col.A, (byte)0x2d);

				return col;

			}
		}

		public virtual Enum TypeStrategy
		{
			get { return this.RegionStrategy(); }
		}

		public string FontFamilyName
		{
			get { return "Tahoma"; }
		}

		public float FontSize
		{
			get { return (connectionPresentSetup.Report) ? 13f : 8.25f; }
		}

		public virtual LabelLayer LabelsLayer
		{
			// Is member
			get
			{
					// Any setup that is not a struct-member setup puts labels on the
					// connectable-plates layer.
					return (!(this.connectionPresentSetup is IStructMemberPresenterSetup))
							? LabelLayer.ConnectablePlates
							: LabelLayer.Members;
			}
		}

		public string Label
		{
			get
			{
				if (this.connectionPresentSetup.DrawPlateLabel)
				{
					// Stiffeners and side-set parts always show the part type name with sequence;
					// removed or split material shows nothing; other parts show their name, or the
					// type name when the name is empty.
					switch (this.Plate.PartType)
					{
						case ConnectionPartType.StiffenerPlate:
						case ConnectionPartType.DividingSide:
						case ConnectionPartType.FlangeSideSets:
						case ConnectionPartType.WebSideSets:
							return this.Plate.GetPartTypeNameWithSequence();
						case ConnectionPartType.RemovedOrSplitMaterial:
							return string.Empty;
						default:
							if (string.IsNullOrEmpty(this.Plate.Name))
								return this.Plate.GetPartTypeNameWithSequence();
							else
								return this.Plate.Name;
					}
				}
				else
					return string.Empty;
			}
		}

		public bool FillLabelBackGround
		{
			get { return true; }
		}

		public Color LabelColor
		{
			get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
		}

		public Color LabelBackgroundColor
		{
			get { return System.Windows.Media.Color.FromArgb(150, 125, 125, 125); }
		}

		private Enum RegionStrategy() 
		{
			// DrawSolids chooses the solid region strategy; otherwise the plate is drawn as a
			// polyline outline with no offset.
			if (this.connectionPresentSetup.DrawSolids)
				return RegionStrategyTypes.Solid;

			return CI.GraphicModel.Strategy.PolylineStrategy.PolylineStrategyTypes.PolylineNoOffset;
		}

		public int UniqueID
		{
			get { return this.GetHashCode(); }
		}

		public bool IsSelected
		{
			// Set to true by InitializePropertiesAccToSetup before each draw.
			get;
			private set;
		}
		#endregion

		#region IRegionDrawStrategyData Members

		public IRegion3D Region
		{
			get
			{
						if (this.Plate == null)
								return null;
						else
							return Plate.Geometry;
			}
		}

		public double OffsetX
		{
			get { return 0.0; }
		}

		public double OffsetY
		{
			get { return 0.0; }
		}

		public double OffsetZ
		{
			get { return 0.0; }
		}

		public double ScaleXYZ
		{
			get { return 1.0; }
		}

		public bool DrawNodeLabels
		{
			get { return false; }
		}

		public int NodesCount
		{
			get { return Plate.Geometry.Outline.Count; }
		}

		public string GetNodeLabel(int nodeIndex)
		{
			return string.Empty; 
		}

		public IPoint3D GetNode(int nodeIndex)
		{
			// Node i is the end point of outline segment i. The segments must be an IList for the
			// cast to succeed.
			return (Plate.Geometry.Outline.Segments as IList<ISegment3D>)[nodeIndex].EndPoint;
		}

		public Alignment Alignment
		{
			get { return Alignment.top; }
		}

		public double Thickness
		{
			get { return this.Plate.Thickness; }
		}

		public Vector3D? Normal
		{
			get { return null; }
		}

		public double InplaneOffset
		{
			get { return 0; }
		}

		#endregion

		#region ILCSDrawStrategyData Members

		public IList<IMatrix44> LCS
		{
			get {
				// A new list is built on each read; it is empty when the plate has no local
				// coordinate system.
				List<IMatrix44> lcs = new List<IMatrix44>();
				if (Plate.LCS != null)
					lcs.Add(Plate.LCS);

				return lcs;
			}
		}

		public double AxisLength
		{
			get { return 0.1; }
		}

		public bool DrawLCSAxisX
		{
			get { return false; }
		}

		public bool DrawLCSAxisY
		{
			get { return false; }
		}

		public bool DrawLCSAxisZ
		{
			get { return false; }
		}

		public Color LCSAxisXColor
		{
			get { return System.Windows.Media.Colors.Red; }
		}

		public Color LCSAxisYColor
		{
			get { return System.Windows.Media.Colors.Green; }
		}

		public Color LCSAxisZColor
		{
			get { return System.Windows.Media.Colors.Blue; }
		}

		#endregion

		#region ICustomLabelsStrategyData Members

		public bool DrawCustomLabels { get; set; }

		public virtual IList<ElementLabel> CustomLabels
		{
			get
			{
				// Returns null rather than an empty list when custom labels are off.
				if (!this.DrawCustomLabels)
					return null;

				List<ElementLabel> labels = new List<ElementLabel>();

				// generate labels for segments
				int labelNum = 1; // labels names starts from one
				// Outline labels sit at (1.2·start + end) / 2.2, nearer the start than the
				// midpoint. For a segment from x=0 to x=2.2 the label lands at x=1.0 instead of
				// 1.1.
				foreach (ISegment3D segment in Plate.Geometry.Outline.Segments)
				{
					labels.Add(
						new ElementLabel()
						{
							Name = labelNum.ToString(),
							Position = new Point3D(
							(1.2 * segment.StartPoint.X + segment.EndPoint.X) / 2.2,
							(1.2 * segment.StartPoint.Y + segment.EndPoint.Y) / 2.2,
							(1.2 * segment.StartPoint.Z + segment.EndPoint.Z) / 2.2)
						});
					labelNum++;
				}

				// generate labels for  polygon openings
				foreach (IPolyLine3D op in Plate.Geometry.Openings)
				{
					// Opening labels use the plain midpoint and continue the numbering, so after
					// four outline segments the first opening label is "5".
					foreach (ISegment3D segment in op.Segments)
					{
						labels.Add(
							new ElementLabel()
							{
								Name = labelNum.ToString(),
								Position = new Point3D(
								0.5 * (segment.StartPoint.X + segment.EndPoint.X),
								0.5 * (segment.StartPoint.Y + segment.EndPoint.Y),
								0.5 * (segment.StartPoint.Z + segment.EndPoint.Z))
							});
						labelNum++;
					}
				}

				return labels;
			}
		}

		#endregion

		#region IDrawEntity methods
		public IDrawEntity PrepareDrawEntity()
		{
			// Resets highlight and selection before the strategy reads this object.
			InitializePropertiesAccToSetup();

			// Wall points are requested for every setup except struct-member setups.
			bool wallPoints = (!(this.connectionPresentSetup is IStructMemberPresenterSetup));
			IDrawStrategy strategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy, wallPoints);

			if (null != strategy)
			{
				IDrawEntity entity = strategy.BuildDrawElement(this);
				entity.EntitySelectable = this.selectable;
				return entity;
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Gets associated elements that should be drawn simultanously with the main element
		/// </summary>
		/// <returns>Collection of (drawing) elements associated with main element</returns>
		public IList<CI.GraphicModel.IDrawEntity> PrepareAssociatedDrawEntities()
		{
			if (Plate == null)
				return null;

			IRegion3D region = this.Region;

			IList<CI.GraphicModel.IDrawEntity> entityList = new List<CI.GraphicModel.IDrawEntity>();
			// The pattern match fails for the polyline strategy type, so edges are only considered
			// with the solid region strategy.
			if (this.TypeStrategy is RegionStrategyTypes regionStrategy && this.IsDrawEdge(regionStrategy))
			{
				AddEdge(region.Outline, entityList);

				foreach (IPolyLine3D op in region.Openings)
					AddEdge(op, entityList);
			}

			return entityList;
		}

		#region private methods

		/// <summary>
		/// Adds edge to list for given outline
		/// </summary>
		private void AddEdge(IPolyLine3D outline, IList<CI.GraphicModel.IDrawEntity> drawEntityList)
		{
			// Each segment becomes its own Edge, using the plate's current Color and a thickness
			// of 2 when highlighted.
			IDrawStrategy strategy = StrategyFactory.GetSegmentStrategy(SegmentStrategy.EdgeStrategy);
			foreach (ISegment3D s in outline.Segments)
			{
				Edge p = new Edge(s, Plate as IModelItem);

				p.Color = this.Color;
				p.LineThickness = 1.0f;

				if (this.IsHighLighted)
					p.LineThickness = 2.0f;

				p.TypeStrategy = this.TypeStrategy;

				IDrawEntity dEnt = strategy.BuildDrawElement(p);

				if (dEnt != null)
				{
					// set data element from graphic segment because data element is needed for selection purposes
					dEnt.DataElement = p;

					drawEntityList.Add(dEnt);
				}
			}
		}

		private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
		{
			return false;
		}

		private void InitializePropertiesAccToSetup()
		{
			this.IsHighLighted = false;

			this.IsSelected = true;
		}
		#endregion

		private bool IsHighLighted;
		private IConnectionPresenterSetup connectionPresentSetup;
		private bool selectable = true;

		/// <summary>
		/// Plates are selectable unless the caller passes false; the flag is copied onto the built
		/// entity.
		/// </summary>
		public PlatePresenter(IConnectionPresenterSetup connectionPresentSetup, IPlate plate, bool selectable = true)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			this.Plate = plate;
			this.selectable = selectable;
		}
	}
}
