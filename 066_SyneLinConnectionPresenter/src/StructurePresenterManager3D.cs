/*
 * Builds the presenter that draws one model item in a 3D connection view, picking the presenter
 * class from the item's runtime type. GetPresenter tests the item against a fixed chain of
 * interfaces and view-model classes in order, and the first match wins. Every presenter built with
 * a setup receives the one setup handed to the constructor. The scene is created once with the
 * manager and returned on each request, and every item is placed on the same default layer. Items
 * that match no branch get a null presenter, so callers must expect null.
 */
using CI.Common.CheckMember;
using CI.BasicTypes;
using CI.DataModel;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.Presenter;
using CI.GraphicModel;
using GALVENO.Results;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Shapes;
using SyneLin.ConnectionPresenter.Structure;
using SyneLin.Connections.Model;
using SyneLin.ConnectionStructuralElements.Model;
using SyneLin.ResultsConnectionPresenter;
using System;


namespace SyneLin.ConnectionPresenter
{
    internal class StructurePresenterManager3D : IPresenterManager
    {
        /// <summary>
        /// Setup shared by all presenters that take one; it is stored once in the constructor and
        /// never replaced.
        /// </summary>
        private IStructMemberPresenterSetup structMemberPresenterSetup;

        /// <summary>
        /// One scene per manager: GetScene hands back this same instance each time instead of
        /// building a new one.
        /// </summary>
        private IScene3D scene3D;

        public StructurePresenterManager3D(IStructMemberPresenterSetup structMemberPresenterSetup)
        {
            this.structMemberPresenterSetup = structMemberPresenterSetup;
            scene3D = new Scene3D();
        }

        /// <summary>
        /// Single layer with index 0 that GetLayer returns for any item, so layering here never
        /// depends on the item.
        /// </summary>
        private Layer defaultLayer = new Layer(0, "Default");

        /// <summary>
        /// Registrations passed here are not stored, so they have no effect on GetPresenter;
        /// presenter choice comes only from the type tests below.
        /// </summary>
        public void AddPresenter(Type type, Lazy<IPresenter> presenter)
        {
        }

        public IPresenter GetPresenter(IModelItem dataElement)
        {
            // Stays null when no branch matches, when a weld has no geometry, or when a simple
            // result's subject matches none of its cases.
            IPresenter presenter = null;

            // Branch order matters because an item that implements several of the tested types is
            // handled only by the first test it passes.
            if (dataElement is IPoint3D point3D)
            {
                presenter = new StructuralPoint3DPresenter(point3D, structMemberPresenterSetup);
            }
			else if (dataElement is IConnectedBeam beam)
            {
                // Beams that report themselves as rods get the rod presenter; all other connected
                // beams get the general beam presenter.
                presenter = beam.IsRod() ? 
                    new RodPresenter(structMemberPresenterSetup, beam) : 
                    new ConnectedBeamPresenter(structMemberPresenterSetup, beam);
            }
            else if (dataElement is IWeld weld)
            {
                // A weld without geometry has nothing to draw, so null is returned at once and no
                // weld presenter is built.
                if (weld.Geometry == null)
                    return presenter;

                // The intermittent test runs first because an intermittent weld is also an IWeld;
                // for example, such a weld gets IntermittentWeldPresenter, and a plain weld gets
                // WeldPresenter.
                presenter = weld is IIntermittentWeld ? new IntermittentWeldPresenter(structMemberPresenterSetup, weld, false) : new WeldPresenter(structMemberPresenterSetup, weld, false);
            }
            else if (dataElement is IPlate plate)
            {
                presenter = new PlatePresenter(structMemberPresenterSetup, plate, true);
            }
            
            else if(dataElement is ISolidBlock block)
            {
                presenter = new SolidBlockPresenter(structMemberPresenterSetup, block);
            }
            else if (dataElement is BoltedPlateVM boltedPlateVM)
            {
                // The plate presenter for the bolted plate is wrapped in a decorator that also
                // gets the plate's fasteners.
                presenter = new SlottedHoleDecorator(new PlatePresenter(structMemberPresenterSetup, boltedPlateVM.BoltedPlate, true), boltedPlateVM.Fasteners);
            }
            else if (dataElement is ContactPlaneVM contactPlaneVM)
            {
                presenter = new ContactPlanePresenter(structMemberPresenterSetup, contactPlaneVM);
            }
            else if (dataElement is ConcreteBlockVM concreteBlockVM)
            {
                // A concrete block is drawn with the plate presenter, using the block's geometry
                // as the plate.
                presenter = new PlatePresenter(structMemberPresenterSetup, concreteBlockVM.Geometry, true);
            }
            else if (dataElement is AnchorVM anchorVM)
            {
                presenter = new AnchorPresenter(structMemberPresenterSetup, anchorVM);
            }
            else if (dataElement is BoltVM boltVM)
            {
                presenter = new BoltPresenter(structMemberPresenterSetup, boltVM);
            }
            else if (dataElement is ILoadInPoint Loadvm3)
            {
                // An ILoadInPoint that reaches this branch is drawn with fixed settings: an empty
                // label, a newly constructed matrix and constant flags, unlike the view-model
                // branch below.
                presenter = new NodeLoadPresenter(structMemberPresenterSetup, null, Loadvm3, new Matrix44(), true, false, true, false, 0, string.Empty, false);
            }
            else if (dataElement is LoadInPointVM Loadvm)
            {
                // Reached only by a LoadInPointVM that did not already match ILoadInPoint; here
                // the coordinate system, label, direction flags and unit converters all come from
                // the view model.
                presenter = new NodeLoadPresenter(structMemberPresenterSetup, null, Loadvm.LoadInPoint, Loadvm.GetCoordinateSystemMatrix(), Loadvm.DisplayLoadLabel, Loadvm.InvertedPresentation, Loadvm.Is3DArrows, Loadvm.SupportedEdge, Loadvm.StaticBehavior, Loadvm.Label, Loadvm.OppositeDirection)
                { MaxUnitCheck = Loadvm.MaxUnitCheck, ForceUnitConverter = Loadvm.ForceUnitConverter, MomentUnitConverter = Loadvm.MomentUnitConverter, IsDisabled = Loadvm.IsDisabled, ArrowScaling = Loadvm.ArrowScaling };
            }
            else if (dataElement is IMember1D member1d)
            {
                presenter = new MemberSegmentPresenter(structMemberPresenterSetup, member1d);
            }
            else if(dataElement is IDesignMember dMnumber)
            {
                // The explicit cast throws InvalidCastException if the setup given to the
                // constructor does not also implement IConnectionPresenterSetup, so design members
                // need that richer setup.
                presenter = new DesignMemberPresenter((IConnectionPresenterSetup)structMemberPresenterSetup, dMnumber);
            }
            else if(dataElement is SyneLin.Connections.Model.IWorkPlane wPlane)
            {
                presenter = new WorkPlanePresenter(structMemberPresenterSetup, wPlane);
            }
            else if (dataElement is DimLineLinearVM dimLineLin)
            {
                // Dimension lines, force positions, diagrams and hinges are built without the
                // shared setup, from their view models alone.
                presenter = new DimensionLinearPresenter3D(dimLineLin);
            }
            else if (dataElement is WeldedPartVM weldedPart)
            {
                // Welded parts are drawn as plates, and DrawCustomLabels follows the part's
                // edge-number setting.
                presenter = new PlatePresenter(structMemberPresenterSetup, weldedPart.WeldedPart as IPlate, true) 
                { 
                    DrawCustomLabels = weldedPart.DrawEdgeNumbers
                };
            }
            else if(dataElement is SupportVM support)
            {
                presenter = new SupportPresenter3D(structMemberPresenterSetup, support);
            }
            else if (dataElement is ForcesPositionVM forcesPositionVM)
            {
                presenter = new ForcesPositionPresenter(forcesPositionVM);
            }
            else if(dataElement is IStructurePointSupportNode pointSupport)
            {
                // Structure point supports are tested before plain point support nodes, so an item
                // implementing both takes this branch; both are passed on as ISupportGeneral.
                presenter = new PointSupportPresenter(pointSupport as ISupportGeneral, structMemberPresenterSetup, true);
            }
            else if (dataElement is IPointSupportNode pointSupport2)
            {
                presenter = new PointSupportPresenter(pointSupport2 as ISupportGeneral, structMemberPresenterSetup, true);
            }
            else if (dataElement is Diagram3DDataVM twoPointDiagramVM)
            {
                presenter = new DiagramOnLinePresenter(twoPointDiagramVM);
            }
            else if (dataElement is SimpleResultVM simpleResultVM)
            {
                // The presenter is picked from the subject of the result, not from the result
                // itself.
                switch(simpleResultVM.Subject)
                {
                    case IPlate plate3:
                        // A plate made of concrete material gets the concrete block check
                        // presenter; any other plate gets the plate check presenter.
                        presenter = plate3.Material is CI.StructModel.Libraries.Material.IMatConcrete ? new SimpleConcreteBlockCheckPresenter(structMemberPresenterSetup, simpleResultVM) : new SimplePlateCheckPresenter(structMemberPresenterSetup, simpleResultVM);
                        break;
                    case AnchorVM anchor:
                        presenter = new SimpleAnchorCheckPresenter(structMemberPresenterSetup, simpleResultVM);
                        break;
                    case ConnectorBaseVM connector:
                        presenter = new SimpleBoltCheckPresenter(structMemberPresenterSetup, simpleResultVM);
                        break;
                    case IWeld weld2:
                        presenter = new SimpleWeldCheckPresenter(structMemberPresenterSetup, simpleResultVM);
                        break;
                }
            }
            else if (dataElement is PointLoadOnLineVM pointLoad)
            {
                presenter = new PointLoadOnLinePresenter(structMemberPresenterSetup, pointLoad);
            }
            else if (dataElement is LoadOnLineVM lineLoad)
            {
                presenter = new LineLoadPresenter(structMemberPresenterSetup, lineLoad);
            }
            else if (dataElement is LoadOnSurfaceVM loadOnSurface)
            {
                presenter = new LoadOnSurfacePresenter(structMemberPresenterSetup, loadOnSurface);
            }
            else if (dataElement is StrutVM strut)
            {
                presenter = new StrutPresenter(structMemberPresenterSetup, strut);
            }
            else if (dataElement is IRebarSingle rebarSingle)
            {
                presenter = new RebarSinglePresenter(structMemberPresenterSetup, rebarSingle);
            }
            else if (dataElement is IRebarGroup rebarGroup)
            {
                presenter = new RebarGroupPresenter(structMemberPresenterSetup, rebarGroup);
            }
            else if (dataElement is IRebarStirrup rebarStirrup)
            {
                presenter = new RebarStirrupPresenter(structMemberPresenterSetup, rebarStirrup);
            }
            else if (dataElement is IResultsBeamDrawData3D resultsBeamDrawData3D)
            {
                // The item is passed on as IResultsBeamDrawData3D, the type this branch has just
                // matched.
                presenter = new Member1DPresenter(dataElement as IResultsBeamDrawData3D, structMemberPresenterSetup, null, true);
            }
            else if (dataElement is HingeElementVM hingeElementVM)
            {
                presenter = new HingeInPointPresenter(hingeElementVM);
            }
            else if(dataElement is StructureNodeVM  structureNode)
            {
                presenter = new StructureNodePresenter(structureNode, structMemberPresenterSetup, true);
            }
            else if (dataElement is Structure.MemberSectionVM memberSectionVM)
            {
                presenter = new MemberSectionPresenter(memberSectionVM, structMemberPresenterSetup);
            }
            else if (dataElement is Structure.ReactionVM reactionVM)
            {
                presenter = new ReactionPresenter(reactionVM, structMemberPresenterSetup);
            }
            else if (dataElement is ConnectionCube connectionCube)
            {
                presenter = new ConnectionCubePresenter(connectionCube, structMemberPresenterSetup, false);
            }
            else if (dataElement is LTRElementVM ltElementVM)
            {
                presenter = new LTRestraintPresenter(ltElementVM, structMemberPresenterSetup);
            }
            // Returns a new presenter on each call; nothing is cached, so two calls with the same
            // item give two separate objects.
            return presenter;
        }

        public IScene3D GetScene()
        {
            // Returns the scene built in the constructor.
            return scene3D;
        }

        public ILayer GetLayer(IModelItem dataElement)
        {
            // The item is not inspected, so every item shares the default layer.
            return defaultLayer;
        }
    }   
}
