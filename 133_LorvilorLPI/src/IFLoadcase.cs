/*
 * Declares the COM load case interface on top of IFPreLoadset, with name and ID queries, a solve
 * flag and access to its analysis.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("256CB230-2101-45A2-B29F-23A1565334C8")]
	public interface IFLoadcase : IFPreLoadset
	{
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getName();

		[DispId(1610809353)]
		long getID();

		/// <summary>
		/// Returning IFLoadcase lets this flag be set inside a chain of calls.
		/// </summary>
		[DispId(1610940436)]
		IFLoadcase setDoSolve([In] bool tabulate);

		[DispId(1610940437)]
		IFAnalysisBaseClass getAnalysis();
	}
}
