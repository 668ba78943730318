/*
 * Runs a slip-resistance check for one preloaded bolt under one load case and writes the results
 * into ctx. Initialize copies the forces, the connector data and the friction coefficient from the
 * steel settings. ExecuteChecks then works out the preload from the tensile area and a minimum
 * proof load looked up by assembly name. It compares the shear force with the slip resistance,
 * adds tension to get an interaction ratio, and passes the bolt when the larger ratio is below 1.
 */
using CI.Analysis;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckHK.Calculators;

public class PreBoltCalculatorHK
{
    private readonly PreloadedBoltCheckResDataExt ctx;

    private readonly SteelHKG steelSettings;

    private IConnector connector;

    public PreBoltCalculatorHK(PreloadedBoltCheckResDataExt ctx, SteelHKG steelSettings)
    {
        ArgumentNullException.ThrowIfNull(ctx, "ctx");
        ArgumentNullException.ThrowIfNull(steelSettings, "steelSettings");
        this.ctx = ctx;
        this.steelSettings = steelSettings;
    }

    public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes)
    {
        this.connector = connector;
        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
        ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
        ctx.BoltShearForce = ctx.BoltShearForces.Max();
        ctx.ConnectorFu = connector.Properties.fu;
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorBoreHole = connector.Properties.BoreHole;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.SlipResistanceCoeff = steelSettings.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;
        ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
    }

    /// <summary>
    /// BoltShearResistanceCheck must run first, because both unity steps divide by
    /// BoltShearResistance.
    /// </summary>
    public void ExecuteChecks()
    {
        BoltShearResistanceCheck();
        UnityCheckShearExt();
        InteractionTensionShearExt();
        MaxUnityCheckExt();
        CheckStatusExt();
    }

    /// <summary>
    /// This always returns true, so the guarded branches always run. The preload is recomputed each
    /// time it is called.
    /// </summary>
    private bool GetPreloadedForce()
    {
        double preBoltMinProofLoad = GenericCalculatorHK.GetPreBoltMinProofLoad(connector.Properties.BoltAssemblyName);
        ctx.BoltPreloadedForce = ctx.ConnectorTensileArea * preBoltMinProofLoad;
        return true;
    }

    public void BoltShearResistanceCheck()
    {
        if (GetPreloadedForce())
        {
            ctx.PreBoltHoleFactor = GenericCalculatorHK.GetShearResistanceReductionFactor(connector);
            // Example: area 245 × proof load 600 gives a preload of 147000. With hole factor 1 and
            // friction 0.35, the resistance is 0.9 × 0.35 × 147000 = 46305.
            ctx.BoltShearResistance = 0.9 * ctx.PreBoltHoleFactor * ctx.SlipResistanceCoeff * ctx.BoltPreloadedForce;
        }
    }

    public void UnityCheckShearExt()
    {
        ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
    }

    public void InteractionTensionShearExt()
    {
        if (GetPreloadedForce())
        {
            // The shear ratio plus tension over 0.9 times the preload. For example, 20000/46305 +
            // 30000/(0.9 × 147000) ≈ 0.432 + 0.227 = 0.659.
            ctx.InteractionTensionShear = ctx.BoltShearForce / ctx.BoltShearResistance + ctx.BoltTensionForce / 0.9 / ctx.BoltPreloadedForce;
        }
    }

    public void MaxUnityCheckExt()
    {
        ctx.MaxUnityCheck = Enumerable.Max(new double[2] { ctx.UnityCheckShear, ctx.InteractionTensionShear });
    }

    public void CheckStatusExt()
    {
        // A value of exactly 1.0 or NaN fails.
        ctx.CheckStatus = ctx.MaxUnityCheck < 1.0;
    }
}
