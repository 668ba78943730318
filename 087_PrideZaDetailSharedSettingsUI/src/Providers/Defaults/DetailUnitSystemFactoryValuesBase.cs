/*
 * Builds a settings root of the generic type filled with fixed starting values, one settings
 * section at a time. GetData creates the root through its parameterless constructor, attaches a
 * new object for each section and returns it. No state is shared between calls, so each caller
 * owns its result. Derived classes can override GetData or read the protected text constant.
 */
namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults;

using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using System;


/// <summary>
/// The new() constraint lets GetData construct the root without knowing the concrete type.
/// Requiring DetailProjectSettingsRootBase guarantees that every section property assigned below
/// exists on it.
/// </summary>
public abstract class DetailUnitSystemFactoryValuesBase<TDetailRoot>
    where TDetailRoot : DetailProjectSettingsRootBase, new()
{
    /// <summary>
    /// Stored as the string "1.0", not as a double. Because it is const, its value is compiled into
    /// any derived class that reads it.
    /// </summary>
    protected const string IrregularLoadIncrementsDefaultValue = "1.0";

    /// <summary>
    /// Each call returns a separate root with separate section objects, so changing one result
    /// never affects another. Only the project date can differ between calls.
    /// </summary>
    public virtual TDetailRoot GetData()
    {
        TDetailRoot projectSettingsRoot = new TDetailRoot();

        // Text fields start as empty strings rather than null. ProjectDate takes the local clock
        // time when GetData runs, so roots built at different moments differ in this field.
        projectSettingsRoot.ProjectIdentification = new ProjectIdentification()
        {
            ProjectName = string.Empty,
            ProjectNumber = string.Empty,
            ProjectAuthor = string.Empty,
            ProjectDescription = string.Empty,
            ProjectDate = DateTime.Now
        };

        // Created with no initializer, so its contents are whatever the TreeOrders constructor
        // sets.
        projectSettingsRoot.TreeOrders = new TreeOrders();

        // Fixed coefficients for reinforcement, tendon and anchor bond. Anchorage length
        // verification starts switched on.
        projectSettingsRoot.AnchorageSettings = new AnchorageSettings()
        {
            VerifyAnchorageLength = true,
            RebarBondCylinderMultiplierAxial = 1.5,
            FbdMultiplier = 1.0,
            FbdMultiplierSmooth = 0.5,
            BondElasticStiffnessCoefficient = 0.2,
            BondHardeningCoefficientRf = 0.00001,
            LimitSlipMultiplier = 10.0,
            BarEndSpringHardeningCoefficient = 0.01,
            TendonFbdMultiplier = 1.5,
            UnbondedTendonFbdMultiplier = 0.05,
            TendonBondElasticStiffnessCoefficientKg = 0.3,
            TendonBondHardeningCoefficientRf = 0.00001,
            TendonBondStiffeningCoefficientPf = 100000.0,
            TendonLimitSlipMultiplier = 10.0,
            TendonTransmissionLengthCoefficient = 7.0,
            TendonTransmissionLengthCoefficientHalf = 6.0,
            AnchorBondCylinderMultiplierAxial = 1.5,
            AnchorBondCylinderMultiplierTransversal = 2.0,
            AnchorBondLengthMultiplierTransversal = 3.0,
            AnchorFbdMultiplier = 1.0,
            AnchorBondElasticStiffnessCoefficientKg = 0.02,
            AnchorBondHardeningCoefficientRf = 0.00001,
            AnchorLimitSlipMultiplier = 10.0,
            PostAnchorLimitSlip25 = 0.0015,
            PostAnchorLimitSlip25to40 = 0.002,
            PostAnchorLimitSlip40 = 0.003,
            AnchorStiffnessMultiplierAxial = 100.0,
            AnchorStiffnessMultiplierShear = 10.0,
            ShearLugStiffnessMultiplierShear = 100.0
        };
        projectSettingsRoot.TensionStiffeningAndSLS = new TensionStiffeningAndSLS()
        {
            DiameterOfTheCircle = 0.0,
            MinimumOverlapping = 0.5,
            ConstantCrackSpacingInLocalGroup = true,
            GroupDistance = 0.1,
            CrackSpacingCoefficient = 0.67,
            InitialReinforcementStiffnessMultiplier = 10,
            CrackWidthCrackSpacingCoefficient = 1.0,
            CrackWidthConsiderConcreteStiffness = false,
            CrackWidthCalculationForNonautomaticTension = false,
            AnchorCoefficientCaByCode = true,
            AnchorCoefficientCa = 5.0,
            AnchorCoefficientCe = 0.8
        };
        // The linear and nonlinear topology sections are separate objects with their own values,
        // for example 4 versus 1 calculated volume levels. Editing one leaves the other unchanged.
        projectSettingsRoot.TopologyOptimization = new TopologyOptimization()
        {
            CalculatedVolumeLevels = 4,
            MinimalEffectiveVolume = 0.2
        };
        projectSettingsRoot.NonlinearTopologyOptimization = new NonlinearTopologyOptimization()
        {
            CalculatedVolumeLevels = 1,
            MinimalEffectiveVolume = 0.007,
            InitialEffectiveVolume = 0.01,
            MinimalVolumeFractionInElement = 0.0001,
            MaximalVolumeFractionInElement = 0.1,
            NumberOfDirections = 2
        };
        // The mesh size method starts as Global, alongside fixed size limits and anchor refinement
        // values.
        projectSettingsRoot.MeshSettings = new MeshSettings()
        {
            MultiplierOfDefaultMeshSize = 1.0,
            MaximalSizeOfElement = 0.2,
            MinimalNumberOfElementsPerSmallerDimension = 15,
            StandardRestriction = true,
            MultiplierOfTheMeshRefinementAroundAnchors = 0.4,
            RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier = 1.6,
            AnchorEndsRefinementLength = 0.15,
            MaxSolidElementSize = 0.2,
            MaxAnchoringSolidElementSize = 0.085,
            MeshSizeMethod = MeshSizeMethodOption.Global
        };
        projectSettingsRoot.ConcreteCrushingFailureCriteria = new ConcreteCrushingFailureCriteria()
        {
            UseConcreteSoftenning = true,
            UseConcreteSoftenning3D = false,
            CohesionAngle = 0.0,
            PlasticStrainScaling3D = false
        };
        projectSettingsRoot.MaterialProperties = new MaterialProperties()
        {
            ConcreteBritlenessReductionFactorForPlasticCalculation = true
        };
        projectSettingsRoot.CrossSectionProperties = new CrossSectionProperties()
        {
            MultiplierOfFlangeDepth = 1.0
        };
        // The angle is written in degrees and converted to radians: 15 × (π / 180) ≈ 0.2618.
        // MaximumAngle therefore holds radians, not 15.
        projectSettingsRoot.ReinforcementProperties = new ReinforcementProperties()
        {
            MaximumAngle = 15.0 * (Math.PI / 180)
        };
        // Every section assigned above is a new, non-null object on the returned root.
        return projectSettingsRoot;
    }
}
