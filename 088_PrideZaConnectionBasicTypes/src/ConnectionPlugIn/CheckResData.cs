using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;

namespace ConModeler.ConnectionPlugIn
{
	// The saved check result records of one connection, as the check scenes of 069 read them. They live in
	// this assembly (not in ConModeler) because they build on the *CheckResDataExt classes here, and this
	// assembly references ConModeler. Members are the ones the built readers use.

	/// <summary>
	/// The result of one checked item, with the temperature the item reached in a fire resistance check
	/// (<see cref="BaseCheckResDataExt.FireTemperature"/>).
	/// </summary>
	public class BaseCheckResData : BaseCheckResDataExt
	{
	}

	/// <summary>The result of a bolt, preloaded bolt or anchor check: the calculators' bolt and anchor record.</summary>
	public class BoltCheckResData : AnchorCheckResDataExt
	{
	}

	/// <summary>The result of a bolt in timber.</summary>
	public class BoltCheckResDataTimber : BaseCheckResData
	{
	}

	/// <summary>The result of a pin check: the calculators' pin record.</summary>
	public class PinCheckResData : PinCheckResDataExt
	{
	}

	/// <summary>
	/// The result of a plate check: the greatest plastic strain. An uncoiled member's plates are checked as one,
	/// and <see cref="Items"/> lists their ids.
	/// </summary>
	public class PlateCheckResData : BaseCheckResData
	{
		/// <summary>The greatest plastic strain in the plate.</summary>
		public double MaxStrain { get; set; }

		/// <summary>The ids of the plates the result stands for.</summary>
		public IList<int> Items { get; set; } = new List<int>();
	}

	/// <summary>The local deformation check of a plate (of an uncoiled member).</summary>
	public class PlateCheckLocalDeformation : BaseCheckResData
	{
	}

	/// <summary>The result of a weld (or a group of welds, listed in Items) check.</summary>
	public class WeldCheckResData : WeldCheckResDataExt
	{
	}

	/// <summary>The result of a base plate shear check (friction, shear lug or anchors).</summary>
	public class BasePlateShearCheckResData : BasePlateShearCheckResDataExt
	{
	}

	/// <summary>The result of a concrete block check.</summary>
	public class ConcreteBlockCheckResData : ConcreteBlockCheckResDataExt
	{
	}
}
