/*
 * Declares a COM interface that extends IFObjectSet with one call returning the group's name as a
 * BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("378BD830-1901-11D0-A39E-00A024541529")]
[ComImport]
[TypeIdentifier]
public interface IFGroup : IFObjectSet
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1611005958)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string getName();
}
