namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// How much of a material's physical properties MaterialResource lays out.
/// </summary>
public enum MaterialPhysicalPropertiesMode
{
	/// <summary>Unit mass and modulus of elasticity only.</summary>
	Basic,

	/// <summary>Also Poisson's ratio, shear modulus and the thermal values.</summary>
	Full,
}
