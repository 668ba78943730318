/*
 * Computes bearing checks for one anchor under one load case and writes every input and result
 * into the supplied ctx record. Initialize copies the connector, load-case and material values
 * into ctx and keeps the per-plate lists. ExecuteChecks then finds a governing plate on the anchor
 * side and on the plate side, and divides each side's force by its resistance. The plate lists,
 * the distance lists and ctx.BoltBearForces are read together by position i, so they must stay
 * aligned. Initialize has to run before ExecuteChecks, because the loops read the stored fields.
 */
using CI.Analysis;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionCheck;

namespace PrideZa.ConnectionCheckHK.Calculators;

public class AnchorCalculatorHK : IAnchorCalculator
{
    /// <summary>
    /// Caller-owned result record. Initialize and the checks only overwrite its fields, and the
    /// caller reads the outcome from it afterwards.
    /// </summary>
    private readonly AnchorCheckResDataExt ctx;

    private IConnector connector;

    /// <summary>
    /// Connected plates in the same order as ctx.BoltBearForces, edgeDistances and interDistances.
    /// Entry i of each list belongs to the same plate, so each list needs at least Count entries.
    /// </summary>
    private IList<IOpenConnectorGridPart> allConnectedPlates;

    private IList<double> edgeDistances;

    private IList<double> interDistances;

    public AnchorCalculatorHK(AnchorCheckResDataExt ctx)
    {
        ArgumentNullException.ThrowIfNull(ctx, "ctx");
        this.ctx = ctx;
    }

    /// <summary>
    /// Pbb_HK is set last, through GetMaterialProperties, because it reads the connector stored
    /// just before. The number of shear planes comes from the count of
    /// anchorBoltInternalForcesShearPlanes.
    /// </summary>
    public void Initialize(IConnector connector, IOpenAnchorGrid fanchorGrid, IList<IOpenConnectorGridPart> allConnectedPlates, IList<double> edgeDistances, IList<double> interDistances, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes)
    {
        ctx.Anchor = true;
        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
        ctx.ConnectorFu = connector.Properties.fu;
        // Yield strength comes from CalculatorUtil, using the anchor grid, rather than straight
        // from connector.Properties.
        ctx.ConnectorFy = CalculatorUtil.GetAnchorYieldStrength(fanchorGrid, connector);
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.BoreHoleDiameter = connector.Properties.BoreHole;
        // One bearing force per connected plate, read by index i in both bearing loops.
        ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
        this.connector = connector;
        this.allConnectedPlates = allConnectedPlates;
        this.edgeDistances = edgeDistances;
        this.interDistances = interDistances;
        GetMaterialProperties();
    }

    private void GetMaterialProperties()
    {
        ctx.Pbb_HK = GenericCalculatorHK.GetSpecificBoltMaterialProperty(connector.Properties, "Pbb");
    }

    public void ExecuteChecks()
    {
        // Bearing resistance must be computed first, because the unity check divides by the
        // anchor-side and plate-side resistances.
        AnchorBearingResistanceCheck();
        UnityCheckSBearing();
    }

    public void AnchorBearingResistanceCheck()
    {
        BearingResistanceCheck_Anchor();
        BearingResistanceCheck_ConParts();
        // Only this combined minimum is stored here. UnityCheckSBearing still pairs each side's
        // resistance with its own governing force.
        ctx.BearingResistance = Math.Min(ctx.BearingResistance_Anchor, ctx.BearingResistance_ConParts);
    }

    public void BearingResistanceCheck_Anchor()
    {
        DecisivePlate fastenerBearingDecisivePlate = DecisivePlate.NotDetermined;
        double minRatio = double.MaxValue;
        for (int i = 0; i < allConnectedPlates.Count; i++)
        {
            IOpenPlate openPlate = allConnectedPlates[i].Plate;
            DecisivePlate decisivePlate = DecisivePlate.FromPlate(openPlate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, openPlate));
            double bearingResistance = ctx.ConnectorDiameter * decisivePlate.Thickness * ctx.Pbb_HK;
            // The plate with the lowest resistance-to-force ratio wins, not the one with the
            // lowest resistance. For example, 100/50 = 2 beats 80/10 = 8. Strict < keeps the first
            // plate on a tie. A zero force gives an infinite ratio, so that plate is never chosen.
            // If every ratio is infinite, the plate stays NotDetermined.
            if (bearingResistance / ctx.BoltBearForces[i] < minRatio)
            {
                minRatio = bearingResistance / ctx.BoltBearForces[i];
                ctx.BearingResistance_Anchor = bearingResistance;
                ctx.BearingForce_Anhor = ctx.BoltBearForces[i];
                fastenerBearingDecisivePlate = decisivePlate;
            }
        }

        ctx.FastenerBearingDecisivePlate = fastenerBearingDecisivePlate;
    }

    public void BearingResistanceCheck_ConParts()
    {
        DecisivePlate bearingDecisivePlate = DecisivePlate.NotDetermined;
        double minRatio = double.MaxValue;
        for (int i = 0; i < allConnectedPlates.Count; i++)
        {
            IOpenPlate openPlate = allConnectedPlates[i].Plate;
            DecisivePlate decisivePlate = DecisivePlate.FromPlate(openPlate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, openPlate));
            double edgeDistance = edgeDistances[i];
            double interDistance = interDistances[i];
            // A plate is skipped when no bearing strength is found for its steel and thickness. If
            // every plate is skipped, BearingDecisivePlate stays NotDetermined and the _ConParts
            // fields keep their earlier values.
            if (GenericCalculatorHK.GetPlateBearingStrength(openPlate.Material.AsSteel(), decisivePlate.Thickness, out var fpbn))
            {
                double bearingResistanceReductionFactor = GenericCalculatorHK.GetBearingResistanceReductionFactor(connector, openPlate);
                double diameterResistance = bearingResistanceReductionFactor * ctx.ConnectorDiameter * decisivePlate.Thickness * fpbn;
                double edgeResistance = 0.5 * bearingResistanceReductionFactor * edgeDistance * decisivePlate.Thickness * fpbn;
                double interDistanceResistance = Math.Min(1.5 * interDistance * decisivePlate.Thickness * decisivePlate.UltimateStrength, 2.0 * ctx.ConnectorDiameter * decisivePlate.Thickness * ctx.ConnectorFu);
                // With d = 20, t = 10, fpbn = 460 and factor 1: the diameter term is 92000 and the
                // edge term with e = 30 is 69000. With p = 60, plate strength 430 and fu = 800,
                // the last term is min(387000, 320000). So the edge term of 69000 governs.
                double bearingResistance = Enumerable.Min(new double[3] { diameterResistance, edgeResistance, interDistanceResistance });
                if (bearingResistance / ctx.BoltBearForces[i] < minRatio)
                {
                    minRatio = bearingResistance / ctx.BoltBearForces[i];
                    ctx.BearingResistance_ConParts = bearingResistance;
                    ctx.BoltMinEdgeDist = edgeDistance;
                    ctx.BoltMinInterDist = interDistance;
                    ctx.BearingForce_ConParts = ctx.BoltBearForces[i];
                    bearingDecisivePlate = decisivePlate;
                    ctx.CriticalPlateBearingStrength_ConParts = fpbn;
                    ctx.BoltHoleBearResRedFactor = bearingResistanceReductionFactor;
                }
            }
        }

        ctx.BearingDecisivePlate = bearingDecisivePlate;
    }

    public void UnityCheckSBearing()
    {
        // Each side's force is divided by its own resistance, and the higher ratio governs.
        ctx.UnityCheckBearing = Math.Max(ctx.BearingForce_Anhor / ctx.BearingResistance_Anchor, ctx.BearingForce_ConParts / ctx.BearingResistance_ConParts);
    }
}
