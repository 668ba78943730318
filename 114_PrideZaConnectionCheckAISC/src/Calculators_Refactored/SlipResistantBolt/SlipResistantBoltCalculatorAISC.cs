/*
 * Checks one preloaded slip-resistant bolt for one load case. The constructor gets the ASD or LRFD
 * subcode checks from the factory by design subcode, and Initialize copies the bolt's identity,
 * forces, areas and settings into ctx. ExecuteChecks then runs a fixed sequence: strengths,
 * pretension Tb, filler factor, Ksc, tension, punching and slip resistances, then the unity
 * checks. The subcode object reads and writes the same ctx, so Tb and ConstDu must exist before
 * Ksc, and Ksc and the filler factor before the slip resistance.
 */
using SyneLin.Connections;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Model;
using CI.StructModel.CodeEditions;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
	public class SlipResistantBoltCalculatorAISC
	{
		#region Private properties
		private IConnector connector { get; set; }

		private IList<IOpenConnectorGridPart> allConnectedPlates { get; set; }

		private IList<int> fillerPlatesIds { get; set; }

		///<summary>
		///Context
		///</summary>
		private readonly PreloadedBoltCheckResDataExt ctx;

		///<summary>
		///Steel specific settings
		///</summary>
		private readonly SteelUS steelSettings;

		///<summary>
		///Subcode specific checks
		///</summary>
		private readonly ISlipResistantBoltSubcodeChecksAISC slipResistantBoltSubcodeCalculatorAISC;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="SlipResistantBoltCalculatorAISC"/> class.
		/// </summary>
		public SlipResistantBoltCalculatorAISC(
			PreloadedBoltCheckResDataExt ctx,
			SteelCodeEdition designSubcode,
			SteelUS steelSettings)
		{
			// Null ctx or settings throw at once; designSubcode is passed to the factory
			// unchecked.
			ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));
            this.ctx = ctx;
			this.steelSettings = steelSettings;

            this.slipResistantBoltSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<ISlipResistantBoltSubcodeChecksAISC>(designSubcode);
        }
		#endregion

		#region Public methods

		public void Initialize(
			IConnector connector,
			IList<IOpenConnectorGridPart> allConnectedPlates,
			KeyValuePair<int, string> loadCase,
			BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
			IOpenConnectorGrid connectorGrid,
			IList<int> fillerPlatesIds)
		{
			this.connector = connector;
			this.allConnectedPlates = allConnectedPlates;
			this.fillerPlatesIds = fillerPlatesIds;

			ctx.Id = connector.UniqueId;
			ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
			ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
			ctx.LoadCaseId = loadCase.Key;
			ctx.LoadCase = loadCase.Value;

			ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
			ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
			// The largest shear-plane force governs; planes with 10 and 14 give 14.
			ctx.BoltShearForce = ctx.BoltShearForces.Max();

			ctx.ConnectorFu = connector.Properties.fu;
			ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
			ctx.SlipResistanceCoeff = steelSettings.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;
			// One shear plane is counted for each entry in the plane force collection.
			ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
			ctx.BoltShearType = connectorGrid.ApplyInteractionBolt;
			ctx.BoltHeadOrNutDimension =
				ConnectorCalculatorHelper.GetHeadMeanDimension(connector.Properties);
		}

		public void ExecuteChecks()
		{
			GetSubcodeCoefficient();

			GetMaterialProp();

			// Tb must be set before Ksc and the slip resistance, because both formulas read it.
			GetTb();

			GetFillersFactorHf();

			GetFactorKsc();

			BoltTensionResistanceCheck();

			BoltTensionPullOutResistanceCheck();

			BoltShearResistanceCheck();

			UnityCheckTensionExt();

			UnityCheckShearExt();

			MaxUnityCheckExt();

			CheckStatusExt();
		}
		#endregion

		#region Private Methods
		private void GetSubcodeCoefficient()
		{
			slipResistantBoltSubcodeCalculatorAISC.GetCoefficients(ctx, steelSettings);
		}

		private void GetMaterialProp()
		{
			string gradeName = connector.Properties.GradeName;
			ctx.Fnt = GenericCalculatorAISC.Fnt(gradeName, connector.Properties.fu);
			ctx.IsFntTableValue = GenericCalculatorAISC.HasTableStrengthValues(gradeName);
		}

		/// <summary>
		/// For example, Fu 800 and tensile area 100 give Tb = 0.7 × 800 × 100 = 56000.
		/// </summary>
		private void GetTb()
		{
			// Tb is minimum bolt tension of the turn-of-nut method
			ctx.Tb = 0.7 * ctx.ConnectorFu * ctx.ConnectorTensileArea;
		}

		private void GetFillersFactorHf()
		{
			// Counts the connected plates whose plate id appears in the filler list.
			int plateCount = allConnectedPlates.Count(p => fillerPlatesIds.Contains(p.Plate.UniqueId));

			// The 0.85 reduction applies only with two or more fillers; one filler or none keeps
			// 1.0.
			ctx.FillersFactorHf = plateCount > 1 ? 0.85 : 1.0;

		}

		private void GetFactorKsc()
		{
			// Set here because the subcode's Ksc formula divides by it.
			ctx.ConstDu = 1.13;
			slipResistantBoltSubcodeCalculatorAISC.GetFactorKsc(ctx);
		}

		private void BoltTensionResistanceCheck()
		{
			slipResistantBoltSubcodeCalculatorAISC.BoltTensionResistanceCheck(ctx);
		}

		private void BoltTensionPullOutResistanceCheck()
		{
			// The first and last plates in the list are taken as the outer plies for punching; an
			// empty list throws on this index.
			IOpenPlate firstPlate = allConnectedPlates[0].Plate;
			IList<IOpenConnectorGridPart> connectedPlates = allConnectedPlates;
			// The tension shall also not exceed the design tension strength
			BoltPunchingResults punchingResults = GenericCalculatorAISC.BoltTensionPullOutNominalStrength(firstPlate, connectedPlates[connectedPlates.Count - 1].Plate, ctx.BoltHeadOrNutDimension);
			ctx.BoltPunchingResistance = slipResistantBoltSubcodeCalculatorAISC.BoltDesignTensionPullOutResistance(ctx, punchingResults.Resistance);
			ctx.PlateThicknessForPunching = punchingResults.PlateThickness;
			ctx.PlateFuForPunching = punchingResults.PlateUltimateTensileStrength;
			
		}

		private void BoltShearResistanceCheck()
		{
			slipResistantBoltSubcodeCalculatorAISC.BoltShearResistanceCheck(ctx);
		}

		private void UnityCheckTensionExt()
		{			
			// Tension is compared with the smaller of bolt tension resistance and punching
			// resistance.
			ctx.UnityCheckTension = ctx.BoltTensionForce / Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
		}

		private void UnityCheckShearExt()
		{
			ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
		}

		private void MaxUnityCheckExt()
		{
			// ExecuteChecks does not set InteractionTensionShear, so whatever value ctx already
			// holds takes part in the maximum.
			ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension,
										ctx.UnityCheckShear,
										ctx.InteractionTensionShear }.Max();
		}

		private void CheckStatusExt()
		{
			// A ratio of exactly 1.0 still passes.
			ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
		}
		#endregion
	}
}
