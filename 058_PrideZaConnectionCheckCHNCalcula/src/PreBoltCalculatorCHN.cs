using CI.Analysis;
using CI.BasicTypes;
using CI.Connections.Data.Detailing;
using CI.CrossSection.Shapes;
using CI.Geometry;
using CI.Geometry3D;
using CI.Result;
using SyneLin.Connections;
using SyneLin.Connections.Extentions;
using SyneLin.Connections.Model;
using PrideZa.BasicTypes;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes.Check.DTO;

namespace PrideZa.ConnectionCheckCHN.Calculators
{
	/// <summary>
	/// Represents the CHN preloaded bolt calculator.
	/// </summary>
	public class PreBoltCalculatorCHN
	{
		private readonly PreloadedBoltCheckResDataExt ctx;
		private readonly SteelCHN steelSettings;
		private IConnector connector;
		private GenericTable<double> boltPretensionForces;

		/// <summary>
		/// Initializes a new instance of the <see cref="PreBoltCalculatorCHN"/> class.
		/// </summary>
		/// <param name="ctx">The result context.</param>
		/// <param name="steelSettings">The CHN steel settings.</param>
		public PreBoltCalculatorCHN(PreloadedBoltCheckResDataExt ctx, SteelCHN steelSettings)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			ArgumentNullException.ThrowIfNull(steelSettings);
			this.ctx = ctx;
			this.steelSettings = steelSettings;
		}

		/// <summary>
		/// Initializes the calculator with the specified connector, load case, bolt internal forces, and bolt preload forces.
		/// </summary>
		/// <param name="connector">The connector.</param>
		/// <param name="loadCase">The load case.</param>
		/// <param name="boltInternalForcesShearPlanes">The bolt internal forces in shear planes.</param>
		/// <param name="boltPretensionForces">The bolt pretension forces.</param>
		public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, GenericTable<double> boltPretensionForces)
		{
			this.connector = connector;
			this.boltPretensionForces = boltPretensionForces;

			ctx.Id = connector.UniqueId;
			ctx.Name = $"{ConnectionBasicConstants.BoltLabel}{connector.UniqueId}";
			ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

			ctx.LoadCaseId = loadCase.Key;
			ctx.LoadCase = loadCase.Value;

			ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
			ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
			ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
			ctx.BoltShearForce = ctx.BoltShearForces.Max();
			ctx.ConnectorFu = connector.Properties.fu;
			ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.ConnectorBoreHole = connector.Properties.BoreHole;
			ctx.ConnectorDiameter = connector.Properties.Diameter;
			ctx.SlipResistanceCoeff = steelSettings.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;

			GetMaterialProperties();
		}

		/// <summary>
		/// Executes the checks of the calculator.
		/// </summary>
		public void ExecuteChecks()
		{
			// Preload comes first and tension before shear, because shear may derive the preload
			// from the tension resistance.
			GetPreloadedForce();
			BoltTensionResistanceCheck();
			BoltShearResistanceCheck();
			UnityCheckTensionExt();
			UnityCheckShearExt();
			InteractionTensionShearExt();
			MaxUnityCheckExt();
			CheckStatusExt();
		}

		/// <summary>
		/// Gets the material properties.
		/// </summary>
		private void GetMaterialProperties()
		{
			ctx.fbt_CHN = GenericCalculatorCHN.GetBoltTensileStrength(ctx.ConnectorFu);
			ctx.fbv_CHN = GenericCalculatorCHN.GetBoltShearStrength(ctx.ConnectorFu);
		}

		/// <summary>
		/// Gets the preloaded force.
		/// </summary>
		private void GetPreloadedForce()
		{
			// BoltPreloadedForce is only set here when the table supplies a value; otherwise
			// BoltShearResistanceCheck fills it.
			ctx.IsPreloadedForceTableValue = GenericCalculatorCHN.GetBoltPretensionForce(connector, boltPretensionForces, out double preloadForce);
			if (ctx.IsPreloadedForceTableValue)
			{
				ctx.BoltPreloadedForce = preloadForce;
			}
		}

		/// <summary>
		/// Checks the bolt tension resistance.
		/// </summary>
		public void BoltTensionResistanceCheck()
		{
			// A table preload gives 0.8 × P, for example 155 → 124. Otherwise it falls back to
			// tensile area × fbt.
			ctx.BoltTensionResistance = ctx.IsPreloadedForceTableValue ? 0.8 * ctx.BoltPreloadedForce : ctx.ConnectorTensileArea * ctx.fbt_CHN;
		}

		/// <summary>
		/// Checks the bolt shear resistance.
		/// </summary>
		public void BoltShearResistanceCheck()
		{
			ctx.PreBoltHoleFactor = GenericCalculatorCHN.GetShearResistanceReductionFactor(this.connector);

			if(!ctx.IsPreloadedForceTableValue)
			{
				// With no table preload, the preload is back-calculated so that 0.8 × preload
				// equals the tension resistance. This needs BoltTensionResistanceCheck to have run
				// first. Example: resistance 98 gives preload 122.5.
				ctx.BoltPreloadedForce = ctx.BoltTensionResistance / 0.8;
			}

			// Slip resistance is 0.9 × hole factor × friction coefficient × preload. Example: 0.9
			// × 1.0 × 0.45 × 155 = 62.775.
			ctx.BoltShearResistance = 0.9 * ctx.PreBoltHoleFactor * ctx.SlipResistanceCoeff * ctx.BoltPreloadedForce;
		}

		/// <summary>
		/// Calculates the unity check for bolt tension.
		/// </summary>
		public void UnityCheckTensionExt()
		{
			ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
		}

		/// <summary>
		/// Calculates the unity check for bolt shear.
		/// </summary>
		public void UnityCheckShearExt()
		{
			ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
		}

		/// <summary>
		/// Calculates the interaction check for bolt tension and shear.
		/// </summary>
		public void InteractionTensionShearExt()
		{
			// Linear interaction. Example: 0.5 + 0.4 = 0.9.
			ctx.InteractionTensionShear = ctx.BoltShearForce / ctx.BoltShearResistance + ctx.BoltTensionForce / ctx.BoltTensionResistance;
		}

		/// <summary>
		/// Calculates the maximum unity check.
		/// </summary>
		public void MaxUnityCheckExt()
		{
			ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShear, ctx.InteractionTensionShear }.Max();
		}

		/// <summary>
		/// Checks the status of the bolt calculator.
		/// </summary>
		public void CheckStatusExt()
		{
			// Strictly less than, so a utilisation of exactly 1.0 fails here, while it passes in
			// the ordinary bolt check.
			ctx.CheckStatus = ctx.MaxUnityCheck < 1.0;
		}
	}
}
