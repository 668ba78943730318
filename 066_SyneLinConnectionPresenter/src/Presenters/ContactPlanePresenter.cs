/*
 * Draws the overlap between neighbouring plates of a fastener grid as semi-transparent regions,
 * but only while a contact plane of the same grid operation is selected. PrepareDrawEntity
 * intersects each consecutive pair of plate outlines in the first plate's 2D system. SetRegion
 * then lifts each resulting piece onto that plate's face, and the presenter passes itself to a
 * region strategy, which reads Region and the other properties. Region is the state these steps
 * share: it is overwritten for every intersection piece, so each BuildDrawElement call must come
 * after its own SetRegion.
 */
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using CI.Geometry2D;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
	internal class ContactPlanePresenter : IPresenter,CI.Strategy.RegionStrategy.IRegionDrawStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;

		/// <summary>
		/// ConnectorGrid is captured from the contact plane here. The DataElement setter later
		/// replaces only ContactPlane, so drawing keeps using the grid given at construction.
		/// </summary>
		internal ContactPlanePresenter(IConnectionPresenterSetup connectionPresentSetup, ContactPlaneVM contactPlane)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			this.ConnectorGrid = contactPlane.ConnectorGrid;
			this.ContactPlane = contactPlane;
		}

		/// <summary>
		/// A value that is not a ContactPlaneVM leaves ContactPlane null after the "as" cast.
		/// </summary>
		public CI.DataModel.IModelItem DataElement { get => this.ContactPlane; set => this.ContactPlane = value as ContactPlaneVM; }
		/// <summary>
		/// Red with alpha 45 of 255, so the region fill is largely see-through.
		/// </summary>
		public Color Color { get => Color.FromArgb(45, 255, 0, 0); }
		public Enum TypeStrategy => this.RegionStrategy();
		public string FontFamilyName => "Tahoma";
		public float FontSize => connectionPresentSetup.Report ? 13 : 8.25f; 
		public string Label => string.Empty;
		public bool FillLabelBackGround => true;
		public Color LabelColor => Color.FromArgb(255, 0, 0, 0);

		public Color LabelBackgroundColor => Color.FromArgb(255,125,125,125);

		private Enum RegionStrategy()
		{
			return RegionStrategyTypes.CompleteWithOffsetOutlineOpaque;
		}

		/// <summary>
		/// Based on the presenter instance's hash, not on the contact plane's data.
		/// </summary>
		public int UniqueID => GetHashCode();
		public bool IsSelected { get; private set; }
		public CI.Geometry3D.IRegion3D Region { get; set; }

		public double OffsetX => 0;

		public double OffsetY => 0;

		public double OffsetZ => 0;

		public double ScaleXYZ => 1;

		public bool DrawNodeLabels => false;

		public int NodesCount => 0;

		public string GetNodeLabel(int nodeIndex)
		{
			return string.Empty;
		}

		public IPoint3D GetNode(int nodeIndex)
		{
			return null;
		}

		public Alignment Alignment => Alignment.Inside;

		public double Thickness => 0.0001;

		public Vector3D? Normal => null;

		public double InplaneOffset => 0;

		public IList<IMatrix44> LCS => new List<IMatrix44>();

		public double AxisLength => 0.1;

		/// <summary>
		/// Axes are requested only when this contact plane is among the selected items and the
		/// setup asks for LCS drawing. The same test drives all three axes.
		/// </summary>
		public bool DrawLCSAxisX => connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS;

		public bool DrawLCSAxisY => connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS;

		public bool DrawLCSAxisZ => connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS;

		public Color LCSAxisXColor => Colors.Red;

		public Color LCSAxisYColor => Colors.Green;

		public Color LCSAxisZColor => Colors.Blue;

		public bool DrawCustomLabels { get; set; }

		public IList<ElementLabel> CustomLabels => this.DrawCustomLabels ? new List<ElementLabel>() : null;

		private SyneLin.Connections.Model.IFastenerGrid ConnectorGrid { get; set; }
		private ContactPlaneVM ContactPlane { get; set; }

		public IDrawEntity PrepareDrawEntity()
		{
			IDrawEntity drawEntity = new DrawEntity();
			// True when any selected item is a contact plane whose grid has the same OperationId.
			// Selecting one contact plane of an operation therefore shows the overlaps for the
			// whole grid.
			bool any = this.connectionPresentSetup.SelectedItems.Any(x => x is ContactPlaneVM &&(x as ContactPlaneVM).ConnectorGrid.OperationId == this.ConnectorGrid.OperationId);
			// At least two parts are needed to form a pair; with fewer, an empty entity is
			// returned.
			if (any && this.ConnectorGrid.ConnectedParts.Count > 1)
			{
				// Pairs follow list order (0-1, then 1-2). Three parts give two intersections, and
				// parts 0 and 2 are never compared.
				for (int i = 1; i < this.ConnectorGrid.ConnectedParts.Count; i++)
				{
					IConnectorGridPart plate1 = this.ConnectorGrid.ConnectedParts[i - 1];
					IConnectorGridPart plate2 = this.ConnectorGrid.ConnectedParts[i];
					// Plate2's geometry is converted with plate1's LCS as well, so both outlines
					// are intersected in the same 2D system.
					var region1Old = Connections.Commands.GeometryTools.ConvertTo2D(plate1.Plate.Geometry,plate1.Plate.LCS);
					var region2 = Connections.Commands.GeometryTools.ConvertTo2D(plate2.Plate.Geometry,plate1.Plate.LCS);

					ClipperController clp = new ClipperController(region1Old, region2, 5, 1e8, false);
					var regionsData = clp.Intersection();
					// The overlap may come back as several regions. Each is drawn separately, and
					// its entities are appended to the one drawEntity.
					foreach (var item in regionsData.ToArray())
					{
						this.SetRegion(plate1.Plate, plate2.Plate, item);
						var strategy = StrategyFactory.GetRegionStrategy(TypeStrategy, true);
						// Marks the presenter as selected before the strategy reads it. This point
						// is reached only after the selection test above has passed.
						InitializePropertiesAccToSetup();
						if (strategy != null)
						{
							IDrawEntity tmpDrawEntity = strategy.BuildDrawElement(this);
							if (tmpDrawEntity != null)
							{
								foreach (var a in tmpDrawEntity.Entities)
									drawEntity.Entities.Add(a);
							}
						}
					}
				}
			}

			return drawEntity;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			if (this.ConnectorGrid == null) return null;
	
			List<IDrawEntity> drawEntityList = new List<IDrawEntity>();

			return drawEntityList;
		}

		private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
		{
		}


		private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
		{
			return false;
		}

		private void InitializePropertiesAccToSetup()
		{			
			this.IsSelected = true;
		}

		private void SetRegion(SyneLin.Connections.Model.IPlate plt1, SyneLin.Connections.Model.IPlate plt2, IRegion2D region)
		{
			Matrix44 matrix = new Matrix44(plt1.LCS);
			// Plate2's origin in plate1's local coordinates shows on which side of plate1 the
			// second plate lies.
			IPoint3D pltOrg = plt1.LCS.TransformToLCS(plt2.LCS.Origin);

			// Moves the region half a thickness toward plate2's side. For thickness 0.02 and
			// plate2's origin at local Z = 0.5 the shift is +0.01, and at Z = -0.5 it is -0.01. At
			// Z = 0, Math.Sign gives 0 and the region stays on plate1's mid-plane.
			IPoint3D pltShift = new Point3D(0, 0, Math.Sign(pltOrg.Z) * plt1.Thickness * 0.5);
			matrix.Origin = plt1.LCS.TransformToGCS(pltShift);

			var outlinePLy = region.Outline.ConvertPolyline2DTo3D();

			// Outline and openings are attached before the transform. The transform calls keep no
			// return value, so the region holds the same polyline objects that are transformed
			// next.
			Region3D r3d = new Region3D();
			r3d.Outline = outlinePLy;
			foreach (var opening in region.Openings)
			{
				var openingPLy = opening.ConvertPolyline2DTo3D();
				r3d.AddOpening(openingPLy);
			}

			GeomOperation.TransformToGCS(matrix, outlinePLy);
			for (int i = 0; i < r3d.OpeningsCount; i++)
			{
				var openingPLy = r3d.GetOpeningAt(i);
				GeomOperation.TransformToGCS(matrix, openingPLy);
			}

			// This Region is what the following BuildDrawElement call draws.
			Region = r3d;
		}
	}
}
