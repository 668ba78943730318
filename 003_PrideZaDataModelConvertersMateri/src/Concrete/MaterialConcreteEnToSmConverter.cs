/*
 * Converts the EN concrete data model object into a new StructModel ECEN concrete material. It
 * copies the common properties, the strengths, the three pairs of strain limits and the diagram
 * settings.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteEN to StructModel representation
/// </summary>
public sealed class MaterialConcreteEnToSmConverter
{
	public CI.StructModel.Libraries.Material.ECEN.MatConcreteECEN Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN source)
	{
		var mat = new CI.StructModel.Libraries.Material.ECEN.MatConcreteECEN();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// Forced to false, so a default source material arrives marked as non-default.
		mat.IsDefaultMaterial = false;
		mat.CalculateDependentValues = source.CalculateDependentValues;
		mat.NFactor = source.NFactor;
		mat.Fck = source.Fck;
		mat.Fcm = source.Fcm;
		mat.Fctm = source.Fctm;
		mat.Fctk_0_05 = source.Fctk_0_05;
		mat.Fctk_0_95 = source.Fctk_0_95;
		mat.StoneDiameter = source.StoneDiameter;
		mat.Epsc1 = source.Epsc1;
		mat.Epsc2 = source.Epsc2;
		mat.Epsc3 = source.Epsc3;
		mat.Epscu1 = source.Epscu1;
		mat.Epscu2 = source.Epscu2;
		mat.Epscu3 = source.Epscu3;
		mat.SilicaFume = source.SilicaFume;
		mat.PlainConcreteDiagram = source.PlainConcreteDiagram;
		// These three enum casts map by underlying integer, not by name; the data model and
		// StructModel enums must keep matching values, and an out-of-range value passes through
		// unchecked.
		mat.AggregateType = (CI.StructModel.Libraries.Material.ConcAggregateType)source.AggregateType;
		mat.CementClass = (CI.StructModel.Libraries.Material.ConcCementClass)source.CementClass;
		mat.DiagramType = (CI.StructModel.Libraries.Material.ConcDiagramType)source.DiagramType;
		return mat;
	}
}
