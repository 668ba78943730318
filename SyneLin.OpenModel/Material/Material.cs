using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	/// <summary>
	/// Base of all materials of the open model. A material that is <see cref="LoadFromLibrary"/> is
	/// taken by its <see cref="Name"/> from the material library and its other values are not read.
	/// </summary>
	[XmlInclude(typeof(MatSteel))]
	[XmlInclude(typeof(MatConcrete))]
	[XmlInclude(typeof(MatReinforcement))]
	[XmlInclude(typeof(MatPrestressSteel))]
	[XmlInclude(typeof(MatWelding))]
	[XmlInclude(typeof(MaterialBoltGrade))]
	public abstract class Material : OpenElementId
	{
		public string Name { get; set; }
		public bool LoadFromLibrary { get; set; }
		public bool IsDefaultMaterial { get; set; }
		public double E { get; set; }
		public double Poisson { get; set; }
		public double UnitMass { get; set; }
		public double SpecificHeat { get; set; }
		public double ThermalExpansion { get; set; }
		public double ThermalConductivity { get; set; }
	}
}
