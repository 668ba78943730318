/*
 * Declares a COM-imported interface, matched by its Guid, whose single call returns the
 * attribute's type as a BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("325BA981-1901-12A2-A19F-13B147546591")]
[ComImport]
[TypeIdentifier]
public interface IFGeometric : IFAttribute
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809360)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string getAttributeType();
}
