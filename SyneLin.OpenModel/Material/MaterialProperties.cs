/*
 * Adds design values to the material classes that are declared as partial elsewhere. Properties on
 * an abstract family base are shared by every design-code variant of that family, and each variant
 * adds only the values its code needs. All properties are plain get/set with no checks, so ranges
 * and consistency depend on whoever fills them. Two helper types hold tabulated data:
 * MaterialStrengthProperty lists thickness-dependent steel strengths, and StressStrainDiagram
 * lists the points of a diagram using Point2D from Geometry2D.
 */
using SyneLin.OpenModel.Geometry2D;

namespace SyneLin.OpenModel.Material
{
	// The strengths and other values of each material family and design-code variant.
	// Strengths are in Pa, strains are relative, lengths in m.

	public abstract partial class MatSteel
	{
		/// <summary>
		/// These are on the abstract base, so every steel variant carries fy and fu, including
		/// variants that also have their own strength table or factored values.
		/// </summary>
		public double fy { get; set; }
		public double fu { get; set; }
	}

	public partial class MatSteelEc2
	{
		public double fy40 { get; set; }
		public double fu40 { get; set; }
		public SteelDiagramType DiagramType { get; set; }
		/// <summary>
		/// This property has no initializer, so it stays null unless set, unlike the list inside
		/// MaterialStrengthProperty, which starts empty. The same holds for the AUS, CHN, HKG and
		/// IND variants.
		/// </summary>
		public MaterialStrengthProperty MaterialStrength { get; set; }
	}

	public partial class MatSteelAISC
	{
		public double fy40 { get; set; }
		public double fu40 { get; set; }
	}

	public partial class MatSteelAUS
	{
		/// <summary>
		/// AUS and CHN use this pair of names, and HKG and IND use the GammaOV pair. Each variant
		/// declares its own copy, so code that reads them has to switch on the concrete type.
		/// </summary>
		public double PhiOMFy { get; set; }
		public double PhiOMFu { get; set; }
		public MaterialStrengthProperty MaterialStrength { get; set; }
	}

	public partial class MatSteelCHN
	{
		public double PhiOMFy { get; set; }
		public double PhiOMFu { get; set; }
		public MaterialStrengthProperty MaterialStrength { get; set; }
	}

	public partial class MatSteelHKG
	{
		public double GammaOVfy { get; set; }
		public double GammaOVfu { get; set; }
		public MaterialStrengthProperty MaterialStrength { get; set; }
	}

	public partial class MatSteelIND
	{
		public double GammaOVfy { get; set; }
		public double GammaOVfu { get; set; }
		public MaterialStrengthProperty MaterialStrength { get; set; }
	}

	public partial class MatSteelRUS
	{
		public double GammaM { get; set; }
	}

	/// <summary>Strengths of a steel that depend on the thickness of the product.</summary>
	public class MaterialStrengthProperty
	{
		/// <summary>
		/// The list starts empty, so an unset table has no entries rather than being null. Nothing
		/// here sorts the entries or checks them against each other.
		/// </summary>
		public List<MaterialStrength> List { get; set; } = new List<MaterialStrength>();
	}

	/// <summary>Strengths of a steel up to <see cref="MaxThickness"/>.</summary>
	public class MaterialStrength
	{
		/// <summary>
		/// This is the upper thickness bound of this entry, in m. F, Fy and Fu are stored as given.
		/// </summary>
		public double MaxThickness { get; set; }
		public double F { get; set; }
		public double Fy { get; set; }
		public double Fu { get; set; }
	}

	public partial class MatConcreteEc2
	{
		public double Fck { get; set; }
		public double Fcm { get; set; }
		public double Fctm { get; set; }
		public double Fctk_0_05 { get; set; }
		public double Fctk_0_95 { get; set; }
		public double Epsc1 { get; set; }
		public double Epsc2 { get; set; }
		public double Epsc3 { get; set; }
		public double Epscu1 { get; set; }
		public double Epscu2 { get; set; }
		public double Epscu3 { get; set; }
		public double NFactor { get; set; }
		/// <summary>
		/// This is only a flag. Nothing in these classes derives Fcm, Fctm or the strains from Fck,
		/// and the CAN variant below has the same flag.
		/// </summary>
		public bool CalculateDependentValues { get; set; }
		public double StoneDiameter { get; set; }
		public ConcAggregateType AggregateType { get; set; }
		public ConcCementClass CementClass { get; set; }
		public bool SilicaFume { get; set; }
		public bool PlainConcreteDiagram { get; set; }
		public ConcDiagramType DiagramType { get; set; }
	}

	public partial class MatConcreteACI
	{
		public double Fcc { get; set; }
		public double Eps0 { get; set; }
	}

	public partial class MatConcreteAUS
	{
		public double Fcc { get; set; }
		public double Fcm { get; set; }
		public double EpsilonCp { get; set; }
	}

	public partial class MatConcreteCAN
	{
		public double Fcc { get; set; }
		public double Fct { get; set; }
		public double Fr { get; set; }
		public double Epscp { get; set; }
		public double Epscu { get; set; }
		public bool CalculateDependentValues { get; set; }
	}

	public partial class MatConcreteCHN
	{
		public double Fck { get; set; }
	}

	public partial class MatConcreteHKG
	{
		public double Fcu { get; set; }
		public double Epscu2 { get; set; }
	}

	public partial class MatConcreteIND
	{
		public double Fck { get; set; }
	}

	public partial class MatConcreteRUS
	{
		public double Fck { get; set; }
	}

	public abstract partial class MatReinforcement
	{
		/// <summary>
		/// This is on the abstract base, so every reinforcement variant has a bar surface. Yield
		/// values live on the variants under differing names: Fyk, Fy and Fsy.
		/// </summary>
		public ReinfBarSurface BarSurface { get; set; }
	}

	public partial class MatReinforcementEc2
	{
		public double Fyk { get; set; }
		public double Ftk { get; set; }
		public double CoeffFtkByFyk { get; set; }
		public double Epsuk { get; set; }
		public ReinfType Type { get; set; }
		public ReinfClass Class { get; set; }
		public ReinfFabrication Fabrication { get; set; }
		public ReinfDiagramType DiagramType { get; set; }
		/// <summary>
		/// This property has no initializer, so it is null unless set. When set, its Points list
		/// starts empty.
		/// </summary>
		public StressStrainDiagram UserDiagram { get; set; }
	}

	public partial class MatReinforcementACI
	{
		public double Fy { get; set; }
		public double Epssu { get; set; }
	}

	public partial class MatReinforcementAUS
	{
		public double Fy { get; set; }
		public double Fu { get; set; }
		public double Epssy { get; set; }
		public double Epssu { get; set; }
		public string DuctilityClass { get; set; }
	}

	public partial class MatReinforcementCAN
	{
		public double Fsy { get; set; }
		public double Fsu { get; set; }
		public double Epssu { get; set; }
		public string GradeType { get; set; }
	}

	public partial class MatReinforcementCHN
	{
		public double Fy { get; set; }
		public double Epssu { get; set; }
	}

	public partial class MatReinforcementHKG
	{
		public double Fy { get; set; }
		public double Epssu { get; set; }
	}

	public partial class MatReinforcementIND
	{
		public double Fy { get; set; }
		public double Epssu { get; set; }
	}

	public partial class MatReinforcementRUS
	{
		public double Fy { get; set; }
		public double Epssu { get; set; }
	}

	/// <summary>A stress-strain diagram given point by point (strain, stress).</summary>
	public class StressStrainDiagram
	{
		/// <summary>
		/// X holds the strain and Y the stress of one point. The list starts empty and keeps the
		/// order the points were added in.
		/// </summary>
		public List<Point2D> Points { get; set; } = new List<Point2D>();
	}

	public abstract partial class MatPrestressSteel
	{
		public double Diameter { get; set; }
		public double Area { get; set; }
		public double EquivalentDiameter { get; set; }
		/// <summary>
		/// This is shared by every prestressing variant. Nothing here computes Area or
		/// EquivalentDiameter from the wire count.
		/// </summary>
		public int NumberOfWires { get; set; }
	}

	public partial class MatPrestressSteelEc2
	{
		public double Fpk { get; set; }
		public double Fp01k { get; set; }
		public double Epsuk { get; set; }
		public PrestressSteelType Type { get; set; }
		public ProductionType Production { get; set; }
		public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }
		/// <summary>
		/// This reuses the reinforcement diagram kinds instead of an enum of its own.
		/// </summary>
		public ReinfDiagramType DiagramType { get; set; }
	}

	public partial class MatWeldingEc2
	{
		/// <summary>
		/// The weld variants share no strength field. Ec2, AUS and IS call it fu, AISC Fexx, CISC
		/// Xu, CHN fuw and RUS Rwun, so each has to be read through its concrete type.
		/// </summary>
		public double fu { get; set; }
		public double BetaW { get; set; }
	}

	public partial class MatWeldingAISC
	{
		public double Fexx { get; set; }
	}

	public partial class MatWeldingAUS
	{
		public double fu { get; set; }
	}

	public partial class MatWeldingCHN
	{
		public double Ffw { get; set; }
		public double fuw { get; set; }
		public string Loading { get; set; }
	}

	public partial class MatWeldingCISC
	{
		public double Xu { get; set; }
	}

	public partial class MatWeldingHKG
	{
		public double Ue { get; set; }
		public bool EcenElectrode { get; set; }
	}

	public partial class MatWeldingIS
	{
		public double fu { get; set; }
	}

	public partial class MatWeldingRUS
	{
		public double Rwun { get; set; }
		public string WeldingType { get; set; }
		public bool FlatPosition { get; set; }
	}

	public abstract partial class MaterialBoltGrade
	{
		/// <summary>
		/// These are on the abstract base, so the headed stud grades, which derive from
		/// MaterialBoltGrade, carry them as well.
		/// </summary>
		public double fyb { get; set; }
		public double fub { get; set; }
		public double Elongation { get; set; }
	}

	public partial class MaterialBoltGradeHKG
	{
		/// <summary>
		/// Of the bolt grade variants, only HKG adds values beyond those on the base.
		/// </summary>
		public double Pt { get; set; }
		public double Ps { get; set; }
		public double Pbb { get; set; }
	}
}
