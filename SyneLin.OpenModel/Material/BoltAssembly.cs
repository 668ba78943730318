namespace SyneLin.OpenModel.Material
{
	/// <summary>
	/// A bolt with its nut and washers. One that is <see cref="LoadFromLibrary"/> is taken by its
	/// <see cref="Name"/> from the fastener library and its dimensions are not read.
	/// </summary>
	public class BoltAssembly : OpenElementId
	{
		public string Name { get; set; }
		public bool LoadFromLibrary { get; set; }
		public double Diameter { get; set; }
		public double Borehole { get; set; }
		public double HeadDiameter { get; set; }
		public double DiagonalHeadDiameter { get; set; }
		public double HeadHeight { get; set; }
		public double GrossArea { get; set; }
		public double TensileStressArea { get; set; }
		public double NutThickness { get; set; }
		public double WasherThickness { get; set; }
		public bool WasherAtHead { get; set; }
		public bool WasherAtNut { get; set; }
		public ReferenceElement BoltGrade { get; set; }
	}

	/// <summary>A pin, possibly with a cap. One that is <see cref="LoadFromLibrary"/> is taken by its name.</summary>
	public class Pin : OpenElementId
	{
		public string Name { get; set; }
		public bool LoadFromLibrary { get; set; }
		public double Diameter { get; set; }
		public double HoleDiameter { get; set; }
		public bool HasPinCap { get; set; }
		public double PinCapDiameter { get; set; }
		public double PinCapThickness { get; set; }
		public double PinOverlap { get; set; }
		public ReferenceElement Material { get; set; }
	}
}
