using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalbeTia.SciaApi
{
	/// <summary>
	/// What the plug-in asks of Scia Engineer: its objects written into SAF workbooks, each object under
	/// the SAF id that identifies it in Scia across exports.
	/// </summary>
	public interface ISciaApi
	{
		/// <summary>
		/// Writes the user's selection into a SAF workbook, with <paramref name="withSurroundings"/> the
		/// members that share a node with it too.
		/// </summary>
		/// <returns>The workbook's path, and the SAF ids of the selected objects (empty when nothing is selected).</returns>
		Task<(string SafFileName, List<Guid> Selection)> GetSelection(bool withSurroundings);

		/// <summary>Writes the objects with these SAF ids into a SAF workbook and returns its path.</summary>
		Task<string> GetObjects(IEnumerable<Guid> safIds);
	}
}
