using CI.Analysis;
using CI.BasicTypes;
using CI.Geometry3D;
using CI.Result;
using SyneLin.Connections.Extentions;
using SyneLin.Connections.Model;
using PrideZa.BasicTypes;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections;
using CI.Connections.Data.Detailing;

namespace PrideZa.ConnectionCheckCHN.Calculators
{
	/// <summary>
	/// Represents the CHN bolt calculator.
	/// </summary>
	public class BoltCalculatorCHN
	{
		/// <summary>
		/// The result context for the bolt calculation.
		/// </summary>
		private readonly BoltCheckResDataExt ctx;

		/// <summary>
		/// Gets or sets the connector.
		/// </summary>
		/// <remarks>
		/// The connector is the component responsible for connecting two or more elements.
		/// </remarks>
		private IConnector Connector { get; set; }

		/// <summary>
		/// Gets or sets the list of all connected plates.
		/// </summary>
		private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

		/// <summary>
		/// Gets or sets the bolt class.
		/// </summary>
		private BoltClassCHN BoltClass { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BoltCalculatorCHN"/> class.
		/// </summary>
		/// <param name="ctx">The result context.</param>
		public BoltCalculatorCHN(BoltCheckResDataExt ctx)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			this.ctx = ctx;
		}

		/// <summary>
		/// Initializes the calculator with the specified connector, connected plates, and other parameters.
		/// </summary>
		/// <param name="connector">The connector.</param>
		/// <param name="allConnectedPlates">All connected plates.</param>
		/// <param name="loadCase">The load case.</param>
		/// <param name="boltInternalForcesShearPlanes">The bolt internal forces in shear planes.</param>
		/// <param name="boltLCS">The bolt local coordinate system.</param>
		/// <param name="connectorData">The connector data.</param>
		public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IConnectorData connectorData)
		{
			Connector = connector;
			AllConnectedPlates = allConnectedPlates;

			ctx.Id = connector.UniqueId;
			ctx.Name = $"{ConnectionBasicConstants.BoltLabel}{connector.UniqueId}";
			ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

			ctx.LoadCaseId = loadCase.Key;
			ctx.LoadCase = loadCase.Value;

			ctx.ConnectorDiameter = connector.Properties.Diameter;
			ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
			ctx.ConnectorFu = connector.Properties.fu;
			ctx.BoltTensionForce = ConnectorCalculatorHelper.GetTensionForce(boltInternalForcesShearPlanes);
			ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
			ctx.ShearForcesInShearPlanes = ConnectorCalculatorHelper.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
			// The design shear force is the largest of the per-plane shear forces.
			ctx.BoltShearForce = ctx.BoltShearForces.Max();
			ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);
			ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;

			ctx.IsBoltInBending = ConnectorCalculatorHelper.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);

			// Must run before ExecuteChecks, because the bearing check reads BoltClass.
			GetBoltProperties();
			GetMaterialProperties();
		}

		/// <summary>
		/// Executes the checks for the bolt calculator.
		/// </summary>
		public void ExecuteChecks()
		{
			// Order matters. Resistances must be set before the unity checks divide by them. The
			// bearing check also sets BoltBearingForce, which UnityCheckShearExt then reads.
			BoltTensionResistanceCheck();
			BoltShearResistanceCheck();
			BoltBearingResistanceCheck();
			UnityCheckTensionExt();
			UnityCheckShearExt();
			InteractionTensionShearExt();
			MaxUnityCheckExt();
			CheckStatusExt();
		}

		/// <summary>
		/// Gets the bolt properties.
		/// </summary>
		private void GetBoltProperties()
		{
			ctx.ConnectorEffDiameter = ConnectorCalculatorHelper.GetConnectorDiameterReducedByThread(Connector.Properties.ConnectorTensileArea);
			// Any assembly name containing an uppercase "C" selects SpecialBolt; every other name
			// selects StandardBolt.
			BoltClass = Connector.Properties.BoltAssemblyName.Contains("C") ? BoltClassCHN.SpecialBolt : BoltClassCHN.StandardBolt;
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
		/// Performs the bolt tension resistance check.
		/// </summary>
		private void BoltTensionResistanceCheck()
		{
			// Example: 245 × 400 = 98000.
			ctx.BoltTensionResistance = ctx.ConnectorTensileArea * ctx.fbt_CHN;
		}

		/// <summary>
		/// Performs the bolt shear resistance check.
		/// </summary>
		private void BoltShearResistanceCheck()
		{
			ctx.BoltShearResistance = ctx.ConnectorGrossArea * ctx.fbv_CHN;
		}

		/// <summary>
		/// Performs the bolt bearing resistance check.
		/// </summary>
		private void BoltBearingResistanceCheck()
		{
			DecisivePlate decisivePlate = DecisivePlate.NotDetermined;
			double minimalRatioBearingStrength = double.MaxValue;
			for (int i = 0; i < AllConnectedPlates.Count; i++)
			{
				IOpenPlate plate = AllConnectedPlates[i].Plate;
				DecisivePlate dPlate = DecisivePlate.FromPlate(plate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(Connector, plate));
				double fbc_CHN = GenericCalculatorCHN.GetPlateBearingStrength(dPlate.UltimateStrength, BoltClass);
				// Bearing resistance is diameter × plate thickness × bearing strength. Example: 20
				// × 10 × 470 = 94000.
				double boltBearingResistance = ctx.ConnectorDiameter * dPlate.Thickness * fbc_CHN;
				// Every plate's resistance is recorded, not just the governing one.
				ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, boltBearingResistance);
				// Plate i is paired with BoltBearForces[i], so both lists must follow the same
				// plate order. The governing plate has the smallest resistance-to-force ratio,
				// which means the highest bearing utilisation. Example: resistances 40 and 60 with
				// forces 10 and 20 give ratios 4 and 3, so the second plate governs. On a tie the
				// earlier plate stays. With no plates, the decisive plate stays NotDetermined.
				if (boltBearingResistance / ctx.BoltBearForces[i] < minimalRatioBearingStrength)
				{
					minimalRatioBearingStrength = boltBearingResistance / ctx.BoltBearForces[i];
					ctx.BoltBearingResistance = boltBearingResistance;
					ctx.BoltBearingForce = ctx.BoltBearForces[i];
					ctx.fbc_CHN = fbc_CHN;
					decisivePlate = dPlate;
				}
			}
			ctx.BearingDecisivePlate = decisivePlate;
		}

		/// <summary>
		/// Performs the unity check for bolt tension.
		/// </summary>
		private void UnityCheckTensionExt()
		{
			ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
		}

		/// <summary>
		/// Performs the unity check for bolt shear.
		/// </summary>
		private void UnityCheckShearExt()
		{
			ctx.UnityCheckShear = ctx.BoltShearForces.Max() / ctx.BoltShearResistance;
			ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
			// The reported shear utilisation is the worse of bolt shear and plate bearing.
			ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
		}

		/// <summary>
		/// Performs the interaction check for bolt tension and shear.
		/// </summary>
		private void InteractionTensionShearExt()
		{
			// Quadratic interaction. Example: tension ratio 0.6 and shear ratio 0.8 give √(0.36 +
			// 0.64) = 1.0.
			ctx.InteractionTensionShear = Math.Sqrt(Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2) + Math.Pow(ctx.BoltShearForce / ctx.BoltShearResistance, 2));
		}

		/// <summary>
		/// Calculates the maximum unity check.
		/// </summary>
		private void MaxUnityCheckExt()
		{
			// The bolt is governed by the largest of tension, shear/bearing and interaction.
			ctx.MaxUnityCheck = new double[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
		}

		/// <summary>
		/// Checks the status of the bolt calculator.
		/// </summary>
		private void CheckStatusExt()
		{
			// Uses !(x > 1.0), so a utilisation of exactly 1.0 passes. Missing bearing detailing
			// results count as satisfied.
			ctx.CheckStatus = !(ctx.MaxUnityCheck > 1.0)
				&& (ctx.BearingDetailingErrorsSNIP is null || ctx.BearingDetailingErrorsSNIP.AreAllDetailingChecksSatisfying());
		}
	}
}
