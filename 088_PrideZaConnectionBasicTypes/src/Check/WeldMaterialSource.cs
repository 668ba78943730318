/*
 * Three members, numbered 0, 1 and 2 by declaration order, so reordering them changes their
 * numeric values.
 */
namespace PrideZa.ConnectionBasicTypes.Check
{
	public enum WeldMaterialSource { Base, Filler, WeldingMaterial }

}
