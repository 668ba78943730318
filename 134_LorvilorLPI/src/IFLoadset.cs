/*
 * Declares a COM import interface for a load set. It exposes a BSTR name and a boolean flag
 * through two runtime-implemented calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("256CB230-2100-45A2-B29F-25A9D35334C8")]
	[TypeIdentifier]
	public interface IFLoadset : IFDispatch
	{
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getName();

        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool needsAssociatedValues();
    }
}
