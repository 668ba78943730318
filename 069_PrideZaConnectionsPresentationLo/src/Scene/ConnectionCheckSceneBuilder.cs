/*
 * Builds the 3D scene for a connection check by turning analysed plates, fasteners, mortar joints,
 * welds, concrete blocks, timber member plates and fatigue sections into coloured view models. Add
 * returns early when the check has no results. Otherwise it creates one Parts collector that holds
 * the scene, check, model and label setting, and skips any plate id it has already drawn, so the
 * first step to reach a plate fixes its colour. Colours come from the temperature scale when the
 * check carries temperatures, and otherwise from utilisation or strain against the check limits.
 * Rods, member axes and labels go through a shared ConnectionSceneBuilder, and the scene receives
 * every collected view model in one call at the end.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.SharedSettings.Models;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Scene3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionCheckSceneBuilder
{
    /// <summary>
    /// Lifts an uncoiled member's strain just above the plastic strain limit when its local
    /// deformation check failed. For example, a limit of 5 becomes 5.005, so the value passed to
    /// plate colouring exceeds the limit.
    /// </summary>
    private const double FailedLocalDeformationFactor = 1.001;
    private readonly IIdeaStructuredLogger logger;
    private readonly ConnectionSceneBuilder memberBuilder;

    public ConnectionCheckSceneBuilder(IIdeaStructuredLogger logger)
    {
        this.logger = logger;
        // This one builder instance draws rods, axes and member labels, and Parts also uses it for
        // plate labels.
        memberBuilder = new ConnectionSceneBuilder(logger);
    }

    public void Add(
        ConnectionSceneViewModel3D scene,
        IConnectionModel model,
        ConnectionSceneCheck check,
        Colors colors,
        ConnectionSceneOptions options = default)
    {
        // With no results, nothing is added to the scene, not even rods, axes or member labels.
        if (check.Results == null)
        {
            return;
        }

        var parts = new Parts(scene, logger, check, model, memberBuilder, options.PlateLabels);

        // The order matters because AddPlate ignores plate ids that are already drawn. Member
        // plates with results keep their strain colour, and the zero-valued operation and timber
        // steps only colour plates that no earlier step drew.
        AddMemberPlates(model, parts);
        AddOperationPlates(model, parts);
        AddFasteners(model, parts);
        AddWelds(model, parts);
        AddConcreteBlocks(model, parts);
        AddTimberMemberPlates(model, parts);
        memberBuilder.AddRods(scene, model, parts.ViewModels);
        parts.AddFatigueSections(FatigueSectionSceneGeometryFactory.Create(check.Results, model));

        // Axes are drawn when member LCS is requested explicitly. Otherwise they appear only
        // outside temperature pictures and only when loads are not hidden.
        if (options.MemberLcs || (!parts.IsTemperaturePicture && !options.LoadsHidden))
        {
            memberBuilder.AddMemberAxes(scene, model, options.MemberLcs, parts.ViewModels);
        }

        memberBuilder.AddMemberLabels(scene, model, colors, parts.ViewModels, null);
        // All view models from every step, rods, axes and labels included, reach the scene here in
        // a single batch.
        scene.AddViewModelEntities(parts.ViewModels, true);
    }

    /// <summary>
    /// Handles three kinds of beam. Plates of dissipative beams get zero strain and no temperature
    /// whatever their results say, and uncoiled beams share one representative result. For other
    /// beams, only plates that have a result are drawn; plates without one are left for later
    /// steps.
    /// </summary>
    private static void AddMemberPlates(IConnectionModel model, Parts parts)
    {
        CheckResultsData results = parts.Check.Results;
        var dissipativeBeams = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations
            .DisspativeBeams(model).Values;

        foreach (IConnectedBeam beam in model.Beams.Values)
        {
            if (dissipativeBeams.Contains(beam))
            {
                foreach (IPlate plate in beam.Plates.Values)
                {
                    parts.AddPlate(plate, 0, null);
                }
            }
            else if (beam.IsUncoiled)
            {
                AddUncoiledMemberPlates(beam, parts);
            }
            else
            {
                foreach (IPlate plate in beam.Plates.Values)
                {
                    if (results.Plates.TryGetValue(plate.UniqueId, out var result))
                    {
                        parts.AddPlate(plate, result.MaxStrain, result.FireTemperature);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the first plate's result as the result for the whole beam. Nothing is drawn if the
    /// beam has no plates or that first plate has no result, and only plates listed in the result's
    /// Items get the shared strain and temperature.
    /// </summary>
    private static void AddUncoiledMemberPlates(IConnectedBeam beam, Parts parts)
    {
        CheckResultsData results = parts.Check.Results;
        IPlate? representativePlate = beam.Plates.Values.FirstOrDefault();

        if (representativePlate == null || !results.Plates.TryGetValue(representativePlate.UniqueId, out var plateResult))
        {
            return;
        }

        double plasticStrain = plateResult.MaxStrain;
        double limitPlasticStrain = parts.Check.Limits.LimitPlasticStrain;

        // For example, with a failed deformation check, a strain of 3 and a limit of 5, the plates
        // are drawn with 5.005. A strain already at or above the limit is kept unchanged.
        if (results.PlatesDeformation.TryGetValue(representativePlate.UniqueId, out var deformation) &&
            deformation.CheckStatus == false &&
            plasticStrain < limitPlasticStrain)
        {
            plasticStrain = limitPlasticStrain * FailedLocalDeformationFactor;
        }

        foreach (IPlate plate in beam.Plates.Values)
        {
            if (plateResult.Items.Contains(plate.UniqueId))
            {
                parts.AddPlate(plate, plasticStrain, plateResult.FireTemperature);
            }
        }
    }

    /// <summary>
    /// Only parts that are valid for analysis, are plates and are not negative are drawn. A plate
    /// without a result gets zero strain and no temperature, which shows as light grey in a
    /// temperature picture.
    /// </summary>
    private static void AddOperationPlates(IConnectionModel model, Parts parts)
    {
        foreach (IConnectionPart part in model.Parts.Values)
        {
            if (part.IsValidForAnalysis && part is IPlate plate && !plate.IsNegative())
            {
                if (parts.Check.Results.Plates.TryGetValue(plate.UniqueId, out var result))
                {
                    parts.AddPlate(plate, result.MaxStrain, result.FireTemperature);
                }
                else
                {
                    parts.AddPlate(plate, 0, null);
                }
            }
        }
    }

    private static void AddFasteners(IConnectionModel model, Parts parts)
    {
        // Records (base plate, block) pairs so that a mortar joint shared by several anchor grids
        // is drawn once.
        var drawnMortarJoints = new HashSet<(int BasePlateId, int BlockId)>();

        foreach (IFastenerGrid fastenerGrid in model.ConnectorGrids.Values)
        {
            if (!fastenerGrid.IsValidForAnalysis)
            {
                continue;
            }

            switch (fastenerGrid)
            {
                case IBoltGrid boltGrid:
                    AddBolts(boltGrid, parts);
                    break;
                case IPinGrid pinGrid:
                    AddPins(pinGrid, parts);
                    break;
                case IAnchorGrid anchorGrid:
                    AddAnchors(anchorGrid, parts);

                    // The set's Add runs last, so a pair is recorded only when the grid has a
                    // mortar joint and its block has a result.
                    if (MortarJointSceneGeometryFactory.HasMortarJoint(anchorGrid) &&
                        parts.TryGetBlockResult(anchorGrid.ConcreteBlock, out var blockResult) &&
                        drawnMortarJoints.Add((anchorGrid.BasePlate.UniqueId, anchorGrid.ConcreteBlock.UniqueId)))
                    {
                        parts.AddMortarJoint(anchorGrid, blockResult.UnityCheckStress);
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Colours each bolt of the grid by its own result. A grid whose geometry cannot be built is
    /// skipped, and bolts with no steel or timber result are not drawn.
    /// </summary>
    private static void AddBolts(IBoltGrid grid, Parts parts)
    {
        BoltGridSceneGeometry? geometry = FastenerSceneGeometryFactory.CreateBoltGrid(grid);
        if (geometry == null)
        {
            return;
        }

        CheckResultsData results = parts.Check.Results;
        // Shear-bearing grids read the pre-bolt results except in fatigue and fire-resistance
        // checks. For example, a shear-bearing grid in a fatigue check uses results.Bolts.
        bool usePreBolts = grid.ApplyInteractionBolt == BoltShearType.ShearBearing &&
                           parts.Check.AnalysisType is not ConnectionHeaderData.AnalysisCheckType.Fatigue
                               and not ConnectionHeaderData.AnalysisCheckType.FireResistance;
        var boltResults = usePreBolts ? results.PreBolts : results.Bolts;

        for (int index = 0; index < grid.Fasteners.Count; index++)
        {
            int boltId = grid.Fasteners[index].UniqueId;

            if (boltResults.TryGetValue(boltId, out var result))
            {
                parts.AddBolt(geometry, index, UnityCheck(result), result.FireTemperature);
            }
            else if (results.BoltCheckResDataTimbers.TryGetValue(boltId, out var timberResult))
            {
                parts.AddBolt(geometry, index, UnityCheck(timberResult), 0);
            }
        }
    }

    private static void AddPins(IPinGrid grid, Parts parts)
    {
        PinGridSceneGeometry? geometry = PinSceneGeometryFactory.Create(grid, false);
        if (geometry == null)
        {
            return;
        }

        for (int index = 0; index < grid.Fasteners.Count; index++)
        {
            if (parts.Check.Results.Pins.TryGetValue(grid.Fasteners[index].UniqueId, out var result))
            {
                parts.AddPin(geometry, index, UnityCheck(result), result.FireTemperature);
            }
        }
    }

    private static void AddAnchors(IAnchorGrid grid, Parts parts)
    {
        AnchorGridSceneGeometry? geometry = FastenerSceneGeometryFactory.CreateAnchorGrid(grid);
        if (geometry == null)
        {
            return;
        }

        CheckResultsData results = parts.Check.Results;

        for (int index = 0; index < grid.Fasteners.Count; index++)
        {
            int anchorId = grid.Fasteners[index].UniqueId;
            // When there is no entry, compressionResult stays null and the branches below treat it
            // that way.
            results.BoltsAnchorCompression.TryGetValue(anchorId, out var compressionResult);

            if (results.BoltsAnchor.TryGetValue(anchorId, out var tensionResult))
            {
                // A failed tension check shows as 1. A passing one takes the larger of the tension
                // and compression maxima, so 0.4 and 0.7 give 0.7, whatever the compression check
                // status is.
                double unityCheck = tensionResult.CheckStatus
                    ? Math.Max(tensionResult.MaxUnityCheck, compressionResult?.MaxUnityCheck ?? 0)
                    : 1;
                parts.AddAnchor(geometry, index, unityCheck, tensionResult.FireTemperature);
            }
            else if (compressionResult != null)
            {
                parts.AddAnchor(geometry, index, UnityCheck(compressionResult), compressionResult.FireTemperature);
            }
        }
    }

    /// <summary>
    /// A failed check maps to 1 whatever its maximum is, and a passing check returns its
    /// MaxUnityCheck, for example 0.83.
    /// </summary>
    private static double UnityCheck(PrideZa.ConnectionBasicTypes.BaseCheckResDataExt result)
    {
        return result.CheckStatus ? result.MaxUnityCheck : 1;
    }

    private static void AddWelds(IConnectionModel model, Parts parts)
    {
        foreach (IWeld weld in model.Welds.Values)
        {
            // The pattern matches only non-null welds whose UseMPC is false, so null welds and MPC
            // welds are skipped.
            if (weld is not { UseMPC: false })
            {
                continue;
            }

            WeldSceneGeometry? geometry = WeldSceneGeometryFactory.Create(weld);
            if (geometry == null)
            {
                continue;
            }

            // Both values start at 0, so a weld with no results is still drawn with zero
            // utilisation and zero temperature.
            double unityCheck = 0;
            double fireTemperature = 0;

            foreach (WeldCheckResData result in WeldResults(weld.UniqueId, parts.Check.Results))
            {
                unityCheck = Math.Max(unityCheck, result.UnityCheckStress);
                fireTemperature = Math.Max(fireTemperature, result.FireTemperature);
            }

            parts.AddWeld(geometry, unityCheck, fireTemperature);
        }
    }

    /// <summary>
    /// Returns group results whose Items contain the weld id, plus the weld's own entry if one
    /// exists. A result that appears in both sets shows up twice, which does not change the maxima
    /// taken in AddWelds.
    /// </summary>
    private static IEnumerable<WeldCheckResData> WeldResults(int weldId, CheckResultsData results)
    {
        IEnumerable<WeldCheckResData> coveringGroups = results.Welds.Values
            .Where(result => result.Items?.Contains(weldId) ?? false);

        return results.Welds.TryGetValue(weldId, out var singleResult)
            ? coveringGroups.Append(singleResult)
            : coveringGroups;
    }

    private static void AddConcreteBlocks(IConnectionModel model, Parts parts)
    {
        foreach (IConcreteBlock block in model.ConcreteBlocks.Values)
        {
            // Blocks without geometry are skipped, and so are blocks without a result.
            if (block.Geometry == null)
            {
                continue;
            }

            if (parts.TryGetBlockResult(block, out var result))
            {
                parts.AddConcreteBlock(block, result.UnityCheckStress);
            }
        }
    }

    /// <summary>
    /// Timber member plates are drawn with zero value and no temperature, but only when
    /// AddMemberPlates has not already drawn them from results.
    /// </summary>
    private static void AddTimberMemberPlates(IConnectionModel model, Parts parts)
    {
        foreach (IConnectedBeam beam in model.Beams.Values)
        {
            if (!beam.IsTimberSection())
            {
                continue;
            }

            foreach (IPlate plate in beam.Plates.Values)
            {
                parts.AddPlate(plate, 0, null);
            }
        }
    }

    /// <summary>
    /// Collector for a single Add call. It accumulates view models, keeps track of which plate ids
    /// are drawn, and works out every colour from the check's temperatures or limits.
    /// </summary>
    private sealed class Parts
    {
        private readonly HashSet<int> drawnPlateIds;
        private ConnectionSceneViewModel3D scene;
        private IIdeaStructuredLogger logger;
        private ConnectionSceneCheck check;
        private IConnectionModel model;
        private ConnectionSceneBuilder builder;
        private bool plateLabels;

        public Parts(
            ConnectionSceneViewModel3D scene,
            IIdeaStructuredLogger logger,
            ConnectionSceneCheck check,
            IConnectionModel model,
            ConnectionSceneBuilder memberBuilder,
            bool plateLabels)
        {
            this.scene = scene;
            this.logger = logger;
            this.check = check;
            this.model = model;
            builder = memberBuilder;
            this.plateLabels = plateLabels;
            drawnPlateIds = new HashSet<int>();
            ViewModels = new List<ViewModel3DBase>();
        }

        public ConnectionSceneCheck Check => check;

        public List<ViewModel3DBase> ViewModels { get; }

        public bool IsTemperaturePicture => check.Temperatures != null;

        /// <summary>
        /// A duplicate plate id returns at once, so only the first call for a plate takes effect.
        /// Labels are added only when at least one plate geometry was produced.
        /// </summary>
        public void AddPlate(IPlate plate, double value, double? temperature)
        {
            if (!drawnPlateIds.Add(plate.UniqueId))
            {
                return;
            }

            // In a temperature picture, a missing temperature or a null colour from the scale
            // falls back to light grey. Otherwise the colour depends on the material, the value
            // and the limits.
            Color color = IsTemperaturePicture
                ? (temperature.HasValue ? TemperatureColor(temperature.Value) : null) ?? Color.LightGray
                : ConnectionCheckColors.Plate(plate.Material, value, check.Limits);

            IReadOnlyList<PlateSceneGeometry> geometries = ConnectionPlateSceneGeometryFactory.Create(plate, model);

            foreach (PlateSceneGeometry geometry in geometries)
            {
                ViewModels.Add(new ConnectionPlateViewModel3D(scene, logger, geometry, color));
            }

            if (geometries.Count > 0)
            {
                AddLabels(
                    ConnectionPlateLabelSceneGeometryFactory.GetText(plate),
                    PlateSceneGeometryFactory.CreatePlate(plate),
                    color);
            }
        }

        public void AddBolt(BoltGridSceneGeometry grid, int index, double unityCheck, double temperature)
        {
            // Each bolt gets its own view model that shares the grid geometry but holds just its
            // own position.
            ViewModels.Add(new ConnectionBoltViewModel3D(scene, logger, grid, FastenerColor(unityCheck, temperature))
            {
                Positions = [grid.Positions[index]]
            });
        }

        public void AddPin(PinGridSceneGeometry grid, int index, double unityCheck, double temperature)
        {
            ViewModels.Add(new ConnectionPinViewModel3D(scene, logger, grid, FastenerColor(unityCheck, temperature))
            {
                Positions = [grid.Positions[index]]
            });
        }

        public void AddAnchor(AnchorGridSceneGeometry grid, int index, double unityCheck, double temperature)
        {
            // Reinforcement anchors are coloured by utilisation even in a temperature picture.
            Color color = grid.IsReinforcement
                ? ConnectionCheckColors.ReinforcementAnchor(unityCheck)
                : FastenerColor(unityCheck, temperature);

            ViewModels.Add(new ConnectionAnchorViewModel3D(scene, logger, grid, color)
            {
                Positions = [grid.Positions[index]],
                HookRotations = [grid.HookRotations.ElementAtOrDefault(index)]
            });
        }

        public void AddMortarJoint(IAnchorGrid grid, double unityCheck)
        {
            PlateSceneGeometry? geometry = MortarJointSceneGeometryFactory.Create(grid);
            if (geometry == null)
            {
                return;
            }

            // In a temperature picture, mortar joints use the colour for temperature 0, or light
            // grey.
            Color color = IsTemperaturePicture
                ? TemperatureColor(0) ?? Color.LightGray
                : ConnectionCheckColors.Plate(grid.ConcreteBlock.Material, unityCheck, check.Limits);

            ViewModels.Add(new ConnectionPlateViewModel3D(scene, logger, geometry, color));
            AddLabels(geometry.Name, geometry, color);
        }

        public void AddWeld(WeldSceneGeometry weld, double unityCheck, double temperature)
        {
            Color color = IsTemperaturePicture
                ? TemperatureColor(temperature) ?? Color.LightGray
                : ConnectionCheckColors.Weld(unityCheck, check.Limits);

            ViewModels.Add(new ConnectionWeldViewModel3D(scene, logger, weld, color));
        }

        public void AddConcreteBlock(IConcreteBlock block, double unityCheck)
        {
            PlateSceneGeometry? plateGeometry = PlateSceneGeometryFactory.CreateConcreteBlock(block);
            if (plateGeometry == null)
            {
                return;
            }

            // In a temperature picture, concrete blocks are translucent light grey rather than
            // coloured by utilisation.
            Color color = IsTemperaturePicture
                ? ConnectionCheckColors.Translucent(Color.LightGray)
                : ConnectionCheckColors.ConcreteBlock(unityCheck, check.Limits);

            ViewModels.Add(new ConnectionPlateViewModel3D(scene, logger, plateGeometry, color));
            AddLabels(plateGeometry.Name, plateGeometry, color);
        }

        public void AddFatigueSections(IEnumerable<PlateSceneGeometry> sections)
        {
            foreach (PlateSceneGeometry geometry in sections)
            {
                ViewModels.Add(new ConnectionPlateViewModel3D(scene, logger, geometry, ConnectionCheckColors.FatigueSection)
                {
                    TranslucentEdges = true
                });
            }
        }

        /// <summary>
        /// The lookup is keyed by block.Id, not UniqueId. It returns false with a null result when
        /// the results have no concrete block dictionary or no entry for the block.
        /// </summary>
        public bool TryGetBlockResult(
            IConcreteBlock block,
            out ConcreteBlockCheckResData result)
        {
            result = null;

            return check.Results.ConcreteBlocks?.TryGetValue(block.Id, out result) == true;
        }

        private void AddLabels(
            string text,
            PlateSceneGeometry geometry,
            Color color)
        {
            if (plateLabels)
            {
                // The geometry counts as translucent for labelling when the colour's alpha is
                // below 255.
                builder.AddPlateLabels(scene, text, geometry, color.A < byte.MaxValue, ViewModels);
            }
        }

        private Color FastenerColor(double unityCheck, double temperature)
        {
            Color result = ConnectionCheckColors.Fastener(unityCheck, check.Limits);
            // The temperature colour wins when there is one, and otherwise the utilisation colour
            // is used.
            return IsTemperaturePicture ? TemperatureColor(temperature) ?? result : result;
        }

        private Color? TemperatureColor(double temperature)
        {
            return ConnectionCheckColors.Temperature(check.Temperatures, temperature);
        }
    }
}
