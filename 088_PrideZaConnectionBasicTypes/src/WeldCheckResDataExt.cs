using System.Collections.Generic;
using CI.Connections.Data.Detailing;
using CI.StructModel.Libraries.Material;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result record for one weld check, also used as the weld formula context. Members for several
    /// codes and for fatigue sit side by side. Unset doubles read as 0, flags as false and
    /// references as null, so a utilisation of 0 does not prove that the check ran.
    /// </summary>
    public class WeldCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData, ConModeler.ConnectionPlugIn.IWeldCheckResData, IWeldFormulasContext
    {
        #region IWeldCheckResData properties

        /// <summary>
        /// Joined item name
        /// </summary>
        public string JoinedItemName { get; set; }

        /// <summary>
        /// Thickness
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// Leg size
        /// </summary>
        public double LegSize { get; set; }

        /// <summary>
        /// Length (EN save)
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Gets and sets length of element in mbexIdea
        /// </summary>
        public double LengthElem { get; set; }

        /// <summary>
        /// Material name
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// Plastic strain
        /// </summary>
        public double PlasticStrain { get; set; }

        /// <summary>
        /// Plastic capacity
        /// </summary>
        public double PlasticCapacity { get; set; }

        /// <summary>
        /// Plastic capacity area
        /// </summary>
        public double PlasticCapacityArea { get; set; }
        public double PlasticCapacityAreaVal { get; set; }

        /// <summary>
        /// Weld normal force
        /// </summary>
        public double Fn { get; set; }

        /// <summary>
        /// Gets and sets rnd
        /// </summary>
        public double Rnd { get; set; }

        /// <summary>
        /// Gets and sets area of fusion of a weld
        /// </summary>
        public double WeldArea { get; set; }

        /// <summary>
        /// Gets or sets the 2nd item-weld type
        /// </summary>
        public WeldTypeCode WeldType2 { get; set; }

        /// <summary>
        /// IDatas in group of unioned items (AddCB)
        /// </summary>
        public IList<int> Items { get; set; }
        #endregion

        #region Check outputs

        /// <summary>
        /// Whole weld unity check
        /// </summary>
        public double UnityCheckWeld { get; set; }

        /// <summary>
        /// Unity check for base metal
        /// </summary>
        public double UnityCheckBaseMetal { get; set; }

        /// <summary>
        /// Unity check for axial stress result
        /// </summary>
        public double UnityCheckStress { get; set; }

        /// <summary>
        /// Stores information whether detailing status for weld passes the controls.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }


        /// <summary>
        /// Stores information whether the detailing status should be reported
        /// </summary>
        public bool IsDetailingStatusForReportOK { get; set; }
        #endregion

        #region IWeldFormulasContext properties 
        /// <summary>
        /// Separate from ThetaWeld, Theta1Weld, Theta2Weld and WeldTheta_HK. Each is set on its
        /// own, and none is derived from another here.
        /// </summary>
        public double theta { get; set; }

        /// <summary>
        /// Fexx definition
        /// </summary>
        public double Fexx { get; set; }

        /// <summary>
        /// Area of weld
        /// </summary>
        public double Awe { get; set; }

        /// <summary>
        /// Is weld closed (tube)
        /// </summary>
        public bool IsClosedWeld { get; set; }

        public WeldCheckMethodHK WeldCheckMethodHK { get; set; }

        public double WeldLongitudinalForce { get; set; }

        public double WeldTransversalForce { get; set; }

        public double WeldLongitudinalResistance { get; set; }

        public double WeldTransversalResistance { get; set; }

        public double SigmaPerpendicularResistance { get; set; }

        public double EquivalentStressResistance { get; set; }

        public bool IsHorizontalTying { get; set; }

        public WeldCriteriaValuesElements WeldCriteria { get; set; }

        public double Fuw { get; set; }

        public double PhiW { get; set; }

        public double OmegaW { get; set; }

        /// <summary>
        /// ChecksNonconformities and DetailingChecksWeld share a type but are two independent
        /// references. Filling one leaves the other null.
        /// </summary>
        public DetailingChecksWeld ChecksNonconformities { get; set; }
        public DetailingChecksWeld DetailingChecksWeld { get; set; }

        /// <summary>
        /// Weld resistance
        /// </summary>
        public double WeldResistance { get; set; }

        /// <summary>
        /// individual element area
        /// </summary>
        public double WeldElemArea { get; set; }

        public double Xu { get; set; }
        public double ThetaWeld { get; set; }

        /// <summary>
        /// Use directional strength increase (CHN coefficient bt for welds)
        /// </summary>
        public bool UseDirectionalStrengthIncrease { get; set; }

        /// <summary>
        /// Plastic batch resistance
        /// </summary>
        public double Mw { get; set; }

        /// <summary>
        /// Only fusion area of weld
        /// </summary>
        public double FusionAreaElem { get; set; }

        /// <summary>
        /// Ultimate tensile strength of joined base metal
        /// </summary>
        public double FuBaseMetal { get; set; }

        /// <summary>
        /// Resistance of base metal
        /// </summary>
        public double BaseMetalResistance { get; set; }

        public double Theta1Weld { get; set; }

        public double Theta2Weld { get; set; }

        /// <summary>
        /// If weld is a butt weld than the FN from the base metal have to be checked
        /// </summary>
        public double FnWeld { get; set; }
        #endregion

        #region Fatigue

        /// <summary>
        /// Gets and sets reducted length for weld fatigue
        /// </summary>
        public double LengthElemReduced { get; set; }

        /// <summary>
        /// Gets and sets reduced length for weld fatigue
        /// </summary>
        public double LengthReduced { get; set; }

        public double BetaF_SNIP { get; set; }
        public double BetaZ_SNIP { get; set; }
        public WeldPositionSNIP WeldPositionSNIP { get; set; }
        public WeldingTypeSNIP  WeldingTypeSNIP {  get; set; }
        public double Rwf_SNIP { get; set; }
        public double Rwz_SNIP { get; set; }
        public double GammaC { get; set; }
        public double GammaWm_SNIP { get; set; }
        public double Fnbm { get; set; }
        public double Abm { get; set; }

        /// <summary>
        /// This is a flag, unlike BaseMetalResistance, which holds a number.
        /// </summary>
        public bool BaseMetalCapacity { get; set; }
        public double BetaF_CHN { get; set; }
        public double BetaW { get; set; }
        public double BetaWMod { get; set; }
        public double FuFillerMetal { get; set; }
        /// <summary>
        /// When not set, both enums hold the value 0 of their type.
        /// </summary>
        public WeldMaterialSource GoverningMaterialSource { get; set; }
        public WeldResistanceMethodEN ResistanceMethodEN { get; set; }
        public double GammaM0 { get; set; }
        public double GammaM2 { get; set; }
        public double GammaMfi { get; set; }
        public double SigmaPerpendicular { get; set; }
        public double SigmaPerpendicularMax { get; set; }
        public double Taux { get; set; }
        public double Tauy { get; set; }
        public double MaxEquivalentStress { get; set; }
        /// <summary>
        /// IsButtWeld and IsButtWeldThatMayFail are set separately. Nothing here makes the second
        /// imply the first.
        /// </summary>
        public bool IsButtWeld { get; set; }
        public bool IsButtWeldThatMayFail { get; set; }
        public double GammaMw_IS { get; set; }
        public double WeldTheta_HK { get; set; }
        public double WeldCoeffK_HK { get; set; }
        public bool IsWeldDesignStrengthTableValue { get; set; }
        public bool IsEcenWeldMaterialAndElectrode { get; set; }
        public double Ue { get; set; }
        public double Us { get; set; }
        #endregion
    }
}
