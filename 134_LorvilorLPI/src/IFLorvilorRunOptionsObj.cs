/*
 * Declares a COM import interface for run options. Its single method, setAllDefaults, returns this
 * same interface type so further option calls can follow.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("135CC261-2100-12A3-A26F-17A6871276C9")]
	[TypeIdentifier]
	public interface IFLorvilorRunOptionsObj : IFDispatch
	{
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IFLorvilorRunOptionsObj setAllDefaults();
	}
}
