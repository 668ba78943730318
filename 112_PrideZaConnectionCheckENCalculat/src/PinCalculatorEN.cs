/*
 * Checks one pin connector for one load case and writes every input, intermediate value and result
 * into the result object given to the constructor. Initialize copies identity and load-case data,
 * derives per-plane shear and bearing forces and per-element bending magnitudes, and reads the
 * partial factors. ExecuteChecks must come after it, because its resistances divide by those
 * factors and its bearing loops index the forces Initialize stored. ExecuteChecks then reads pin
 * geometry and strength, picks the most utilised plate, computes resistances and
 * force-to-resistance ratios, and ends with the governing maxima and a pass flag. Extra bearing,
 * bending and contact-stress checks run only when the grid marks the pin as replaceable.
 */
using CI.Analysis;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckEN.Calculators
{
	/// <summary>
	/// Holds no results of its own: every value it produces is written to ctx, so one instance is
	/// tied to one result object.
	/// </summary>
	public class PinCalculatorEN
	{
        /// <summary>
        /// Result object shared with the caller; it is filled in place and is both the input store
        /// and the output of the checks.
        /// </summary>
        private readonly PinCheckResDataExt ctx;
        private readonly SteelEN steelSettings;

        /// <summary>
        /// Both arguments are checked for null here, so later members can dereference them without
        /// further checks.
        /// </summary>
        public PinCalculatorEN(PinCheckResDataExt ctx, SteelEN steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }

        /// <summary>
        /// Must run before ExecuteChecks, which reads PinBearingForces, PinShearForce,
        /// PinBendingForce and the gamma factors stored here.
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            IDictionary<int, float[][]> pinInternalForcesAllElesSections)
        {
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.PinLabel + connector.UniqueId;
            ctx.PinAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            ctx.PinShearForces = ConnectorCalculatorHelper.CalculateShearForces(boltInternalForcesShearPlanes);
            // The governing shear is the largest per-plane value; Max throws if the helper returns
            // an empty sequence.
            ctx.PinShearForce = ctx.PinShearForces.Max();
            ctx.PinBearingForces = ConnectorCalculatorHelper.CalculateBearForces(boltInternalForcesShearPlanes);
            // Produces one bending magnitude per element in the dictionary, and the largest
            // becomes the governing bending value on the next line.
            ctx.PinBendingForces = CalculateAbsMaxPinBendingMoment(pinInternalForcesAllElesSections);
            ctx.PinBendingForce = ctx.PinBendingForces.Max();
            ctx.PinAllElementsAllSectionsForcesForDiagram = pinInternalForcesAllElesSections;

            // Set partial safety factors
            SetPartialSafetyFactors();
        }

        /// <summary>
        /// Steps run in dependency order: properties first, then resistances, then ratios that
        /// divide by them, then maxima built from the ratios. Reordering would leave later steps
        /// reading unset ctx values.
        /// </summary>
        public void ExecuteChecks(IOpenPinGrid connectorGrid)
        {
            // Also sets IsPinReplaceable, which the branch below depends on, so this call must
            // stay first.
            SetConnectorProperties(connectorGrid);
            BearingResistanceData bearingResistanceData = GetBearingResistanceData(connectorGrid);
            SetCommonBearingResults(bearingResistanceData);

            ctx.PinShearResistance = GetPinShearResistance();
            ctx.PinBearingResistance = GetPinBearingResistance(bearingResistanceData);
            ctx.PinBendingResistance = GetPinBendingResistance();

            ctx.UnityCheckPinShear = GetUnityCheckPinShear();
            ctx.UnityCheckPinBearing = GetUnityCheckPinBearing();
            ctx.UnityCheckPinBending = GetUnityCheckPinBending();
            ctx.UnityCheckPinCombinedShearAndBending = GetUnityCheckPinCombinedShearAndBending();

            // When this is false the replaceable resistances and ratios are not computed here, yet
            // GetMaxUnityCheckShear and GetMaxUnityCheck still read them from ctx.
            if (ctx.IsPinReplaceable)
            {
                ctx.PinReplaceableBearingResistance = GetPinReplaceableBearingResistance(bearingResistanceData);
                ctx.PinReplaceableBendingResistance = GetPinReplaceableBendingResistance();
                ContactBearingStressData contactBearingStressData = GetContactBearingStressData(connectorGrid);
                SetContactBearingStressResults(contactBearingStressData);
                ctx.UnityCheckPinReplaceableBearing = GetUnityCheckPinReplaceableBearing();
                ctx.UnityCheckPinReplaceableBending = GetUnityCheckPinReplaceableBending();
                ctx.UnityCheckPinReplaceableContactBearing = GetUnityCheckPinReplaceableContactBearing();
            }

            // The decisive values come after the optional branch because, for a replaceable pin,
            // they take the larger of the basic and replaceable ratios.
            ctx.UnityCheckPinBearingDecisive = GetUnityCheckPinBearingDecisive();
            ctx.UnityCheckPinBendingDecisive = GetUnityCheckPinBendingDecisive();
            ctx.MaxUnityCheckShear = GetMaxUnityCheckShear();
            ctx.MaxUnityCheck = GetMaxUnityCheck();
            ctx.CheckStatus = GetCheckStatus();
        }

        private void SetPartialSafetyFactors()
        {
            ctx.GammaM0 = steelSettings.Calculation.Analysis.CodeFactors.GammaM0;
            ctx.GammaM2 = steelSettings.Calculation.Analysis.CodeFactors.GammaM2;
            ctx.GammaMfi = steelSettings.Calculation.Analysis.CodeFactors.GammaMfi;
            ctx.GammaM6ser = 1.0;   // Is currently fixed according to the EN 1993-1-8.
        }

        private void SetConnectorProperties(IOpenPinGrid pinGrid)
        {
            ctx.PinCrossSectionalArea = pinGrid.FastenerProperties.ConnectorGrossArea;
            ctx.PinDiameter = pinGrid.FastenerProperties.Diameter;
            ctx.PinHoleDiameter = pinGrid.FastenerProperties.BoreHole;
            ctx.PinUltimateTensileStrength = pinGrid.FastenerProperties.fu;
            ctx.PinYieldStrength = pinGrid.FastenerProperties.fy;

            ctx.PinSectionModulus = ConnectorCalculatorHelper.GetConnectorElasticSectionModulus(pinGrid.FastenerProperties.Diameter);

            ctx.IsPinReplaceable = pinGrid.IsReplaceablePin;
        }

        /// <summary>
        /// Example: area 314 mm², fu 600 MPa, GammaM2 1.25 gives 0.6 × 314 × 600 / 1.25 = 90432 N.
        /// </summary>
        private double GetPinShearResistance()
        {
            return 0.6 * ctx.PinCrossSectionalArea * ctx.PinUltimateTensileStrength / ctx.GammaM2;
        }        

        /// <summary>
        /// Scales the base bearing value (thickness × diameter × decisive fy) of the governing
        /// plate. Example: t 10, d 20, fy 355, GammaM0 1.0 gives 1.5 × 71000 = 106500.
        /// </summary>
        private double GetPinBearingResistance(BearingResistanceData bearingResistanceData)
        {
            return 1.5 * bearingResistanceData.BaseBearingResistance / ctx.GammaM0;
        }        

        /// <summary>
        /// Uses the same base value as the basic bearing check, but with a smaller factor and
        /// GammaM6ser (fixed at 1.0) as the divisor.
        /// </summary>
        private double GetPinReplaceableBearingResistance(BearingResistanceData bearingResistanceData)
        {
            return 0.6 * bearingResistanceData.BaseBearingResistance / ctx.GammaM6ser;
        }        

        /// <summary>
        /// PinSectionModulus comes from the pin diameter in SetConnectorProperties, so that call
        /// must run first.
        /// </summary>
        private double GetPinBendingResistance()
        {
            return 1.5 * ctx.PinSectionModulus * ctx.PinYieldStrength / ctx.GammaM0;
        }        

        private double GetPinReplaceableBendingResistance()
        {
            return 0.8 * ctx.PinSectionModulus * ctx.PinYieldStrength / ctx.GammaM6ser;
        }

        /// <summary>
        /// Loops over connected parts by index and pairs part i with ctx.PinBearingForces[i], so
        /// both lists must be in the same order and the force list at least as long. The part whose
        /// base resistance is smallest relative to its force, meaning the most utilised one,
        /// supplies the returned values.
        /// </summary>
        private BearingResistanceData GetBearingResistanceData(IOpenPinGrid connectorGrid)
        {
            double minUnityCheck = double.MaxValue;
            IList<IOpenConnectorGridPart> connectedParts = connectorGrid.ConnectedParts;
            double pinDiameter = connectorGrid.FastenerProperties.Diameter;
            double pinYieldStrength = connectorGrid.FastenerProperties.fy;
            BearingResistanceData bearingResistanceData = new BearingResistanceData();

            for (int i = 0; i < connectedParts.Count; i++)
            {
                IOpenPlate plate = connectedParts[i].Plate;
                double bearingForce = ctx.PinBearingForces[i];
                double plateFyForBearing = plate.Material.AsSteel().GetFy(plate.Thickness);
                // The weaker of pin and plate yield strength governs the bearing base value.
                double decisiveYieldStrength = Math.Min(pinYieldStrength, plateFyForBearing);
                double baseBearingResistance = plate.Thickness * pinDiameter * decisiveYieldStrength;
                // A zero bearing force gives +Infinity here, so that plate wins only if no other
                // ratio is finite. If no ratio falls below double.MaxValue, the returned object
                // keeps its default zeros.
                double unityCheckBearingResistance = baseBearingResistance / bearingForce;

                // Records the force of every plate, not only the governing one, keyed by plate id.
                ctx.PinBearingForcesByPlateID.Add(plate.UniqueId, bearingForce);

                if (unityCheckBearingResistance < minUnityCheck)
                {
                    minUnityCheck = unityCheckBearingResistance;
                    bearingResistanceData.DecisiveYieldStrength = decisiveYieldStrength;
                    bearingResistanceData.BearingForce = bearingForce;
                    bearingResistanceData.PlateThickness = plate.Thickness;
                    bearingResistanceData.BaseBearingResistance = baseBearingResistance;
                }
            }

            return bearingResistanceData;
        }

        /// <summary>
        /// Mirrors the bearing loop with the same index pairing, but selects the plate with the
        /// lowest ratio of contact resistance to contact stress, meaning the highest stress
        /// utilisation. It is called only for replaceable pins.
        /// </summary>
        private ContactBearingStressData GetContactBearingStressData(IOpenPinGrid connectorGrid)
        {
            double minUnityCheck = double.MaxValue;
            IList<IOpenConnectorGridPart> connectedParts = connectorGrid.ConnectedParts;
            double pinDiameter = connectorGrid.FastenerProperties.Diameter;
            double pinHoleDiameter = connectorGrid.FastenerProperties.BoreHole;
            ContactBearingStressData contactBearingStressData = new ContactBearingStressData();

            for (int i = 0; i < connectedParts.Count; i++)
            {
                IOpenPlate plate = connectedParts[i].Plate;
                double bearingForce = ctx.PinBearingForces[i];
                IMatSteel matSteel = plate.Material.AsSteel();
                double plateFyForBearing = matSteel.GetFy(plate.Thickness);
                double modulusOfElasticity = matSteel.E;

                // The stress grows with the square root of E × force × hole clearance and falls
                // with diameter squared and plate thickness. When the hole equals the pin diameter
                // the stress is zero and the ratio below becomes +Infinity.
                double contactBearingStress = 0.591 * Math.Sqrt(
                    modulusOfElasticity * bearingForce * (pinHoleDiameter - pinDiameter) /
                    (pinDiameter * pinDiameter * plate.Thickness));
                // The plate yield strength alone governs this limit; the pin's own strength plays
                // no part here.
                double contactBearingResistance = 2.5 * plateFyForBearing / ctx.GammaM6ser;
                double unityCheckContactResistance = contactBearingResistance / contactBearingStress;

                if (unityCheckContactResistance < minUnityCheck)
                {
                    minUnityCheck = unityCheckContactResistance;
                    contactBearingStressData.ModulusOfElasticity = modulusOfElasticity;
                    contactBearingStressData.YieldStrength = plateFyForBearing;
                    contactBearingStressData.PlateThickness = plate.Thickness;
                    contactBearingStressData.BearingForce = bearingForce;
                    contactBearingStressData.ContactBearingStress = contactBearingStress;
                    contactBearingStressData.ContactBearingResistance = contactBearingResistance;
                }
            }

            return contactBearingStressData;
        }

        /// <summary>
        /// Carries the governing plate's values from GetContactBearingStressData to
        /// SetContactBearingStressResults so they can be reported.
        /// </summary>
        private class ContactBearingStressData
        {
            public double ModulusOfElasticity { get; set; }
            public double YieldStrength { get; set; }
            public double PlateThickness { get; set; }
            public double BearingForce { get; set; }
            public double ContactBearingStress { get; set; }
            public double ContactBearingResistance { get; set; }
        }

        /// <summary>
        /// Carries the governing plate's values from GetBearingResistanceData to both bearing
        /// resistances and to SetCommonBearingResults.
        /// </summary>
        private class BearingResistanceData
        {
            public double DecisiveYieldStrength { get; set; }
            public double PlateThickness { get; set; }
            public double BearingForce { get; set; }
            public double BaseBearingResistance { get; set; }
        }

        private void SetCommonBearingResults(BearingResistanceData bearingResistanceData)
        {
            ctx.ConnectedPartThicknessForBearing = bearingResistanceData.PlateThickness;
            ctx.DecisiveYieldStrengthForBearing = bearingResistanceData.DecisiveYieldStrength;
            ctx.PinBearingForceForBearing = bearingResistanceData.BearingForce;
        }

        private void SetContactBearingStressResults(ContactBearingStressData contactBearingStressData)
        {
            ctx.ModulusOfElasticityForContactBearing = contactBearingStressData.ModulusOfElasticity;
            ctx.YieldStrengthForContactBearing = contactBearingStressData.YieldStrength;
            ctx.ConnectedPartThicknessForContactBearing = contactBearingStressData.PlateThickness;
            ctx.PinBearingForceForContactBearing = contactBearingStressData.BearingForce;
            ctx.ContactBearingStress = contactBearingStressData.ContactBearingStress;
            ctx.ContactBearingResistance = contactBearingStressData.ContactBearingResistance;
        }

        private double GetUnityCheckPinShear()
        {
            return ctx.PinShearForce / ctx.PinShearResistance;
        }

        private double GetUnityCheckPinBearing()
        {
            // Uses the force of the governing plate chosen in GetBearingResistanceData, not the
            // largest force overall.
            return ctx.PinBearingForceForBearing / ctx.PinBearingResistance;
        }

        private double GetUnityCheckPinReplaceableBearing()
        {
            return ctx.PinBearingForceForBearing / ctx.PinReplaceableBearingResistance;
        }

        private double GetUnityCheckPinBending()
        {
            return ctx.PinBendingForce / ctx.PinBendingResistance;
        }

        private double GetUnityCheckPinReplaceableBending()
        {
            return ctx.PinBendingForce / ctx.PinReplaceableBendingResistance;
        }

        /// <summary>
        /// Sum of the squared bending and shear ratios, computed directly from forces and
        /// resistances. Example: ratios 0.6 and 0.5 give 0.36 + 0.25 = 0.61.
        /// </summary>
        private double GetUnityCheckPinCombinedShearAndBending()
        {
            return Math.Pow(ctx.PinBendingForce / ctx.PinBendingResistance, 2)
                + Math.Pow(ctx.PinShearForce / ctx.PinShearResistance, 2);
        }

        private double GetUnityCheckPinReplaceableContactBearing()
        {
            return ctx.ContactBearingStress / ctx.ContactBearingResistance;
        }

        /// <summary>
        /// For a non-replaceable pin the replaceable ratio is never computed here, so only the
        /// basic ratio is used.
        /// </summary>
        private double GetUnityCheckPinBearingDecisive()
        {
            if (!ctx.IsPinReplaceable)
                return ctx.UnityCheckPinBearing;
            else
                return Math.Max(ctx.UnityCheckPinBearing, ctx.UnityCheckPinReplaceableBearing);
        }

        private double GetUnityCheckPinBendingDecisive()
        {
            if (!ctx.IsPinReplaceable)
                return ctx.UnityCheckPinBending;
            else
                return Math.Max(ctx.UnityCheckPinBending, ctx.UnityCheckPinReplaceableBending);
        }

        /// <summary>
        /// Takes the largest of the shear, bearing and contact ratios, leaving out every
        /// bending-related one.
        /// </summary>
        private double GetMaxUnityCheckShear()
        {
            return new[]
            {
                ctx.UnityCheckPinShear,
                ctx.UnityCheckPinBearing,
                ctx.UnityCheckPinReplaceableBearing,
                ctx.UnityCheckPinReplaceableContactBearing,
            }.Max();
        }

        private double GetMaxUnityCheck()
        {
            return new[]
            {
                ctx.UnityCheckPinShear,
                ctx.UnityCheckPinBearing,
                ctx.UnityCheckPinReplaceableBearing,
                ctx.UnityCheckPinReplaceableContactBearing,
                ctx.UnityCheckPinBending,
                ctx.UnityCheckPinReplaceableBending,
                ctx.UnityCheckPinCombinedShearAndBending,
            }.Max();
        }

        /// <summary>
        /// A maximum of exactly 1.0 still passes.
        /// </summary>
        private bool GetCheckStatus()
        {
            return ctx.MaxUnityCheck <= 1;
        }

        /// <summary>
        /// Reads each dictionary value by position through ElementAt, which rescans Values on every
        /// pass, so the cost is quadratic in the element count. For each element it takes the rows
        /// at index 0 and 5, needing at least six rows, and forms the magnitude of components 4 and
        /// 5 in each. Example: components 3 and 4 give 5. The larger of the two magnitudes is
        /// stored in dictionary enumeration order.
        /// </summary>
        private static IList<double> CalculateAbsMaxPinBendingMoment(IDictionary<int, float[][]> allForces)
		{
            IList<double> bendingForces = [];
			for (int i = 0; i < allForces.Count; i++)
			{
				float[][] elemIdSectionIdForces = allForces.Values.ElementAt(i);
				float[] forceVariousSectFirst = elemIdSectionIdForces[0];
				float[] forceVariousSectSecond = elemIdSectionIdForces[5];
				double bendingForceFirst = Math.Sqrt(Math.Pow(forceVariousSectFirst[4], 2) + Math.Pow(forceVariousSectFirst[5], 2));
				double bendingForceSecond = Math.Sqrt(Math.Pow(forceVariousSectSecond[4], 2) + Math.Pow(forceVariousSectSecond[5], 2));
				double bendingForceSum = Math.Max(bendingForceFirst, bendingForceSecond);
				bendingForces.Add(bendingForceSum);
			}

            return bendingForces;
		}
	}
}
