/*
 * Checks one ordinary bolt for one load case: tension, shear, bearing on the bolt and on the
 * plates, and their interaction. Every value goes into the caller's ctx record. Initialize stores
 * the connector, plate lists and forces. ExecuteChecks then computes the resistances before the
 * unity checks, because each ratio divides by a resistance set earlier. The two per-plate maps
 * gather bearing resistances during the loops and are merged into ctx, so each plate gets the
 * lower of its two values.
 */
using CI.Analysis;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Section;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Calculators.Bolt;
using SyneLin.ConnectionCalculator.Calculators.Weld;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;

namespace PrideZa.ConnectionCheckHK.Calculators;

public class BoltCalculatorHK
{
    private readonly BoltCheckResDataExt ctx;

    private IConnector Connector { get; set; }

    private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

    private IList<double> EdgeDistances { get; set; }

    private IList<double> InterDistances { get; set; }

    private IList<int> FillerPlatesIDs { get; set; }

    /// <summary>
    /// Keyed by plate UniqueId and filled with Add, never cleared. A plate id that appears twice,
    /// or a second ExecuteChecks on the same instance, throws on the repeated key.
    /// </summary>
    private IDictionary<int, double> BoltBearingResistancesByPlateID { get; } = new Dictionary<int, double>();

    private IDictionary<int, double> ConPartsBearingResistancesByPlateID { get; } = new Dictionary<int, double>();

    public BoltCalculatorHK(BoltCheckResDataExt ctx)
    {
        ArgumentNullException.ThrowIfNull(ctx, "ctx");
        this.ctx = ctx;
    }

    /// <summary>
    /// FillerPlates gives the plate ids whose summed thickness drives the packing reduction.
    /// ConnectorsInBending only sets the IsBoltInBending flag.
    /// </summary>
    public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, IOpenConnectorGrid connectorGrid, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IList<double> edgeDistances, IList<double> interDistances, IConnectorData connectorData)
    {
        Connector = connector;
        AllConnectedPlates = allConnectedPlates;
        EdgeDistances = edgeDistances;
        InterDistances = interDistances;
        FillerPlatesIDs = connectorData.FillerPlates;
        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.BoreHoleDiameter = connector.Properties.BoreHole;
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
        ctx.ConnectorFy = connector.Properties.fy;
        ctx.ConnectorFu = connector.Properties.fu;
        ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
        ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
        ctx.ShearForcesInShearPlanes = ConnectorCalculatorHelper.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
        // Max throws on an empty sequence, so at least one shear force is needed.
        ctx.BoltShearForce = ctx.BoltShearForces.Max();
        ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);
        ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
        ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
        ctx.IsBoltInBending = ConnectorCalculatorHelper.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
        GetMaterialProperties();
    }

    /// <summary>
    /// The order matters. Tension, shear and bearing resistances must exist before the unity
    /// checks, and MaxUnityCheck must exist before CheckStatusExt reads it.
    /// </summary>
    public void ExecuteChecks()
    {
        BoltTensionResistanceCheck();
        BoltShearResistanceCheck();
        BearingResistanceCheck();
        UnityCheckTensionExt();
        UnityCheckShearExt();
        InteractionTensionShearExt();
        MaxUnityCheckExt();
        CheckStatusExt();
    }

    private void GetMaterialProperties()
    {
        ctx.Pt_HK = GenericCalculatorHK.GetSpecificBoltMaterialProperty(Connector.Properties, "Pt");
        ctx.Ps_HK = GenericCalculatorHK.GetSpecificBoltMaterialProperty(Connector.Properties, "Ps");
        ctx.Pbb_HK = GenericCalculatorHK.GetSpecificBoltMaterialProperty(Connector.Properties, "Pbb");
    }

    /// <summary>
    /// BetaPacking is reset to NaN on every call, so it shows as NaN when no reduction applies. The
    /// reduction applies only when the summed filler thickness exceeds d/3. For d = 20 the limit is
    /// 6.67. A 10 mm pack gives 180/(160+30) ≈ 0.947, and the result is capped at 1.
    /// </summary>
    private bool ImplementPlatePackagingReduction()
    {
        ctx.BetaPacking = double.NaN;
        if (GetPackingPlateThickness() && ctx.FillerPlatesPackTh > ctx.ConnectorDiameter / 3.0)
        {
            ctx.BetaPacking = Math.Min(9.0 * ctx.ConnectorDiameter / (8.0 * ctx.ConnectorDiameter + 3.0 * ctx.FillerPlatesPackTh), 1.0);
            return true;
        }

        return false;
    }

    private bool GetPackingPlateThickness()
    {
        // Only connected plates whose id is in FillerPlatesIDs count. FindAll returns an empty
        // list when none match, so the false branch covers that case.
        List<IOpenConnectorGridPart> fillerPlates = AllConnectedPlates.ToList().FindAll((IOpenConnectorGridPart p) => FillerPlatesIDs.Contains(p.Plate.UniqueId));
        if (fillerPlates != null && fillerPlates.Count > 0)
        {
            ctx.FillerPlatesPackTh = fillerPlates.Sum((IOpenConnectorGridPart p) => p.Plate.Thickness);
            return true;
        }

        return false;
    }

    private void BoltTensionResistanceCheck()
    {
        // Tension resistance is the tensile area times the Pt property.
        ctx.BoltTensionResistance = ctx.ConnectorTensileArea * ctx.Pt_HK;
    }

    private void BoltShearResistanceCheck()
    {
        // When the shear plane passes through the thread, the smaller tensile area is used.
        // Otherwise the gross area is used.
        double shearArea = (ctx.ShearPlaneThread ? ctx.ConnectorTensileArea : ctx.ConnectorGrossArea);
        ctx.BoltShearResistance = ctx.Ps_HK * shearArea;
        if (ImplementPlatePackagingReduction())
        {
            ctx.BoltShearResistance *= ctx.BetaPacking;
        }
    }

    private void BearingResistanceCheck()
    {
        BearingResistanceCheck_Bolt();
        BearingResistanceCheck_ConParts();
        // This minimum ignores the forces. The ratio-chosen governing plate on each side is
        // reported separately.
        ctx.BoltBearingResistance = Math.Min(ctx.BearingResistance_Bolt, ctx.BearingResistance_ConParts);
        // Entries are paired by plate key. A plate with no plate-side entry keeps the bolt-side
        // value. For each plate, the lower of the two resistances is
        // recorded.
        for (int i = 0; i < BoltBearingResistancesByPlateID.Count; i++)
        {
            KeyValuePair<int, double> boltEntry = BoltBearingResistancesByPlateID.ElementAtOrDefault(i);
            KeyValuePair<int, double> conPartsEntry = ConPartsBearingResistancesByPlateID.TryGetValue(boltEntry.Key, out var value) ? new KeyValuePair<int, double>(boltEntry.Key, value) : boltEntry;
            if (boltEntry.Value < conPartsEntry.Value)
            {
                ctx.BoltBearingResistancesByPlateID.Add(boltEntry.Key, boltEntry.Value);
            }
            else
            {
                ctx.BoltBearingResistancesByPlateID.Add(conPartsEntry.Key, conPartsEntry.Value);
            }
        }
    }

    private void BearingResistanceCheck_Bolt()
    {
        DecisivePlate fastenerBearingDecisivePlate = DecisivePlate.NotDetermined;
        double minRatio = double.MaxValue;
        for (int i = 0; i < AllConnectedPlates.Count; i++)
        {
            IOpenPlate openPlate = AllConnectedPlates[i].Plate;
            DecisivePlate decisivePlate = DecisivePlate.FromPlate(openPlate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(Connector, openPlate));
            double bearingResistance = ctx.ConnectorDiameter * decisivePlate.Thickness * ctx.Pbb_HK;
            // Every plate gets an entry here, so the merge below starts from a complete set of
            // plates.
            BoltBearingResistancesByPlateID.Add(openPlate.UniqueId, bearingResistance);
            if (bearingResistance / ctx.BoltBearForces[i] < minRatio)
            {
                minRatio = bearingResistance / ctx.BoltBearForces[i];
                ctx.BearingResistance_Bolt = bearingResistance;
                ctx.BearingForce_Bolt = ctx.BoltBearForces[i];
                fastenerBearingDecisivePlate = decisivePlate;
            }
        }

        ctx.FastenerBearingDecisivePlate = fastenerBearingDecisivePlate;
    }

    private void BearingResistanceCheck_ConParts()
    {
        DecisivePlate bearingDecisivePlate = DecisivePlate.NotDetermined;
        double minRatio = double.MaxValue;
        for (int i = 0; i < AllConnectedPlates.Count; i++)
        {
            IOpenPlate openPlate = AllConnectedPlates[i].Plate;
            DecisivePlate decisivePlate = DecisivePlate.FromPlate(openPlate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(Connector, openPlate));
            double edgeDistance = EdgeDistances[i];
            double interDistance = InterDistances[i];
            if (GenericCalculatorHK.GetPlateBearingStrength(openPlate.Material.AsSteel(), decisivePlate.Thickness, out var fpbn))
            {
                double bearingResistanceReductionFactor = GenericCalculatorHK.GetBearingResistanceReductionFactor(Connector, openPlate);
                double diameterResistance = bearingResistanceReductionFactor * ctx.ConnectorDiameter * decisivePlate.Thickness * fpbn;
                double edgeResistance = 0.5 * bearingResistanceReductionFactor * edgeDistance * decisivePlate.Thickness * fpbn;
                double interDistanceResistance = Math.Min(1.5 * interDistance * decisivePlate.Thickness * decisivePlate.UltimateStrength, 2.0 * ctx.ConnectorDiameter * decisivePlate.Thickness * ctx.ConnectorFu);
                double bearingResistance = Enumerable.Min(new double[3] { diameterResistance, edgeResistance, interDistanceResistance });
                ConPartsBearingResistancesByPlateID.Add(openPlate.UniqueId, bearingResistance);
                // The governing plate is picked the same way as on the bolt side: the lowest
                // resistance/force ratio, with the first plate kept on a tie.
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

    private void UnityCheckTensionExt()
    {
        ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
    }

    private void UnityCheckShearExt()
    {
        // Shear and both bearing ratios are folded into UnityCheckShearMax, which MaxUnityCheckExt
        // uses in place of the three separate values.
        ctx.UnityCheckShear = ctx.BoltShearForces.Max() / ctx.BoltShearResistance;
        ctx.UnityCheckBearing_Bolt = ctx.BearingForce_Bolt / ctx.BearingResistance_Bolt;
        ctx.UnityCheckBearing_ConParts = ctx.BearingForce_ConParts / ctx.BearingResistance_ConParts;
        ctx.UnityCheckShearMax = Enumerable.Max(new double[3] { ctx.UnityCheckShear, ctx.UnityCheckBearing_Bolt, ctx.UnityCheckBearing_ConParts });
    }

    private void InteractionTensionShearExt()
    {
        // Both forces are divided by 1.4 before their ratios are added. For example, with shear
        // 50/100 and tension 70/100: 0.357 + 0.5 = 0.857.
        ctx.InteractionTensionShear = ctx.BoltShearForce / 1.4 / ctx.BoltShearResistance + ctx.BoltTensionForce / 1.4 / ctx.BoltTensionResistance;
    }

    private void MaxUnityCheckExt()
    {
        ctx.MaxUnityCheck = Enumerable.Max(new double[3] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear });
    }

    private void CheckStatusExt()
    {
        // Passing needs strictly less than 1.0. A value of exactly 1.0 fails, and NaN also fails
        // because the comparison is false.
        ctx.CheckStatus = ctx.MaxUnityCheck < 1.0;
    }
}
