using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;

namespace PrideZa.BimApi
{
	/// <summary>The kind of a material.</summary>
	public enum MaterialType
	{
		Steel,
		Concrete,
		Reinforcement,
		Timber,
		Welding,
		BoltGrade,

		e_Steel = Steel,
		e_Concrete = Concrete,
	}

	public interface IIdeaMaterial : IIdeaObject
	{
	}

	/// <summary>A material taken from the library by its name.</summary>
	public interface IIdeaMaterialByName : IIdeaMaterial
	{
		MaterialType MaterialType { get; }
	}

	/// <summary>A cross-section; <see cref="Rotation"/> turns it about the member axis.</summary>
	public interface IIdeaCrossSection : IIdeaObject
	{
		double Rotation { get; }

		bool IsInPrincipal { get; }
	}

	/// <summary>A cross-section taken from the library by its name.</summary>
	public interface IIdeaCrossSectionByName : IIdeaCrossSection
	{
		IIdeaMaterial Material { get; }
	}

	/// <summary>A cross-section of a known shape given by its named parameters.</summary>
	public interface IIdeaCrossSectionByParameters : IIdeaCrossSection
	{
		IIdeaMaterial Material { get; }

		CrossSectionType Type { get; }

		HashSet<Parameter> Parameters { get; }
	}

	/// <summary>A thin-walled cross-section given by its centre line.</summary>
	public interface IIdeaCrossSectionByCenterLine : IIdeaCrossSection
	{
		IIdeaMaterial Material { get; }

		CrossSectionType Type { get; }

		PolyLine2D CenterLine { get; }

		double Radius { get; }

		double Thickness { get; }
	}

	/// <summary>A cross-section made of components.</summary>
	public interface IIdeaCrossSectionByComponents : IIdeaCrossSection
	{
		HashSet<IIdeaCrossSectionComponent> Components { get; }
	}

	/// <summary>One component of a cross-section: a region of one material.</summary>
	public interface IIdeaCrossSectionComponent
	{
		IIdeaMaterial Material { get; }

		Region2D Geometry { get; }

		int Phase { get; }
	}
}
