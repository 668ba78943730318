/*
 * Holds the inputs and results of a preloaded-bolt check as public auto-properties, so one object
 * serves as the preloaded-bolt result data, the fastener result data and the formulas context it
 * implements. Nothing here is computed or validated: unassigned numbers read 0, flags read false
 * and references are null. Unlike BoltCheckResDataExt, no collection here is initialized, so
 * BoltShearForces and ForcesAllLoadCases are null until set.
 */
using System.Collections.Generic;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using CI.Connections.Data.Detailing;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// A property declared by more than one implemented interface is one storage slot here, so all
    /// interface views read the same value.
    /// </summary>
    public class PreloadedBoltCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData, IPreloadedBoltCheckResData, IFastenerCheckResData, IPreBoltFormulasContext
    {
        #region IBoltCheckResData properties

        /// <summary>
        /// Assembly name
        /// </summary>
        public string BoltAssemblyName { get; set; }

        /// <summary>
        /// Bolt punching resistance
        /// </summary>
        public double BoltPunchingResistance { get; set; }

        /// <summary>
        /// Null until assigned, and BoltShearForce is stored separately rather than taken from this
        /// list.
        /// </summary>
        public IList<double> BoltShearForces { get; set; }
        /// <summary>
        /// Bolt shear force
        /// </summary>
        public double BoltShearForce { get; set; }

        /// <summary>
        /// Bolt shear resistance
        /// </summary>
        public double BoltShearResistance { get; set; }

        /// <summary>
        /// Bolt tension force
        /// </summary>
        public double BoltTensionForce { get; set; }

        /// <summary>
        /// Bolt tension resistance
        /// </summary>
        public double BoltTensionResistance { get; set; }

        /// <summary>
        /// Utilisation in tension
        /// </summary>
        public double UnityCheckTension { get; set; }

        /// <summary>
        /// Utilisation in shear
        /// </summary>
        public double UnityCheckShear { get; set; }

        /// <summary>
        /// Stores information whether detailing status for bolts passes the controls.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }


        /// <summary>
        /// Stores information whether the detailing status should be reported
        /// </summary>
        public bool IsDetailingStatusForReportOK { get; set; }
        #endregion

        #region IPreBoltFormulasContext properties 
        /// <summary>
        /// Bolt preload force
        /// </summary>
        public double BoltPreloadingForce { get; set; }
        public double InteractionTensionShear { get; set; }
        /// <summary>
        /// SlipResistanceCoeff, SlipCoeff, SlipFactorCs and SlipCoeffKs are four independent
        /// doubles, and none is derived from another.
        /// </summary>
        public double SlipResistanceCoeff { get; set; }

        /// <summary>
        /// Forces for all load cases
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }
        /// <summary>
        /// NumberOfShearPlanes and NumberOfFrictionSurfaces are separate ints that both default to
        /// 0, and neither is computed from the other.
        /// </summary>
        public int NumberOfShearPlanes { get; set; }
        /// <summary>
        /// Cs modifier factor 
        /// </summary>
        public double SlipCoeff { get; set; }
        /// <summary>
        /// SNIP
        /// </summary>
        public double Nti { get; set; } //SNIP
        /// <summary>
        /// CHN - holes modifier factor
        /// </summary>
        public double CoeffKh { get; set; }//CHN
        public double PhiBoltTensionShear { get; set; }
        /// <summary>
        /// Null until assigned and independent of IsDetailingStatusOK, which is not updated when
        /// the checks are set.
        /// </summary>
        public DetailingChecksBolt DetailingChecksBolt { get; set; }
        public double SlipFactorCs { get; set; }
        public double SlipCoeffKs { get; set; }
        public double ConnectorTensileArea { get; set; }

        public double ConnectorGrossArea { get; set; }

        public double ConnectorFu { get; set; }

        public double ConnectorFy { get; set; }

        public double ConnectorBoreHole { get; set; }

        public double ConnectorDiameter { get; set; }

        /// <summary>
        /// A stored flag that does not change PreBoltHoleFactor or any other value when set.
        /// </summary>
        public bool IsAnyHoleSlotted { get; set; }

        public double SlipGammaH_SNIP { get; set; }

        public double SlipGammaB_SNIP { get; set; }

        public double SlipGammaBtens_SNIP { get; set; }

        /// <summary>
        /// DesignPreloadStrength, BoltPreloadedForce, BoltPreloadingForce and
        /// PreloadingForceProofStress are stored separately, so updating one preload value leaves
        /// the rest as they were.
        /// </summary>
        public double DesignPreloadStrength { get; set; }

        public double Qbh { get; set; }

        public double BoltPreloadedForce { get; set; }

        public double PreloadingForceProofStress { get; set; }

        public double BoltSlipRes_Phi { get; set; }

        public double Fnt { get; set; }

        /// <summary>
        /// The flag is stored apart from Fnt, and setting it does not change the number.
        /// </summary>
        public bool IsFntTableValue { get; set; }

        public double Tb { get; set; }

        public double ConstDu { get; set; }

        public double FillersFactorHf { get; set; }
        public double CoeffKsc { get; set; }

        public BoltShearType BoltShearType { get; set; }
        public double OmegaTensileShear { get; set; }
        public double OmegaSlipRes { get; set; }
        /// <summary>
        /// Likewise only a flag, and it does not alter the preload values above.
        /// </summary>
        public bool IsPreloadedForceTableValue { get; set; }
        /// <summary>
        /// The _IS, _CHN and _EN members below are independent doubles that stay 0 until assigned.
        /// </summary>
        public double GammaMf_IS { get; set; }
        public double GammaM0_IS { get; set; }
        public double Vnsf_IS { get; set; }
        public double PreBoltHoleFactor { get; set; }
        public double Tnf_IS { get; set; }
        public double fbt_CHN { get; set; }
        public double fbv_CHN { get; set; }
        public double Gamma_M2_EN { get; set; }
        public double K2_EN { get; set; }
        /// <summary>
        /// Punching inputs stored apart from BoltPunchingResistance, which is not recomputed when
        /// they change.
        /// </summary>
        public double PlateThicknessForPunching { get; set; }
        public double PlateFuForPunching { get; set; }
        public double BoltHeadOrNutDimension { get; set; }
        public double Gamma_M3_EN { get; set; }
        public double Ks_EN { get; set; }
        #endregion

        /// <summary>
        /// Declared outside the formulas-context region, but still a plain settable int that
        /// defaults to 0.
        /// </summary>
        public int NumberOfFrictionSurfaces { get; set; }
    }
}
