using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result record for one pin check, used as the check result, the fastener result and the
    /// formula context. The replaceable-pin and contact bearing members start at double.NaN instead
    /// of 0, so an unset value stays distinguishable from a computed zero. NaN spreads through
    /// arithmetic, and every comparison with it is false. For example, while
    /// UnityCheckPinReplaceableBearing is still NaN, both "value &gt; 1.0" and "value &lt;= 1.0"
    /// give false, so test double.IsNaN before treating the value as passed or failed. All other
    /// doubles start at 0 and the lists start at null.
    /// </summary>
    public class PinCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData, IPinCheckResData, IFastenerCheckResData, IPinFormulasContext
    {
        #region IPinCheckResData properties

        /// <summary>
        /// Assembly name
        /// </summary>
        public string PinAssemblyName { get; set; }

        /// <summary>
        /// Pin shear resistance
        /// </summary>
        public double PinShearResistance { get; set; }

        /// <summary>
        /// Pin bearing resistance
        /// </summary>
        public double PinBearingResistance { get; set; }

        /// <summary>
        /// Pin bending resistance
        /// </summary>
        public double PinBendingResistance { get; set; }

        /// <summary>
        /// Pin combined se and bending resistance
        /// </summary>
        public double PinCombinedShearAndBendingResistance { get; set; }

        /// <summary>
        /// Pin shear check utilization
        /// </summary>
        public double UnityCheckPinShear { get; set; }

        /// <summary>
        /// Pin bearing check utilization
        /// </summary>
        public double UnityCheckPinBearing { get; set; }

        /// <summary>
        /// Pin bearing check utilization
        /// </summary>
        public double UnityCheckPinBearingDecisive { get; set; }

        /// <summary>
        /// Pin bending check utilization
        /// </summary>
        public double UnityCheckPinBending { get; set; }

        /// <summary>
        /// Pin bending check utilization
        /// </summary>
        public double UnityCheckPinBendingDecisive { get; set; }

        /// <summary>
        /// Pin combined se and bending check utilization
        /// </summary>
        public double UnityCheckPinCombinedShearAndBending { get; set; }

        /// <summary>
        /// Pin Pin shear check utilisation
        /// </summary>
        public double MaxUnityCheckShear { get; set; }

        /// <summary>
        /// Stores check result for a bolt if it can be removed and replace by another bolt with smaller diameter.
        /// </summary>
        public bool IsPinReplaceable { get; set; }

        /// <summary>
        /// Pin shear forces
        /// </summary>
        public IList<double> PinShearForces { get; set; }

        /// <summary>
        /// Pin bearing forces
        /// </summary>
        public IList<double> PinBearingForces { get; set; }

        /// <summary>
        /// Pin bending forces
        /// </summary>
        public IList<double> PinBendingForces { get; set; }

        /// <summary>
        /// Pin shear force
        /// </summary>
        public double PinShearForce { get; set; }

        /// <summary>
        /// Forces in pin in N, Nx, Vy, Vz, Mx, My, Mz in each load case
        /// </summary>
        public IDictionary<int, float[][]> PinAllElementsAllSectionsForcesForDiagram { get; set; }

        /// <summary>
        /// Pin bearing force in the governing localtion on the connection
        /// </summary>
        public double PinBearingForceForBearing { get; set; }

        /// <summary>
        /// Pin bending force
        /// </summary>
        public double PinBendingForce { get; set; }

        /// <summary>
        /// Pin cross-sectional area
        /// </summary>
        public double PinCrossSectionalArea { get; set; }

        /// <summary>
        /// Pin section modulus
        /// </summary>
        public double PinSectionModulus { get; set; }

        /// <summary>
        /// Pin diameter
        /// </summary>
        public double PinDiameter { get; set; }

        /// <summary>
        /// Hole diameter
        /// </summary>
        public double PinHoleDiameter { get; set; }

        /// <summary>
        /// Pin ultimate tensile strength
        /// </summary>
        public double PinUltimateTensileStrength { get; set; }

        /// <summary>
        /// Pin yield strength
        /// </summary>
        public double PinYieldStrength { get; set; }

        /// <summary>
        /// Yield strength of the part where the pin is connected - in bearing governing point
        /// </summary>
        public double ConnectedPartYieldStrength { get; set; }

        /// <summary>
        /// Part thickness where the pin is connected - in bearing governing point
        /// </summary>
        public double ConnectedPartThicknessForBearing { get; set; }

        /// <summary>
        /// Decisive yield strength for bearing from plate, a reduced factor or the correctional factor
        /// </summary>
        public double DecisiveYieldStrengthForBearing { get; set; }

        /// <summary>
        /// B.9. Extended version of Eqn. (B-1) - E-modulus of contact bearing
        /// </summary>
        public double ModulusOfElasticityForContactBearing { get; set; }

        /// <summary>
        /// B.9. Extended version of Eqn. (B-1) - Yield strength for contact bearing
        /// </summary>
        public double YieldStrengthForContactBearing { get; set; }

        /// <summary>
        /// B.9. Extended version of Eqn. (B-1) - Part thickness for contact bearing
        /// </summary>
        public double ConnectedPartThicknessForContactBearing { get; set; }

        /// <summary>
        /// B.9. Extended version of Eqn. (B-1) - Bearing force for contact bearing
        /// </summary>
        public double PinBearingForceForContactBearing { get; set; }

        /// <summary>
        /// GammaM0
        /// </summary>
        public double GammaM0 { get; set; }

        /// <summary>
        /// GammaM2
        /// </summary>
        public double GammaM2 { get; set; }

        /// <summary>
        /// GammaM6,ser
        /// </summary>
        public double GammaM6ser { get; set; }

        /// <summary>
        /// GammaMfi
        /// </summary>
        public double GammaMfi { get; set; }

        /// <summary>
        /// Pin replaceable bearing resistance
        /// </summary>
        public double PinReplaceableBearingResistance { get; set; } = double.NaN;

        /// <summary>
        /// Pin replaceable bending resistance
        /// </summary>
        public double PinReplaceableBendingResistance { get; set; } = double.NaN;

        /// <summary>
        /// Contact bearing stress Ïƒp
        /// </summary>
        public double ContactBearingStress { get; set; } = double.NaN;

        /// <summary>
        /// Contact bearing resistance fp
        /// </summary>
        public double ContactBearingResistance { get; set; } = double.NaN;

        /// <summary>
        /// Unity check bearing Replaceable pin utilization
        /// </summary>
        public double UnityCheckPinReplaceableBearing { get; set; } = double.NaN;

        /// <summary>
        /// Unity check bending Replaceable pin utilization
        /// </summary>
        public double UnityCheckPinReplaceableBending { get; set; } = double.NaN;

        /// <summary>
        /// Unity check contact bearing Replaceable pin utilization
        /// </summary>
        public double UnityCheckPinReplaceableContactBearing { get; set; } = double.NaN;
        #endregion

        #region IPinFormulasContext properties 
        /// <summary>
        /// Starts as an empty dictionary keyed by plate ID, so entries can be added on a new
        /// instance without a null check. ForcesAllLoadCases and the force lists start as null
        /// instead. Add throws on a repeated plate ID, while the indexer overwrites. The setter
        /// accepts null, which removes this guarantee.
        /// </summary>
        public IDictionary<int, double> PinBearingForcesByPlateID { get; set; } = new Dictionary<int, double>();

        /// <summary>
        /// Detailing checking related to the pin.
        /// </summary>
        public CI.Connections.Data.Detailing.DetailingChecksPin DetailingChecksPin { get; set; }

        /// <summary>
        /// Stores information whether detailing status for pins passes the controls.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }


        /// <summary>
        /// Stores information whether the detailing status should be reported
        /// </summary>
        public bool IsDetailingStatusForReportOK { get; set; }


        /// <summary>
        /// Forces for all load cases
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }

        #endregion 

    }
}
