using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi
{
	/// <summary>
	/// A cross-section of the Advance Steel model: a profile key with a material number, which together
	/// are its id ("key;material", as the importer is asked for it). The material is imported when read.
	/// </summary>
	public abstract class CrossSection : BimLinkObject, IIdeaCrossSection
	{
		protected CrossSection(string key) => Key = key;

		/// <summary>The profile's catalogue key, or the text that names the section.</summary>
		public string Key { get; }

		public string Id => Key + ";" + MaterialNo;

		public string Name { get; set; }

		public string MaterialNo { get; set; }

		public IIdeaMaterial Material => Get<IIdeaMaterial>(MaterialNo);

		/// <summary>Advance Steel places profiles in the beam's system, not in their principal axes.</summary>
		public double Rotation => 0;

		public bool IsInPrincipal => false;
	}

	/// <summary>A catalogue section known by its key.</summary>
	public class CrossSectionByName : CrossSection, IIdeaCrossSectionByName
	{
		public CrossSectionByName(string key)
			: base(key)
		{
		}
	}

	/// <summary>A section of a kind with its dimensions (in metres).</summary>
	public class CrossSectionByParameters : CrossSection, IIdeaCrossSectionByParameters
	{
		public CrossSectionByParameters(string key)
			: base(key)
		{
		}

		public CrossSectionType Type { get; set; }

		public HashSet<Parameter> Parameters { get; set; } = new HashSet<Parameter>();
	}

	/// <summary>A thin-walled section given by its sheet's centre line.</summary>
	public class CrossSectionByCenterLine : CrossSection, IIdeaCrossSectionByCenterLine
	{
		public CrossSectionByCenterLine(string key)
			: base(key)
		{
		}

		public CrossSectionType Type { get; set; }

		public PolyLine2D CenterLine { get; set; }

		public double Radius { get; set; }

		public double Thickness { get; set; }
	}

	/// <summary>A section of regions, each of its own material.</summary>
	public class CrossSectionByComoponets : CrossSection, IIdeaCrossSectionByComponents
	{
		public CrossSectionByComoponets(string key)
			: base(key)
		{
			Name = key;
		}

		public HashSet<IIdeaCrossSectionComponent> Components { get; } = new HashSet<IIdeaCrossSectionComponent>();
	}

	public class CrossSectionComponent : IIdeaCrossSectionComponent
	{
		public IIdeaMaterial Material { get; set; }

		public Region2D Geometry { get; set; }

		public int Phase { get; set; }
	}
}
