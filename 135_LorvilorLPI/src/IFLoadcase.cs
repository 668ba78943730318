/*
 * A COM-imported load case interface that extends IFPreLoadset; it reads its name and ID, sets the
 * solve flag and returns its analysis.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("256CB230-2300-45A2-B29F-23A1565334C8")]
	[TypeIdentifier]
	public interface IFLoadcase : IFPreLoadset
	{
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getName();

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		long getID();

		/// <summary>
		/// Returns IFLoadset rather than IFLoadcase, so chained calls continue on the loadset
		/// interface.
		/// </summary>
		[DispId(1610940436)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadset setDoSolve([In] bool tabulate);

		[DispId(1610940438)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFAnalysisBaseClass getAnalysis();
	}
}
