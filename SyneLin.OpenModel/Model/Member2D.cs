namespace SyneLin.OpenModel.Model
{
	/// <summary>A 2D member made of 2D elements.</summary>
	public class Member2D : OpenElementId
	{
		public string Name { get; set; }
		public List<ReferenceElement> Elements2D { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>A planar element: a region with its thickness and material.</summary>
	public class Element2D : OpenElementId
	{
		public string Name { get; set; }
		public Element2DType ElementType { get; set; }
		public ReferenceElement GeometricRegion { get; set; }
		public double Thickness { get; set; }
		public double EccentricityZ { get; set; }
		public ReferenceElement Material { get; set; }
		public List<ReferenceElement> InnerLines { get; set; } = new List<ReferenceElement>();
		public List<ReferenceElement> InnerPoints { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>Kind of a 2D element.</summary>
	public enum Element2DType
	{
		Plate,
		Shell,
		Wall,
	}
}
