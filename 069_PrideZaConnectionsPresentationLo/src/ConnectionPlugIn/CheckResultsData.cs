using System.Collections.Generic;
using System.Linq;

namespace ConModeler.ConnectionPlugIn
{
	// Written here rather than beside the item records in PrideZa.ConnectionBasicTypes: the fatigue records hold
	// their section lines as WPF points (System.Windows.Media.Media3D), and that assembly is not Windows-only.

	/// <summary>
	/// The result of a fatigue check: the plates it runs through and, for each, the line of the checked section
	/// (first and last point give its run).
	/// </summary>
	public class FatigueCheckResData : BaseCheckResData
	{
		/// <summary>The ids of the checked plates, in the order of <see cref="SectionLine"/>.</summary>
		public List<int> PlateUID { get; set; } = new List<int>();

		/// <summary>The checked section line of each plate in <see cref="PlateUID"/> [m].</summary>
		public List<List<System.Windows.Media.Media3D.Point3D>> SectionLine { get; set; } = new List<List<System.Windows.Media.Media3D.Point3D>>();
	}

	/// <summary>
	/// The saved check results of a connection for one check setup: the decisive record of each checked item by
	/// the item's id.
	/// </summary>
	public partial class CheckResultsData
	{
		public Dictionary<int, PlateCheckResData> Plates { get; set; } = new Dictionary<int, PlateCheckResData>();

		public Dictionary<int, PlateCheckLocalDeformation> PlatesDeformation { get; set; } = new Dictionary<int, PlateCheckLocalDeformation>();

		public Dictionary<int, BoltCheckResData> Bolts { get; set; } = new Dictionary<int, BoltCheckResData>();

		public Dictionary<int, BoltCheckResData> PreBolts { get; set; } = new Dictionary<int, BoltCheckResData>();

		public Dictionary<int, BoltCheckResDataTimber> BoltCheckResDataTimbers { get; set; } = new Dictionary<int, BoltCheckResDataTimber>();

		public Dictionary<int, BoltCheckResData> BoltsAnchor { get; set; } = new Dictionary<int, BoltCheckResData>();

		public Dictionary<int, BoltCheckResData> BoltsAnchorCompression { get; set; } = new Dictionary<int, BoltCheckResData>();

		public Dictionary<int, PinCheckResData> Pins { get; set; } = new Dictionary<int, PinCheckResData>();

		public Dictionary<int, WeldCheckResData> Welds { get; set; } = new Dictionary<int, WeldCheckResData>();

		/// <summary>The concrete block results by the block's Id; null when the connection has no block checks.</summary>
		public Dictionary<int, ConcreteBlockCheckResData> ConcreteBlocks { get; set; }

		public Dictionary<int, FatigueCheckResData> FatigueChecks { get; set; } = new Dictionary<int, FatigueCheckResData>();

		public Dictionary<int, FatigueCheckResData> FatigueSectionsChecks { get; set; } = new Dictionary<int, FatigueCheckResData>();
	}

	/// <summary>Queries over saved check results.</summary>
	public static class CheckResultsDataOperation
	{
		/// <summary>
		/// The temperatures [°C] the items of a fire resistance check reached: those of the plates, fasteners and
		/// welds, each once, in ascending order. The scene spreads its temperature colours between the lowest and
		/// the highest.
		/// </summary>
		public static IEnumerable<double> Temperatures(CheckResultsData results)
		{
			IEnumerable<PrideZa.ConnectionBasicTypes.BaseCheckResDataExt> items = results.Plates.Values.Cast<PrideZa.ConnectionBasicTypes.BaseCheckResDataExt>()
				.Concat(results.Bolts.Values)
				.Concat(results.PreBolts.Values)
				.Concat(results.BoltsAnchor.Values)
				.Concat(results.BoltsAnchorCompression.Values)
				.Concat(results.Pins.Values);

			return items.Select(item => item.FireTemperature)
				.Concat(results.Welds.Values.Select(weld => weld.FireTemperature))
				.Distinct()
				.OrderBy(temperature => temperature);
		}
	}
}
