using System.Collections.Generic;
using SyneLin.Connections.Data;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The result of a weld check as the plug-in shows it: the welded item, the weld's size, length
	/// and material, its plastic capacity and the force in it.
	/// </summary>
	public interface IWeldCheckResData
	{
		string JoinedItemName { get; set; }

		double Thickness { get; set; }

		double LegSize { get; set; }

		double Length { get; set; }

		double LengthElem { get; set; }

		string MaterialName { get; set; }

		double PlasticStrain { get; set; }

		double PlasticCapacity { get; set; }

		double PlasticCapacityArea { get; set; }

		double Fn { get; set; }

		double Rnd { get; set; }

		double WeldArea { get; set; }

		WeldTypeCode WeldType2 { get; set; }

		IList<int> Items { get; set; }
	}
}
