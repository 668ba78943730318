using System;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// One item of the material and profile library (MPRL): a material, a cross-section or a
	/// fastener, found by its name or by its id within its table.
	/// </summary>
	public interface IMprlElement
	{
		/// <summary>The id of the element within its library table.</summary>
		Guid Id { get; }

		/// <summary>The library name, e.g. "S355" or "IPE 300".</summary>
		string Name { get; }
	}
}
