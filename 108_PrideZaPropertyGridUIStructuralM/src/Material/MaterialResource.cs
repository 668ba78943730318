/*
 * Registers the physical-properties group of a material's property grid and controls when those
 * properties can be edited. Setup always adds unit mass and modulus of elasticity, and adds
 * Poisson's ratio, shear modulus and the three thermal values only when the mode chosen at
 * construction is Full. The initialize and values-set hooks, enabled at the start of Setup, both
 * route to Mutate. Each time, Mutate reads the selected materials and either locks every property
 * or unlocks those without conditional editability.
 */
using System.Linq;
using System.Linq.Expressions;
using CI.StructModel.Libraries.Material;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.ConditionalEditability;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// Provides configuration for displaying and editing a generic material object in a property grid.
/// </summary>
internal class MaterialResource : AbstractResource<IMaterial>
{
	/// <summary>
	/// Group identifier shared by every property registered in Setup; the title shown for the group
	/// comes from localization instead.
	/// </summary>
	private static readonly string PhysicalPropertiesGroupId = "material_physicalproperties";
	/// <summary>
	/// Set once in the constructor and read only by Setup; the parameterless constructor picks
	/// Full.
	/// </summary>
	private readonly MaterialPhysicalPropertiesMode mode;

	/// <summary>
	/// Initializes a new instance of the <see cref="MaterialResource"/> class.
	/// </summary>
	public MaterialResource() : this(MaterialPhysicalPropertiesMode.Full)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="MaterialResource"/> class whose behavior depends on the required
	/// <paramref name="materialPhysicalPropertiesMode"/>.
	/// </summary>
	/// <param name="materialPhysicalPropertiesMode">
	/// Material physical properties view mode.
	/// </param>
	public MaterialResource(MaterialPhysicalPropertiesMode materialPhysicalPropertiesMode)
	{
		mode = materialPhysicalPropertiesMode;
	}

	/// <inheritdoc />
	public override void Setup(PGBuilder<IMaterial> builder, IPropertyGridRepository repository)
	{
		// Both hooks are enabled before any property is added; the MutateOnInitialize and
		// MutateOnValuesSet overrides below supply their behavior, both through Mutate.
		EnableInitialize(repository);
		EnableValuesSetMutator(repository);

		var group = builder
			.AddGroup(PhysicalPropertiesGroupId)
			.WithName(() => Localization.MaterialBaseDescription_physicalPropertiesExpander_Physical_properties);

		builder
			.AddProperty(x => x.UnitMass)
			.WithName("m")
			.WithUnit(PGUnitType.DensityUnitProperty)
			.WithGroup(group)
			.ShouldBePositive()
			.WithTooltip(() => Localization.MaterialBaseDescription_ExpUnitMassM_Unit_mass);

		builder
			.AddProperty(x => x.E)
			.WithName("E")
			.WithUnit(PGUnitType.StrengthProperty)
			.WithGroup(group)
			.ShouldBePositive()
			.WithTooltip(() => Localization.MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity);

		if (mode == MaterialPhysicalPropertiesMode.Full)
		{
			// Bounded to 0 through 0.5, the physical range of Poisson's ratio for isotropic
			// materials; values outside it fail with the Poisson validation message.
			builder.AddProperty(x => x.Poisson)
				.WithName("v")
				.WithUnit(PGUnitType.PoissonUnitProperty)
				.WithGroup(group)
				.ShouldBeInRange(0.0, 0.5,
					_ => Resources.PoissonValidation)
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpPoissonCoefficientM_Poisson_s_ratio);

			// Shear modulus is shown read-only and has no validator, unlike the other values in
			// this group.
			builder.AddProperty(x => x.G)
				.WithName("G")
				.WithUnit(PGUnitType.StrengthProperty)
				.WithGroup(group)
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpShearModulusG_Shear_modulus)
				.AsReadOnly();

			// The three thermal values are hidden whenever the object is a welding material.
			builder
				.AddProperty(x => x.ThermalExpansion)
				.WithName("α")
				.WithUnit(PGUnitType.ThermalExpansionProperty)
				.WithGroup(group)
				.MakeHiddenWhen(e => e is IWeldingMaterial)
				.ShouldBePositive(true)
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpThermalExpansion_Coefficient_of_thermal_expansion);

			builder
				.AddProperty(x => x.ThermalConductivity)
				.WithName("λ")
				.WithUnit(PGUnitType.ThermalConductivityProperty)
				.WithGroup(group)
				.MakeHiddenWhen(e => e is IWeldingMaterial)
				.ShouldBePositive(true)
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpThermalConductivity_Thermal_conductivity);

			builder
				.AddProperty(x => x.SpecificHeat)
				.WithName("c")
				.WithUnit(PGUnitType.SpecificHeatUnitProperty)
				.WithGroup(group)
				.MakeHiddenWhen(e => e is IWeldingMaterial)
				.ShouldBePositive(true)
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpSpecificHeat_Specific_heat_capacity);
		}
	}

	/// <inheritdoc />
	protected override IPropertyMutatorOutput MutateOnInitialize(IPropertyServiceContext context)
	{
		return Mutate(context);
	}

	/// <inheritdoc />
	protected override IPropertyMutatorOutput MutateOnValuesSet(IPropertyServiceContext context)
	{
		return Mutate(context);
	}

	/// <summary>
	/// Makes all properties read-only when a default material is selected; otherwise makes editable
	/// all properties without conditional editability.
	/// </summary>
	/// <param name="context">PropertyServiceContext.</param>
	/// <returns>Mutator output.</returns>
	private IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
	{
		// True if at least one selected object is a default material, so a selection of one
		// default and one custom material is treated as default; an empty selection gives false.
		var isDefaultMaterialSelected = context.GetObjects<IMaterial>().Any(x => x.IsDefaultMaterial);

		var output = new PropertyMutatorOutput();

		if (isDefaultMaterialSelected)
		{
			// A single entry locks every property, including those with conditional editability.
			output.ModifyAll(PropertyParameter.IsReadOnly, true);
		}
		else
		{
			// Properties carrying any conditional-editability parameter are left out of the output
			// so their own rules decide; every other property gets IsReadOnly set explicitly to
			// false.
			foreach (var property in context.Properties)
			{
				// skip properties with conditional editability
				if (!HasConditionalEditability(property.Value.Parameters))
				{
					output.Modify(
						property.Key,
						new PropertyParameters().Set(PropertyParameter.IsReadOnly, false));
				}
			}
		}

		return output;
	}

	/// <summary>
	/// True if the parameters hold any of the three conditional-editability entries.
	/// </summary>
	private static bool HasConditionalEditability(PropertyParameters parameters)
	{
		return parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityObject)
			|| parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityProperty)
			|| parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityWhenAllObject);
	}
}
