/*
 * Four methods, values 0 to 3, each under three alias names that compare equal, so a switch may
 * list only one name per value.
 */
namespace PrideZa.ConnectionBasicTypes.Check
{
	public enum WeldResistanceMethodEN { StandardWeldMethod = 0, Default = 0, Method_a = 0, ButtReducedThroatThickness = 1, Simple = 1, Method_a_Directional = 1, ButtFullPenetration = 2, Butt = 2, TwoElasticityModuli = 2, AlternativeWeldMethod = 3, Alternative = 3, Method_b = 3 }

}
