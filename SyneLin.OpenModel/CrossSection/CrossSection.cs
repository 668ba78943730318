using System.Xml.Serialization;
using SyneLin.OpenModel.Geometry2D;

namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>Base of the ways a cross-section is given.</summary>
	[XmlInclude(typeof(CrossSectionParameter))]
	[XmlInclude(typeof(CrossSectionGeneralColdFormed))]
	[XmlInclude(typeof(CrossSectionComponent))]
	public abstract class CrossSection : OpenElementId
	{
		public string Name { get; set; }
		public double CrossSectionRotation { get; set; }
		public bool IsInPrincipal { get; set; }
	}

	/// <summary>A cross-section of a known shape (<see cref="CrossSectionType"/>) given by its named parameters.</summary>
	public class CrossSectionParameter : CrossSection
	{
		public CrossSectionType CrossSectionType { get; set; }
		public ReferenceElement Material { get; set; }
		public List<Parameter> Parameters { get; set; } = new List<Parameter>();
	}

	/// <summary>A thin-walled (cold-formed) cross-section given by its centre line, thickness and bend radius.</summary>
	public class CrossSectionGeneralColdFormed : CrossSection
	{
		public CrossSectionType CrossSectionType { get; set; }
		public PolyLine2D Centerline { get; set; }
		public double Thickness { get; set; }
		public double Radius { get; set; }
	}

	/// <summary>A cross-section made of components, each a region of one material.</summary>
	public class CrossSectionComponent : CrossSection
	{
		public List<CssComponent> Components { get; set; } = new List<CssComponent>();
	}

	/// <summary>One component of a <see cref="CrossSectionComponent"/>.</summary>
	public class CssComponent
	{
		public Region2D Geometry { get; set; }
		public int Phase { get; set; }
	}

	/// <summary>A named parameter of a cross-section.</summary>
	[XmlInclude(typeof(ParameterDouble))]
	[XmlInclude(typeof(ParameterInt))]
	[XmlInclude(typeof(ParameterBool))]
	[XmlInclude(typeof(ParameterString))]
	[XmlInclude(typeof(ParameterReferenceElement))]
	public abstract class Parameter
	{
		public string Name { get; set; }
	}

	public class ParameterDouble : Parameter
	{
		public double Value { get; set; }
	}

	public class ParameterInt : Parameter
	{
		public int Value { get; set; }
	}

	public class ParameterBool : Parameter
	{
		public bool Value { get; set; }
	}

	public class ParameterString : Parameter
	{
		public string Value { get; set; }
	}

	public class ParameterReferenceElement : Parameter
	{
		public ReferenceElement Value { get; set; }
	}
}
