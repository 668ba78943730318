/*
 * Turns finite-element results of connection plates into scene viewmodels. Add walks the plates
 * that GetPlates yields, and the foundation surfaces when soil contact pressure is shown, and
 * passes one element and an outline for each to AddMesh. AddMesh gets colour groups, and
 * optionally mesh lines, from ResultMeshSceneGeometryFactory and wraps them with the outline in a
 * ResultMeshViewModel3D. CreateOutline and AddSegments flatten region outlines and openings into
 * point pairs. One id set, shared across a single Add call, keeps each element from being
 * contoured twice, and all viewmodels go to the scene in one batch at the end.
 */
namespace PrideZa.Connections.PresentationLogic.Scene
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using CI.Geometry3D;
    using CI.GraphicModel.Strategy.RegionStrategy;
    using GALVENO.Results;
    using GALVENO.Results.Presenter;
    using SyneLin.Connections.Model;
    using PrideZa.Diagnostics.Core;
    using PrideZa.Geometry;
    using PrideZa.Common.Presentation3D.ViewModels;
    using PrideZa.SteelCommon.Presentation3D.ViewModels;
    using PrideZa.SteelCommon.Scene3D;
    using AnalysisModelCreatorConnection;
    using AnalysisModel;
    using CI.StructModel.Structure;
    using Point3D = PrideZa.Geometry.Point3D;

    /// <summary>
    /// Builds results meshes and black mesh lines from the solver element data
    /// of the connection plates.
    /// </summary>
    public sealed class ConnectionResultMeshBuilder
    {
        /// <summary>
        /// Angle, in degrees, handed to GeomOperation.GetDiscretizedPolyline when curved edges are
        /// split into straight segments.
        /// </summary>
        private const double ArcFacetAngleDegrees = 20.0;
        /// <summary>
        /// Weight used for outline and mesh lines alike in every result viewmodel that AddMesh
        /// creates.
        /// </summary>
        private const float ResultMeshLineWeight = 0.32f;

        /// <summary>
        /// Handed to each ResultMeshViewModel3D that AddMesh creates.
        /// </summary>
        private readonly IIdeaStructuredLogger logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionResultMeshBuilder"/> class.
        /// </summary>
        /// <param name="logger"> Structured diagnostics logger used by viewmodel creation. </param>
        public ConnectionResultMeshBuilder(IIdeaStructuredLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Applies the global results settings to the results data.
        /// </summary>
        public static void ApplyReportSettings(
            IResultsData resultsData,
            IResultsSettingsGlobal settings)
        {
            // Assigns the settings object itself, so the later MeshDeformed and DrawMesh checks in
            // Add and AddMesh read these settings.
            resultsData.ResultsSettings.ResultsSettingsGlobal = settings;
        }

        /// <summary>
        /// Adds plate results, and foundation surfaces for soil contact pressure, to the scene.
        /// </summary>
        public void Add(
            ConnectionSceneViewModel3D scene,
            IConnectionModel model,
            IAnalysisModel analysisModel,
            IResultsData resultsData)
        {
            // Filled by AddMesh and added to the scene in a single call at the end.
            var meshes = new List<ViewModel3DBase>();
            // Shared by every AddMesh call in this Add, so an element id seen a second time gets
            // no contour.
            var contouredElementIds = new HashSet<int>();
            // When the deformed mesh is shown, plates start with an empty line list instead of
            // their undeformed outline.
            bool showDeformedModel = resultsData.ResultsSettings.ResultsSettingsGlobal.MeshDeformed;

            foreach (IPlate plate in GetPlates(model))
            {
                // Plates that are not IMember2D, or that have no 2D elements, produce no
                // viewmodel.
                IList<IElement2D> elements = (plate as IMember2D)?.Elements2D;
                if (elements == null || elements.Count == 0)
                {
                    continue;
                }

                var mesh = showDeformedModel
                    ? new List<Point3D>()
                    : CreateOutline(elements.Select(element => element.GeometricRegion));
                // The contour is built for the first element only, while the outline covers the
                // geometric regions of every element of the plate.
                AddMesh(meshes, scene, elements[0], mesh, analysisModel, resultsData, contouredElementIds);
            }

            // Foundation surfaces are drawn only for soil contact pressure.
            if (resultsData.ResultsSettings.TypeResults == TypeResults.SoilContactPressure)
            {
                foreach (var foundation in GetFoundationSurfaces(model))
                {
                    IElement2D element = foundation.Element;
                    IRegion3D region = foundation.Region;
                    // Unlike plates, the foundation outline is built even for the deformed model;
                    // a null region gives an empty outline.
                    AddMesh(
                        meshes,
                        scene,
                        element,
                        CreateOutline([region]),
                        analysisModel,
                        resultsData,
                        contouredElementIds);
                }
            }

            scene.AddViewModelEntities(meshes, true);
        }

        /// <summary>
        /// Creates a temporary Plate for each anchoring that has a concrete block, so that its
        /// first 2D element can be passed to the result factory.
        /// </summary>
        private static IEnumerable<(IElement2D Element, IRegion3D Region)> GetFoundationSurfaces(
            IConnectionModel model)
        {
            int maxPlateId = AnalysisModelCreatorOperations.GetMaxUidPlates(model);
            foreach (IAnchorGrid anchoring in AnalysisModelCreatorOperations.GetBasePlateAnchorings(model))
            {
                IConcreteBlock concreteBlock = anchoring.ConcreteBlock;
                if (concreteBlock == null)
                {
                    continue;
                }

                // The id sits above the largest plate id, for example maxPlateId 50, block id 3
                // and surface 2 give 50 + 3000 + 2 = 3052.
                var foundationPlate = new Plate
                {
                    UniqueId = maxPlateId + ((IConnectionPart)concreteBlock).UniqueId * 1000 + anchoring.ConcreteBlockSurfaceId,
                    Thickness = 0.001,
                };
                // The region is the block geometry only when the anchoring has a base plate;
                // otherwise it is null and only the contour is drawn.
                yield return (
                    ((IMember2D)foundationPlate).Elements2D[0],
                    anchoring.BasePlate != null ? concreteBlock.Geometry : null);
            }
        }

        /// <summary>
        /// Yields plates from three sources in turn: plates of beams, standalone parts that are
        /// plates, then weld plates from CreateModelWeldPlate.
        /// </summary>
        internal static IEnumerable<IPlate> GetPlates(IConnectionModel model)
        {
            foreach (IConnectedBeam beam in model.Beams.Values)
            {
                // CFS arm beams and beams not valid for analysis contribute no plates.
                if (beam.BeamType == BeamType.CfsArm || !((IConnectionPart)beam).IsValidForAnalysis)
                {
                    continue;
                }

                foreach (IPlate plate in ((ICompoundConnectionPart)beam).Plates.Values)
                {
                    yield return plate;
                }
            }

            foreach (IConnectionPart part in model.Parts.Values)
            {
                if (!part.IsValidForAnalysis)
                {
                    continue;
                }

                // Negative plates are skipped.
                if (part is IPlate plate && !plate.IsNegative())
                {
                    yield return plate;
                }
            }

            // Weld plates are yielded without the validity check applied to the other sources.
            foreach (IPlate virtualParent in AnalysisModelCreatorOperations.CreateModelWeldPlate(model))
            {
                yield return virtualParent;
            }
        }

        private void AddMesh(
            List<ViewModel3DBase> meshes,
            ConnectionSceneViewModel3D scene,
            IElement2D contouredElement,
            List<Point3D> lines,
            IAnalysisModel analysisModel,
            IResultsData resultsData,
            HashSet<int> contouredElementIds)
        {
            // Stays empty when the element was already contoured, so a repeat draws only its
            // lines.
            IReadOnlyList<ResultMeshColorGroup> colorGroups = Array.Empty<ResultMeshColorGroup>();

            // HashSet.Add returns false for an id already seen in this Add call, which skips the
            // factory.
            if (contouredElementIds.Add(contouredElement.Id))
            {
                // With DrawMesh on, the factory's mesh lines are appended to the caller's outline
                // list, so that list then holds both.
                if (resultsData.ResultsSettings.ResultsSettingsGlobal.DrawMesh)
                {
                    var mesh = ResultMeshSceneGeometryFactory.Create(
                        contouredElement,
                        analysisModel,
                        resultsData);
                    if (mesh != null)
                    {
                        colorGroups = mesh.ColorGroups;
                        lines.AddRange(mesh.MeshLines);
                    }
                }
                else
                {
                    // Without DrawMesh, only colour groups are created and the lines stay the
                    // outline alone.
                    colorGroups = ResultMeshSceneGeometryFactory.CreateColorGroups(
                        contouredElement,
                        analysisModel,
                        resultsData,
                        null);
                }
            }

            // With neither colours nor lines, no viewmodel is added.
            if (colorGroups.Count == 0
                && lines.Count == 0)
            {
                return;
            }

            // A null element name becomes an empty string; the lines list is used directly as
            // MeshLines.
            meshes.Add(new ResultMeshViewModel3D(
                scene,
                logger,
                new ResultMeshSceneGeometry
                {
                    Name = contouredElement.Name ?? string.Empty,
                    ColorGroups = colorGroups,
                    MeshLines = lines,
                    MeshLineColor = Color.Black,
                    MeshLineWeight = ResultMeshLineWeight
                }));
        }

        /// <summary>
        /// Null regions are skipped; each region adds its outline and then each opening, as
        /// consecutive start and end point pairs.
        /// </summary>
        private static List<Point3D> CreateOutline(IEnumerable<IRegion3D> regions)
        {
            var lines = new List<Point3D>();
            foreach (IRegion3D region in regions)
            {
                if (region == null)
                {
                    continue;
                }

                AddSegments(region.Outline, lines);
                foreach (IPolyLine3D opening in region.Openings)
                {
                    AddSegments(opening, lines);
                }
            }

            return lines;
        }

        private static void AddSegments(IPolyLine3D polyline, List<Point3D> lines)
        {
            // Curved edges are discretized into straight segments, two line points per segment.
            var discretized = GeomOperation.GetDiscretizedPolyline(polyline, false, ArcFacetAngleDegrees);
            // For example, a closed rectangle with four segments adds eight points, each corner
            // once as an end and once as a start.
            foreach (ISegment3D segment in discretized.Segments)
            {
                lines.Add(new Point3D(
                    segment.StartPoint.X,
                    segment.StartPoint.Y,
                    segment.StartPoint.Z));
                lines.Add(new Point3D(
                    segment.EndPoint.X,
                    segment.EndPoint.Y,
                    segment.EndPoint.Z));
            }
        }
    }
}
