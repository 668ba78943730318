using CI.GraphicModel;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter;
using CI.StructModel.GeometryToolsWrappers;
using CI.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CI.DataModel;
using PointStrategyTypes = CI.GraphicModel.Strategy.PointStrategy.PointStrategyTypes;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.Geometry;
using MediaColor = System.Windows.Media.Color;
using MediaColors = System.Windows.Media.Colors;
using MediaFlowDirection = System.Windows.FlowDirection;
using CI.PresentationStrategy;
using SyneLin.Connections;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Base for presenters that hand one connector (bolt or anchor) to the point draw strategies.
	/// Each interface is filled from ConnectorVM and connectionPresentSetup. Only anchors with a
	/// Headed or ShearLug type change the head, nut, washer and shank values below.
	/// </summary>
	public abstract class ConnectorPresenter : IPresenter, CI.Strategy.RegionStrategy.IRegionDrawStrategyData, IDrawStrategyData,
		IInternalNodesDrawStrategyData, ISolidDrawStrategyData, ICompleteDrawStrategyData, IOffsetDrawStrategyData,
		IBoltAssemblyDrawStrategyData, IFastenerDrawStrategyData, ILCSDrawStrategyData
	{
		protected ConnectorBaseVM ConnectorVM { get; set; }

		private IConnectionPresenterSetup connectionPresentSetup;
		private IRegion3D region;
		private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents = new Dictionary<BlockReferenceIdent, string>
			{
				{BlockReferenceIdent.Bolt, "boltHead"},
				{BlockReferenceIdent.Shank, "shank"},
				{BlockReferenceIdent.SquareWasher, "squareWasher"},
				{BlockReferenceIdent.Washer, "washer"},
				{BlockReferenceIdent.HookBolt, "hookRadius"},
				{BlockReferenceIdent.SimplifiedBolt, "simplifiedBolt"},
				{BlockReferenceIdent.SimplifiedEnd, "simplifiedBoltEnd"},
				{BlockReferenceIdent.SimplifiedHook, "simplifiedHookRadius"}
			};

		public ConnectorPresenter(IConnectionPresenterSetup connectionPresentSetup, ConnectorBaseVM connectorVM)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			this.ConnectorVM = connectorVM;
			// The region is read here and again when DataElement is set. Region returns this stored
			// value and does not query the view model again.
			this.region = connectorVM.GetRegion();
		}

		#region IPresenter

		/// <summary>
		/// DataElement.
		/// </summary>
		public CI.DataModel.IModelItem DataElement
		{
			get
			{
				return this.ConnectorVM;
			}
			// Any value that is not a ConnectorBaseVM leaves ConnectorVM null, and the connector-based
			// properties then fail on read.
			set
			{
				var elem = value as ConnectorBaseVM;
				this.ConnectorVM = elem;
				this.region = elem?.GetRegion();
			}
		}

		/// <summary>
		/// Color.
		/// </summary>
		public virtual System.Windows.Media.Color Color => connectionPresentSetup.PaletteSetting.Bolts;

		/// <summary>
		/// Type strategy.
		/// </summary>
		public virtual Enum TypeStrategy
		{
			get
			{
				// Bolt is ConnectorVM itself. Only an AnchorVM whose grid type is ShearLug
				// switches to the shear anchor strategy.
				if (Bolt is AnchorVM anchorGridVM)
				{					
					if (anchorGridVM.AnchorGrid.AnchorTypeData == SyneLin.Connections.Data.AnchorType.ShearLug)
					{
						return PointStrategyTypes.ShearAnchorStrategy;
					}
				}
				return PointStrategyTypes.DetailedAnchorStrategy;
			}
		}

		/// <summary>
		/// Label font family name.
		/// </summary>
		public string FontFamilyName => "Tahoma";

		/// <summary>
		/// Label font size.
		/// </summary>
		public float FontSize => connectionPresentSetup.Report ? 13.0f : 8.25f;

		/// <summary>
		/// Label of the connectable item.
		/// </summary>
		public string Label => string.Empty;

		/// <summary>
		/// Specify, if it is possible to fill the Label background with color.
		/// </summary>
		public bool FillLabelBackGround => true;

		/// <summary>
		/// Label color.
		/// </summary>
		public MediaColor LabelColor => MediaColor.FromArgb(255, 0, 0, 0);

		/// <summary>
		/// Label background color.
		/// </summary>
		public MediaColor LabelBackgroundColor => MediaColor.FromArgb(255, 125, 125, 125);

		/// <summary>
		/// GetUniqueId.
		/// </summary>
		public int UniqueID => GetHashCode();

		/// <summary>
		/// Get whether element is selected.
		/// </summary>
		public bool IsSelected { get; private set; }
		#endregion IPresenter

		#region IRegionStrategyData
		/// <summary>
		/// Connection Region.
		/// </summary>
		public IRegion3D Region => region;
		#endregion

		#region IDrawStrategyData
		/// <summary>
		/// Returns offset in X direction.
		/// </summary>
		public double OffsetX => 0;

		/// <summary>
		/// Returns offset in Y direction.
		/// </summary>
		public double OffsetY => 0;

		/// <summary>
		/// Returns offset in Z direction.
		/// </summary>
		public double OffsetZ => 0;

		/// <summary>
		/// Returns scale.
		/// </summary>
		public double ScaleXYZ => 1;

		#endregion

		#region IInternalNodesDrawStrategyData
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
			return String.Empty;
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
		#endregion

		#region ISolidDrawStrategyData
		/// <summary>
		/// Alignment.
		/// </summary>
		public Alignment Alignment => Alignment.MiddleCenter;

		/// <summary>
		/// Define what is solids thickness - this is special parameter for bolts, slabs etc.
		/// </summary>
		public double Thickness => this.ConnectorVM.Connector.Length;

		/// <summary>
		/// Normal.
		/// </summary>
		public Vector3D? Normal => null;

		/// <summary>
		/// This parameter must be here for PS. It should make the difference from original point to equal to InsertionPoint.
		/// </summary>
		public double InplaneOffset => 0;

		#endregion

		#region IDrawStrategyData
		/// <summary>
		/// Prepare DrawEntity.
		/// </summary>
		/// <returns>IDrawEntity.</returns>
		public IDrawEntity PrepareDrawEntity()
		{
			// This sets IsSelected to true before the strategy reads the data, so every prepared
			// entity reports itself as selected.
			this.InitializePropertiesAccToSetup();

			IDrawStrategy pointStrategy =
				StrategyFactory.GetPointStrategy(this.TypeStrategy, true);

			if (pointStrategy != null)
			{
				return pointStrategy.BuildDrawElement(this);
			}

			return null;
		}

		/// <summary>
		/// Prepare associated DrawEntities.
		/// </summary>
		/// <returns>List of associated DrawEntities.</returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}
		#endregion IDrawStrategyData
		#region IFastenerDrawStrategyData

		/// <summary>
		/// Holds at most one matrix. It is a copy of FastenerLCS with its origin moved to
		/// InsertionPoint, and the list is empty when FastenerLCS is null.
		/// </summary>
		public IList<IMatrix44> LCS
		{
			get
			{
				var lcss = new List<IMatrix44>();

				var fastnerLCS = this.FastenerLCS;
				if (fastnerLCS != null)
				{
					Matrix44 fLCS = new Matrix44(fastnerLCS);
					fLCS.Origin = this.InsertionPoint;
					lcss.Add(fLCS);
				}

				return lcss;
			}
		}
		public double AxisLength => 0.1;

		public bool DrawLCSAxisX => false;

		public bool DrawLCSAxisY => false;

		public bool DrawLCSAxisZ => false;

		public System.Windows.Media.Color LCSAxisXColor => MediaColors.Red;

		public System.Windows.Media.Color LCSAxisYColor => MediaColors.Green;

		public System.Windows.Media.Color LCSAxisZColor => MediaColors.Blue;

		#endregion IFastenerDrawStrategyData

		private void InitializePropertiesAccToSetup()
		{
			IsSelected = true;
		}

		#region BoltAssemblylDrawStrategyData

		/// <summary>
		/// This is half the diagonal head diameter, so a 0.03 diameter gives 0.015. NutRadius,
		/// ShankRadius and the washer dimensions are halved the same way.
		/// </summary>
		public double HeadRadius
		{
			get { return 0.5 * this.ConnectorVM.Connector.Properties.DiagonalHeadDiameter; }
		}

		public double HeadThickness => this.ConnectorVM.Connector.Properties.HeadThickness;

		public virtual bool DrawHead => true;

		public virtual double HeadWasherThickness => this.ConnectorVM.Connector.Properties.WasherThickness;

		public double EndWasherThickness => this.ConnectorVM.Connector.Properties.WasherThickness;

		public virtual double HeadWasherDimension => 0.5 * this.ConnectorVM.Connector.Properties.WasherDiameter;
		public virtual double EndWasherDimension => 0.5 * this.ConnectorVM.Connector.Properties.WasherDiameter;

		public virtual WasherShape HeadWasherShape => WasherShape.Round;

		public WasherShape EndWasherShape => WasherShape.Round;

		public virtual bool DrawHeadWasher => this.ConnectorVM.Connector.Properties.WasherAtHeat;

		/// <summary>
		/// Headed and ShearLug anchors never draw an end washer, whatever WasherAtNut says. Every
		/// other connector follows WasherAtNut.
		/// </summary>
		public virtual bool DrawEndWasher
		{
			get
			{
				if (this.ConnectorVM is AnchorVM anchor)
				{
					switch (anchor.AnchorGrid.AnchorTypeData)
					{
						case SyneLin.Connections.Data.AnchorType.Headed:
						case SyneLin.Connections.Data.AnchorType.ShearLug:
							return false;
					}
					return this.ConnectorVM.Connector.Properties.WasherAtNut;
				}
				return this.ConnectorVM.Connector.Properties.WasherAtNut;
			}
		}

		public double NutRadius
		{
			get { return 0.5 * this.ConnectorVM.Connector.Properties.NutDiameter; }
		}

		public double NutThickness => this.ConnectorVM.Connector.Properties.NutThickness;

		/// <summary>
		/// Headed and ShearLug anchors have no nut. Every other connector, anchor or not, always
		/// draws one.
		/// </summary>
		public bool DrawNut 
		{
			get 
			{
				if (this.ConnectorVM is AnchorVM anchor)
				{
					switch (anchor.AnchorGrid.AnchorTypeData)
					{
						case SyneLin.Connections.Data.AnchorType.Headed:
						case SyneLin.Connections.Data.AnchorType.ShearLug:
							return false;
					}
					return true;
				}
				return true;
			}
		}

		public double ShankRadius
		{
			get { return 0.5 * this.ConnectorVM.Connector.Properties.Diameter; }
		}

		/// <summary>
		/// Headed and ShearLug anchors get minus the base plate thickness, so a 0.02 plate gives
		/// -0.02. Every other connector gets ShankRadius, so a 0.016 diameter gives 0.008.
		/// </summary>
		public double ShankExtension
		{
			get
			{
				if (this.ConnectorVM is AnchorVM anchor)
				{
					switch (anchor.AnchorGrid.AnchorTypeData)
					{
						case SyneLin.Connections.Data.AnchorType.Headed:
							return -anchor.AnchorGrid.BasePlate.Thickness;
						case SyneLin.Connections.Data.AnchorType.ShearLug:
							return -anchor.AnchorGrid.BasePlate.Thickness;
					}
					return this.ShankRadius;
				}
				return this.ShankRadius;
			}
		}

		public virtual double InnerLengthOfShank => this.ConnectorVM.InnerLengthOfShank;

		public IPoint3D InsertionPoint => this.ConnectorVM.GetInsertionPoint();

		/// <summary>
		/// Grid must implement IContact, or the direct cast throws InvalidCastException. A new
		/// Matrix44 is built around the grid LCS on each read.
		/// </summary>
		public virtual IMatrix44 FastenerLCS => new Matrix44(((SyneLin.Connections.Model.IContact)this.ConnectorVM.Grid).LCS);

		public object Bolt => this.ConnectorVM;

		public virtual IDictionary<BlockReferenceIdent, string> FastenerPartIdents => boltAssemblyPartIdents;

		public bool SimplifiedPresentation => connectionPresentSetup.ClippingBoxMode;

		public bool ColorFromSpectrum => connectionPresentSetup.DrawTemperature;

		#endregion BoltAssemblylDrawStrategyData
	}
}
