/*
 * Declares a COM interface for a load case that reports its name and ID, takes a solve flag, and
 * returns an IFAnalysisBaseClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("256CB230-1901-45A2-B29F-23A1565334C8")]
[ComImport]
[TypeIdentifier]
public interface IFLoadcase : IFPreLoadset
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809345)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string getName();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809353)]
	long getID();

	/// <summary>
	/// Returns IFLoadcase, so further load-case calls can follow on the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940434)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFLoadcase setDoSolve([In] bool tabulate);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940435)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFAnalysisBaseClass getAnalysis();
}
