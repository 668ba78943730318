/*
 * Holds the inputs, intermediate values and results of a bolt check as public auto-properties, so
 * one object can serve as the bolt result data, the fastener result data and the bolt formulas
 * context named by the interfaces it implements. No member here computes or validates anything, so
 * each value is whatever a caller last assigned. Until then numbers read 0, flags read false,
 * other value types hold their default and reference types are null. The one exception is
 * BoltBearingResistancesByPlateID, which starts as an empty dictionary, so the other lists and
 * dictionaries need a null check.
 */
using System.Collections.Generic;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using CI.Connections.Data.Detailing;
using PrideZa.ConnectionBasicTypes.Check.DTO;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// If more than one implemented interface declares a property with the same name and type, the
    /// single auto-property here serves all of them, so a value written through one interface view
    /// is what the others read.
    /// </summary>
    public class BoltCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData, IBoltCheckResData, IFastenerCheckResData, IBoltFormulasContext
    {
        #region IBoltCheckResData properties

        /// <summary>
        /// Assembly name
        /// </summary>
        public string BoltAssemblyName { get; set; }

        /// <summary>
        /// Bolt bearing resistance
        /// </summary>
        public double BoltBearingResistance { get; set; }

        /// <summary>
        /// Tear-out resistance
        /// </summary>
        public double TearOutResistance { get; set; }

        /// <summary>
        /// Bolt punching resistance
        /// </summary>
        public double BoltPunchingResistance { get; set; }

        /// <summary>
        /// Bolt shear forces
        /// </summary>
        public IList<double> BoltShearForces { get; set; }

        /// <summary>
        /// Shear forces in shear planes
        /// </summary>
        public ShearForcesInShearPlanes ShearForcesInShearPlanes { get; set;}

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
        public double BoltTensionForce { get;  set; }

        /// <summary>
        /// Bolt tension resistance
        /// </summary>
        public double BoltTensionResistance { get;  set; }

        /// <summary>
        /// Forces for all load cases
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }

        /// <summary>
        /// Interaction tension shear coefficient
        /// </summary>
        public double InteractionTensionShear { get; set; }

        /// <summary>
        /// Defaults to 0, so an object whose shear-plane count was never assigned cannot be told
        /// apart from one assigned zero.
        /// </summary>
        public int NumberOfShearPlanes { get; set; }

        /// <summary>
        /// Stores information whether detailing status for bolts passes the controls.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }

        /// <summary>
        /// Stores information whether the detailing status should be reported
        /// </summary>
        public bool IsDetailingStatusForReportOK { get; set; }

        /// <summary>
        /// Whether bolt is in bending.
        /// </summary>
        public bool IsBoltInBending { get; set; }

        /// <summary>
        /// For single bolt in connection critical distance is set to edge distance, but for bolt group checks it is minimum spacing in the group.
        /// </summary>
        public double BearingCriticalDist { get; set; }

        /// <summary>
        /// Gets bearing force /EN
        /// </summary>
        public double BearingForce { get; set; }

        /// <summary>
        /// UnityCheckShearMax, UnityCheckShear and UnityCheckShearCalc are three separate stored
        /// values, and setting one leaves the others unchanged.
        /// </summary>
        public double UnityCheckShearMax { get; set; }
        /// <summary>
        /// The _HK values are plain doubles with no link to unsuffixed resistances such as
        /// BoltTensionResistance, so each must be assigned on its own.
        /// </summary>
        public double Pt_HK { get; set; }
        public double Ps_HK { get; set; }
        public double Pbb_HK { get; set; }
        /// <summary>
        /// The _Bolt and _ConParts bearing values are stored apart from BoltBearingResistance and
        /// UnityCheckBearing, and that includes their unity checks and forces further down. Nothing
        /// keeps the split values and the combined values consistent.
        /// </summary>
        public double BearingResistance_Bolt { get; set; }
        public double BearingResistance_ConParts { get; set; }
        /// <summary>
        /// None of the connector areas or diameters below is derived from ConnectorDiameter here,
        /// so changing the diameter leaves them at their earlier values.
        /// </summary>
        public double ConnectorDiameter { get; set; }
        public double BoreHoleDiameter { get; set; }
        public double ConnectorEffDiameter { get; set; }
        public double ConnectorTensileArea { get; set; }
        public double ConnectorGrossArea { get; set; }
        public double ConnectorShearArea { get; set; }
        public double ConnectorCoreArea { get; set; }
        public double ConnectorFy { get; set; }
        public double ConnectorFu { get; set; }
        public double ConnectorGripLength { get; set; }
        public double FillerPlatesPackTh { get; set; }
        public double BoltMinEdgeDist { get; set; }
        public double BoltMinInterDist { get; set; }

        public bool ShearPlaneThread { get; set; }
        public double ShearPlateThreadCoeff { get; set; }
        /// <summary>
        /// BoltBearForces, BoltShearForceAngles and BoltShearForces are null until assigned, and
        /// nothing checks that they match in length or order.
        /// </summary>
        public IList<double> BoltBearForces { get; set; }
        public double BoltBearingForce { get; set; }
        public IList<double> BoltShearForceAngles { get; set; }
        public double TearOutForce { get; set; }
        public double TearOutDistance { get; set; }
        public double ShearAreaTearOut { get; set; }
        public double PhiBoltTensionShear { get; set; }
        public double PhiBearing { get; set; }
        public double PhiU { get; set; }
        public double ShearReductionFactor { get; set; }
        /// <summary>
        /// Null until assigned, and BoltMinEdgeDist and BoltMinInterDist are not recomputed from
        /// these lists.
        /// </summary>
        public IList<double> EdgeDistances { get; set; }
        public IList<double> InterDistances { get; set; }
        public BoltShearType BoltShearType { get; set; }
        public double UnityCheckShearCalc { get; set; }
        public double UnityCheckBearing { get; set; }
        public double UnityCheckBearing_Bolt { get; set; }
        public double UnityCheckBearing_ConParts { get; set; }
        public double UnityCheckTearOut { get; set; }

        /// <summary>
        /// Utilisation in tension
        /// </summary>
        public double UnityCheckTension { get; set; }

        /// <summary>
        /// Utilisation in shear
        /// </summary>
        public double UnityCheckShear { get; set; }
        #endregion
        /// <summary>
        /// DetailingChecksBolt and BearingDetailingErrorsSNIP share a type but are separate
        /// properties, both null until assigned, and neither changes IsDetailingStatusOK.
        /// </summary>
        public DetailingChecksBolt DetailingChecksBolt { get; set; }

        /// <summary>
        /// Status of the detailing in the backend 
        /// </summary>
        public List<ThinPlateValidity> ThinPlatesValidityEN { get; set; }
        /// <summary>
        /// A stored flag, not computed from ThinPlatesValidityEN, so the two can disagree if only
        /// one is set.
        /// </summary>
        public bool IsAnyThinPlateInConnectedPlates { get; set; }

        public double GammaB_ShearSNIP { get; set; }

        public double GammaB_BearingSNIP { get; set; }

        public double Rbt_SNIP { get; set; }
        public double Rbs_SNIP { get; set; }
        public double Rbp_SNIP { get; set; }

        /// <summary>
        /// Detailing errors for Bolt in SNIP
        /// </summary>
        public DetailingChecksBolt BearingDetailingErrorsSNIP { get; set; }


        public double TearOutCoeff { get; set; }
        public double BearingCoeff { get; set; }
        public double ResidualTensileResistance { get; set; }
        /// <summary>
        /// Each table-value flag is stored apart from the matching Fnt or Fnv value, so setting a
        /// flag does not change the number.
        /// </summary>
        public bool IsFntTableValue { get; set; }
        public bool IsFnvTableValue { get; set; }
        public double PhiTensileShearCombined { get; set; }
        public double TensileStressInInteraction { get; set; }
        public CheckOutcome InteractionCheckOutcome { get; set; }
        public double Fnt { get; set; }
        public double Fnv { get; set; }
        public double Frv { get; set; }
        public double OmegaTensileShear { get; set; }
        public double OmegaTensileShearCombined { get; set; }
        public double OmegaBearing { get; set; }
        /// <summary>
        /// The _CHN and _IS members below are independent doubles that stay 0 until assigned.
        /// </summary>
        public double fbv_CHN { get; set; }
        public double fbc_CHN { get; set; }
        public double fbt_CHN { get; set; }
        public double Tnb_IS { get; set; }
        public double Vnsb_IS { get; set; }
        public double GammaMb_IS { get; set; }
        public double GammaM0_IS { get; set; }
        public double BetaLg_IS { get; set; }
        public double BetaPacking { get; set; }
        public double kb_IS { get; set; }
        public double Vnpb_IS { get; set; }
        public double BoltHoleBearResRedFactor { get; set; }
        public double BearingForce_Bolt { get; set; }
        public double BearingForce_ConParts { get; set; }
        public double CriticalPlateBearingStrength_ConParts { get; set; }
        public double Gamma_M2_EN { get; set; }
        public double GammaMfi { get; set; }
        public BoltBearingResistanceParametersEN BoltBearingResistanceParametersEN { get; set; }
        /// <summary>
        /// Three separate DecisivePlate values for bearing, tear-out and fastener bearing, and
        /// assigning one does not set the others.
        /// </summary>
        public DecisivePlate BearingDecisivePlate { get; set; }
        public DecisivePlate TearOutDecisivePlate { get; set; }
        public DecisivePlate FastenerBearingDecisivePlate { get; set; }

        /// <summary>
        /// This is the only member with an initializer, so each instance gets its own empty
        /// Dictionary and entries can be added without a null check. The setter can still replace
        /// it with null. On the initial Dictionary, Add with an existing plate ID throws
        /// ArgumentException, while the indexer overwrites the earlier resistance.
        /// </summary>
        public IDictionary<int, double> BoltBearingResistancesByPlateID { get; set; } = new Dictionary<int, double>();
        /// <summary>
        /// These punching inputs are stored apart from BoltPunchingResistance, and changing them
        /// does not update that resistance.
        /// </summary>
        public double PlateThicknessForPunching { get; set; }
        public double PlateFuForPunching { get; set; }
        public double BoltHeadOrNutDimension { get; set; }
        public double K2_EN { get; set; }
        /// <summary>
        /// Stored independently of BoltShearResistance, so assigning the parameter object does not
        /// update that resistance.
        /// </summary>
        public BoltShearResistanceParametersEN BoltShearResistanceParametersEN { get; set; }
    }
}
