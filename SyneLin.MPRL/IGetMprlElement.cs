using System;
using SyneLin.MprlModel;

namespace SyneLin.MPRL
{
	/// <summary>
	/// Finds one element of the material and profile library.
	/// </summary>
	public interface IGetMprlElement
	{
		/// <summary>
		/// The first element named <paramref name="name"/> (and, unless <paramref name="id"/> is
		/// empty, with that id) in the tables that <paramref name="filter"/> admits, limited to the
		/// tables named in <paramref name="tableNames"/> when given; null when there is none.
		/// </summary>
		IMprlElement GetMprlElement(string name, Guid id, IMprlFilter filter, string[] tableNames = null);
	}
}
