/*
 * A COM-imported interface that extends IFAttribute; its only member reads the attribute type back
 * as a BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("325BA981-2300-12A2-A19F-13B147546591")]
	[TypeIdentifier]
	public interface IFGeometric : IFAttribute
	{
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAttributeType();
	}
}
