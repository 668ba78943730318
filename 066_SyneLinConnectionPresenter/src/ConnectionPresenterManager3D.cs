/*
 * Chooses the presenter that draws each model item in the 3D connection view, and owns one scene
 * and one layer that it returns for every request. GetPresenter tests the item's runtime type
 * against a fixed chain of interfaces and view-model classes, in order, and builds a new presenter
 * for the first match, passing the shared presenter setup and, for some types, the viewport. Items
 * that match no branch, or whose branch conditions all fail, get null. Each call creates a fresh
 * presenter; nothing is cached.
 */
using CI.DataModel;
using CI.GraphicModel;
using CI.Presenter;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Presenters;
using System;
using System.Windows.Media.Media3D;
using CI.Geometry3D;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using SyneLin.OpenModel;
using CI.PresentationStrategy;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using SyneLin.ConnectionPresenter.Connection;
using CI.StructModel.Libraries.Material;
using CI.Common.UnitConverters;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Geometry2D;
using CI.Common;
using CI.Common.CheckMember;

namespace SyneLin.ConnectionPresenter
{
	internal class ConnectionPresenterManager3D : global::CI.Presenter.IPresenterManager
	{
		private IConnectionPresenterSetup connectionPresentSetup;
		private CI.GraphicModel.IScene3D scene3D;
		private IViewport viewport;
		/// <summary>
		/// Single layer with id 0 that GetLayer returns for every item.
		/// </summary>
		private Layer defaultLayer = new Layer(0, "Default");

		public ConnectionPresenterManager3D(IConnectionPresenterSetup connectionPresentSetup, IViewport viewport)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			// The scene is created once here; GetScene hands back this same instance, which the
			// owning presenter adds to the viewport.
			scene3D = new CI.Presenter.Scene3D();
			this.viewport = viewport;
		}

		public void AddPresenter(Type type, Lazy<IPresenter> presenter)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Branches are tried top to bottom, so an item that implements several of the tested types
		/// gets the presenter of the first one listed.
		/// </summary>
		public IPresenter GetPresenter(IModelItem dataElement)
		{
			if (dataElement is IConnectedBeam)
			{
				IConnectedBeam beam = dataElement as IConnectedBeam;
				// A rod gets the rod presenter only when the setup does not ask for the beam
				// model; otherwise the full connected-beam presenter is used.
				if (beam.IsRod() && !connectionPresentSetup.DrawBeamModel)
				{
					return new RodPresenter(connectionPresentSetup, beam);
				}
				return new ConnectedBeamPresenter(connectionPresentSetup, beam);
			}
			else if (dataElement is IWeld)
			{
				IWeld weld = dataElement as IWeld;
				if (weld.Geometry != null)
				{
					// The intermittent test comes first because an intermittent weld is also an
					// IWeld; both weld presenters get the same false argument.
					if (weld is IIntermittentWeld)
					{
						return new IntermittentWeldPresenter(connectionPresentSetup, weld, false);
					}
					return new WeldPresenter(connectionPresentSetup, weld, false);
				}
			}
			else if (dataElement is IPlate)
			{
				IPlate plate = dataElement as IPlate;
				// The last argument is true for every plate except one whose material is concrete.
				return new PlatePresenter(connectionPresentSetup, dataElement as IPlate, !(plate.Material is IMatConcrete));
			}
			else if (dataElement is ISolidBlock)
			{
				ISolidBlock block = dataElement as ISolidBlock;
				return new SolidBlockPresenter(connectionPresentSetup, block);
			}
			else if(dataElement is BoltedPlateVM)
			{
				BoltedPlateVM geometry = dataElement as BoltedPlateVM;
				// The plain plate presenter is wrapped in a slotted-hole decorator that also
				// receives the plate's fasteners.
				return new SlottedHoleDecorator(new PlatePresenter(connectionPresentSetup, geometry.BoltedPlate, true), geometry.Fasteners);
			}
			else if(dataElement is ContactPlaneVM)
			{
				return new ContactPlanePresenter(connectionPresentSetup, dataElement as ContactPlaneVM);
			}
            else if (dataElement is ConcreteBlockVM concreteBlock)
            {
                // Uses the plate geometry the view-model precomputed, and turns on custom labels
                // only when the view-model asks for surfaces of the actual operation.
                return new ConcreteBlockPresenter(connectionPresentSetup, concreteBlock.Geometry, concreteBlock.Subject, true)
                {
                    DrawCustomLabels = concreteBlock.DrawSurfacesForActualOperation
                };
            }
			else if(dataElement is AnchorVM)
			{
				return new AnchorPresenter(connectionPresentSetup, dataElement as AnchorVM);
			}
			else if(dataElement is BoltVM)
			{
				return new BoltPresenter(connectionPresentSetup, dataElement as BoltVM);
			}
			else if(dataElement is PinVM)
			{
				return new PinPresenter(connectionPresentSetup, dataElement as PinVM);
			}
			else if(dataElement is ILoadInPoint)
			{
				// A bare load in point gets fixed options, a new matrix, default edge flags and an
				// empty label; the LoadInPointVM branch below takes all of these from the
				// view-model instead.
				return new NodeLoadPresenter(connectionPresentSetup, null, dataElement as ILoadInPoint, new CI.Geometry3D.Matrix44(),
					true, false, true, false, default(BeamSegmentEndFlags), string.Empty, false);
			}
			else if(dataElement is IMember1D)
			{
				return new MemberSegmentPresenter(connectionPresentSetup, dataElement as IMember1D);
			}
			else if(dataElement is IWorkPlane)
			{
				return new WorkPlanePresenter(connectionPresentSetup, dataElement as IWorkPlane);
			}
			else if(dataElement is LoadInPointVM)
			{
				// Every positional option and every settable property (maximum unit check, unit
				// converters, disabled state, arrow scaling) is copied from the view-model.
				return new NodeLoadPresenter(connectionPresentSetup, null,
					(dataElement as LoadInPointVM).LoadInPoint, (dataElement as LoadInPointVM).GetCoordinateSystemMatrix(),
					(dataElement as LoadInPointVM).DisplayLoadLabel,
					(dataElement as LoadInPointVM).InvertedPresentation, (dataElement as LoadInPointVM).Is3DArrows,
					(dataElement as LoadInPointVM).SupportedEdge, (dataElement as LoadInPointVM).StaticBehavior,
					(dataElement as LoadInPointVM).Label, (dataElement as LoadInPointVM).OppositeDirection)
					{
						MaxUnitCheck = (dataElement as LoadInPointVM).MaxUnitCheck,
						ForceUnitConverter = (dataElement as LoadInPointVM).ForceUnitConverter,
						MomentUnitConverter = (dataElement as LoadInPointVM).MomentUnitConverter,
						IsDisabled = (dataElement as LoadInPointVM).IsDisabled,
						ArrowScaling = (dataElement as LoadInPointVM).ArrowScaling
					};
			}
			else if(dataElement is DimLineLinearVM)
			{
				return new DimensionLinearPresenter3D(dataElement as DimLineLinearVM);
			}
			else if (dataElement is DimLineAngularVM)
			{
				return new DimensionAngularPresenter3D(dataElement as DimLineAngularVM);
			}
			else if (dataElement is WeldedPartVM)
			{
				WeldedPartVM weldedPart = dataElement as WeldedPartVM;
				// Without local edges the whole welded part is drawn as a plate; with them the
				// local-plate presenter receives those edges. Both show edge numbers only when the
				// view-model requests it.
				if (weldedPart.LocalEdges == null)
				{
					return new PlatePresenter(connectionPresentSetup, weldedPart.WeldedPart as IPlate, true)
					{
						DrawCustomLabels = (dataElement as WeldedPartVM).DrawEdgeNumbers
					};
				}
				return new LocalPlatePresenter(connectionPresentSetup, weldedPart.WeldedPart as IPlate, weldedPart.LocalEdges, true)
				{
					DrawCustomLabels = (dataElement as WeldedPartVM).DrawEdgeNumbers
				};
			}
			else if (dataElement is SupportVM)
			{
				return new SupportPresenter3D(connectionPresentSetup, dataElement as SupportVM);
			}
			else if (dataElement is ForcesPositionVM)
			{
				var forcesPosition = dataElement as ForcesPositionVM;
				return new ForcesPositionPresenter(forcesPosition);
			}
			else if (dataElement is Diagram3DDataVM)
			{
				return new DiagramOnLinePresenter(dataElement as Diagram3DDataVM);
			}
			else if (dataElement is SimpleResultVM)
			{
				// A result is routed by its subject: concrete plates, other plates, anchors, then
				// connector view-models, then welds each get their own check presenter; any other
				// subject falls through to null.
				if ((dataElement as SimpleResultVM).Subject is IPlate)
				{
					IPlate plate = (dataElement as SimpleResultVM).Subject as IPlate;
					if (plate.Material is IMatConcrete)
					{
						return new SimpleConcreteBlockCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
					}
					return new SimplePlateCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
				}
				if ((dataElement as SimpleResultVM).Subject is AnchorVM)
				{
					return new SimpleAnchorCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
				}
				if ((dataElement as SimpleResultVM).Subject is ConnectorBaseVM)
				{
					return new SimpleBoltCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
				}
				if ((dataElement as SimpleResultVM).Subject is IWeld)
				{
					return new SimpleWeldCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
				}
			}
			else if (dataElement is ClippingBoxVM)
			{
				var clippingBox = dataElement as ClippingBoxVM;
				// Clipping boxes and leader lines are the items whose presenters also receive the
				// viewport.
				return new ClippingBoxPresenter(clippingBox, viewport, connectionPresentSetup);
			}
			else if (dataElement is LeaderLineVM)
			{
				var leader = dataElement as LeaderLineVM;
				return new LeaderLinePresenter(leader, viewport, connectionPresentSetup);
			}
			else if (dataElement is LTRElementVM)
			{
				var ltr = dataElement as LTRElementVM;
				return new LTRestraintPresenter(ltr, connectionPresentSetup);
			}
			else if (dataElement is PlateWeldClashElementVM)
			{
				var plateWeldClash = dataElement as PlateWeldClashElementVM;
				return new PlateWeldClashPresenter(connectionPresentSetup, plateWeldClash.PlateWeldClash);
			}

			// Reached when no branch returned, including a weld without geometry or a result whose
			// subject matches none of the tested types.
			return null;
		}

		public IScene3D GetScene()
		{
			return scene3D;
		}

		public ILayer GetLayer(IModelItem dataElement)
		{
			// The item is not looked at; every item shares the default layer.
			return defaultLayer;
		}
	}
}
