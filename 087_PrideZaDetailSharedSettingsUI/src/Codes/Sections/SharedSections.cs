// The sections every code root shares (their values lie under the same keys for all codes).
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// The project's identification.
    /// </summary>
    public class ProjectIdentification
    {
        public string ProjectName { get; set; }

        public string ProjectNumber { get; set; }

        public string ProjectAuthor { get; set; }

        public string ProjectDescription { get; set; }

        public DateTime ProjectDate { get; set; }
    }

    /// <summary>
    /// The bond model of the reinforcement, tendons and anchors (multipliers of the code values).
    /// </summary>
    public class AnchorageSettings
    {
        public bool VerifyAnchorageLength { get; set; }

        public double RebarBondCylinderMultiplierAxial { get; set; }

        public double FbdMultiplier { get; set; }

        public double FbdMultiplierSmooth { get; set; }

        public double BondElasticStiffnessCoefficient { get; set; }

        public double BondHardeningCoefficientRf { get; set; }

        public double LimitSlipMultiplier { get; set; }

        public double BarEndSpringHardeningCoefficient { get; set; }

        public double TendonFbdMultiplier { get; set; }

        public double UnbondedTendonFbdMultiplier { get; set; }

        public double TendonBondElasticStiffnessCoefficientKg { get; set; }

        public double TendonBondHardeningCoefficientRf { get; set; }

        public double TendonBondStiffeningCoefficientPf { get; set; }

        public double TendonLimitSlipMultiplier { get; set; }

        public double TendonTransmissionLengthCoefficient { get; set; }

        public double TendonTransmissionLengthCoefficientHalf { get; set; }

        public double AnchorBondCylinderMultiplierAxial { get; set; }

        public double AnchorBondCylinderMultiplierTransversal { get; set; }

        public double AnchorBondLengthMultiplierTransversal { get; set; }

        public double AnchorFbdMultiplier { get; set; }

        public double AnchorBondElasticStiffnessCoefficientKg { get; set; }

        public double AnchorBondHardeningCoefficientRf { get; set; }

        public double AnchorLimitSlipMultiplier { get; set; }

        public double PostAnchorLimitSlip25 { get; set; }

        public double PostAnchorLimitSlip25to40 { get; set; }

        public double PostAnchorLimitSlip40 { get; set; }

        public double AnchorStiffnessMultiplierAxial { get; set; }

        public double AnchorStiffnessMultiplierShear { get; set; }

        public double ShearLugStiffnessMultiplierShear { get; set; }
    }

    /// <summary>
    /// Tension stiffening and the crack widths of the serviceability checks.
    /// </summary>
    public class TensionStiffeningAndSLS
    {
        public double DiameterOfTheCircle { get; set; }

        public double MinimumOverlapping { get; set; }

        public bool ConstantCrackSpacingInLocalGroup { get; set; }

        public double GroupDistance { get; set; }

        public double CrackSpacingCoefficient { get; set; }

        public double InitialReinforcementStiffnessMultiplier { get; set; }

        public double CrackWidthCrackSpacingCoefficient { get; set; }

        public bool CrackWidthConsiderConcreteStiffness { get; set; }

        public bool CrackWidthCalculationForNonautomaticTension { get; set; }

        public bool AnchorCoefficientCaByCode { get; set; }

        public double AnchorCoefficientCa { get; set; }

        public double AnchorCoefficientCe { get; set; }
    }

    /// <summary>
    /// The linear topology optimization.
    /// </summary>
    public class TopologyOptimization
    {
        public int CalculatedVolumeLevels { get; set; }

        public double MinimalEffectiveVolume { get; set; }
    }

    /// <summary>
    /// The nonlinear topology optimization.
    /// </summary>
    public class NonlinearTopologyOptimization
    {
        public int CalculatedVolumeLevels { get; set; }

        public double MinimalEffectiveVolume { get; set; }

        public double InitialEffectiveVolume { get; set; }

        public double MinimalVolumeFractionInElement { get; set; }

        public double MaximalVolumeFractionInElement { get; set; }

        public int NumberOfDirections { get; set; }
    }

    /// <summary>
    /// The finite element mesh.
    /// </summary>
    public class MeshSettings
    {
        public double MultiplierOfDefaultMeshSize { get; set; }

        public double MaximalSizeOfElement { get; set; }

        public int MinimalNumberOfElementsPerSmallerDimension { get; set; }

        public bool StandardRestriction { get; set; }

        public double MultiplierOfTheMeshRefinementAroundAnchors { get; set; }

        public double RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier { get; set; }

        public double AnchorEndsRefinementLength { get; set; }

        public double MaxSolidElementSize { get; set; }

        public double MaxAnchoringSolidElementSize { get; set; }

        public MeshSizeMethodOption MeshSizeMethod { get; set; }
    }

    /// <summary>
    /// The crushing criteria of the concrete material model.
    /// </summary>
    public class ConcreteCrushingFailureCriteria
    {
        public bool UseConcreteSoftenning { get; set; }

        public bool UseConcreteSoftenning3D { get; set; }

        public double CohesionAngle { get; set; }

        public bool PlasticStrainScaling3D { get; set; }
    }

    /// <summary>
    /// The material model options.
    /// </summary>
    public class MaterialProperties
    {
        public bool ConcreteBritlenessReductionFactorForPlasticCalculation { get; set; }
    }

    /// <summary>
    /// The cross-section options.
    /// </summary>
    public class CrossSectionProperties
    {
        public double MultiplierOfFlangeDepth { get; set; }
    }

    /// <summary>
    /// The discretization of the reinforcement.
    /// </summary>
    public class ReinforcementProperties
    {
        public double MaximumAngle { get; set; }
    }

    /// <summary>
    /// The order of the nodes of the project tree; no order is stored yet, so the tree keeps its own.
    /// </summary>
    public class TreeOrders
    {
    }

    /// <summary>
    /// The load increments and the iteration limits of the analysis.
    /// </summary>
    public class AnalysisAndChecks
    {
        public bool StopAtLimitStrainSlip { get; set; }

        public bool IrregularIncrements { get; set; }

        public int NumberOfPermanentIncrements { get; set; }

        public int NumberOfVariableIncrements { get; set; }

        public string IrregularLoadPermanentIncrements { get; set; }

        public string IrregularLoadVariableIncrements { get; set; }

        public int MaximumNumberOfIterations { get; set; }

        public int MaximumNumberOfLoadStepBisections { get; set; }

        public int MaximumNumberOfDivergedIterations { get; set; }

        public int MaximumNumberOfIterations3D { get; set; }

        public int MaximumNumberOfLoadStepBisections3D { get; set; }

        public int MaximumNumberOfDivergedIterations3D { get; set; }
    }

    /// <summary>
    /// The analysis settings with the increments of the prestressing load.
    /// </summary>
    public class AnalysisAndChecksWithPrestressing : AnalysisAndChecks
    {
        public int NumberOfPrestressingIncrements { get; set; }

        public string IrregularLoadPrestressingIncrements { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of the end types of longitudinal bars.
    /// </summary>
    public class AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double BasicAnchorage { get; set; }

        public double ContinuousBar { get; set; }

        public double PerfectBond { get; set; }
    }

    /// <summary>
    /// The anchorage length factors of the end types of stirrups.
    /// </summary>
    public class AnchorageLengthReductionFactorForTransversalBars
    {
        public double BasicAnchorage { get; set; }

        public double ContinuousBar { get; set; }

        public double SufficentlyOverlap { get; set; }
    }
}
