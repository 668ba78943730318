using CI.DataModel;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A material of the structural model: the physical properties every material has. Values are in
	/// base units (Pa, kg/m³, 1/K, W/(m·K), J/(kg·K)).
	/// </summary>
	public interface IMaterial : IModelItem
	{
		/// <summary>Modulus of elasticity [Pa].</summary>
		double E { get; set; }

		/// <summary>Shear modulus [Pa]; E / (2 (1 + ν)) unless set.</summary>
		double G { get; set; }

		/// <summary>Poisson's ratio.</summary>
		double Poisson { get; set; }

		/// <summary>Unit mass [kg/m³].</summary>
		double UnitMass { get; set; }

		/// <summary>Specific heat capacity [J/(kg·K)].</summary>
		double SpecificHeat { get; set; }

		/// <summary>Coefficient of thermal expansion [1/K].</summary>
		double ThermalExpansion { get; set; }

		/// <summary>Thermal conductivity [W/(m·K)].</summary>
		double ThermalConductivity { get; set; }

		/// <summary>Whether this is the model's default material of its kind, which is not edited.</summary>
		bool IsDefaultMaterial { get; set; }

		/// <summary>The kind of the material.</summary>
		MaterialType MaterialType { get; }
	}

	/// <summary>
	/// The kinds of materials.
	/// </summary>
	public enum MaterialType
	{
		/// <summary>Structural steel.</summary>
		cmmSteel,

		/// <summary>Concrete.</summary>
		cmmConcrete,

		/// <summary>Reinforcement steel.</summary>
		cmmReinforcement,

		/// <summary>Welding (filler) material.</summary>
		cmmWelding,

		/// <summary>Bolt grade.</summary>
		cmmBolt,

		/// <summary>Headed stud grade.</summary>
		cmmHeadedStud,

		/// <summary>Timber.</summary>
		cmmTimber,
	}

	/// <summary>
	/// Base of the structural-model materials: stores the physical properties.
	/// </summary>
	public abstract class StructuralMaterial : ModelItem, IMaterial
	{
		private double? g;

		/// <inheritdoc/>
		public double E { get; set; }

		/// <inheritdoc/>
		public double G
		{
			get => g ?? E / (2.0 * (1.0 + Poisson));
			set => g = value;
		}

		/// <inheritdoc/>
		public double Poisson { get; set; }

		/// <inheritdoc/>
		public double UnitMass { get; set; }

		/// <inheritdoc/>
		public double SpecificHeat { get; set; }

		/// <inheritdoc/>
		public double ThermalExpansion { get; set; }

		/// <inheritdoc/>
		public double ThermalConductivity { get; set; }

		/// <inheritdoc/>
		public bool IsDefaultMaterial { get; set; }

		/// <inheritdoc/>
		public abstract MaterialType MaterialType { get; }
	}
}
