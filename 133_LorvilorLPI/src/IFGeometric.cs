/*
 * Declares a COM-imported attribute interface, matched by GUID, that adds a BSTR-returning
 * getAttributeType to IFAttribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("325BA981-2101-12A2-A19F-13B147546591")]
	public interface IFGeometric : IFAttribute
	{
		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAttributeType();
	}
}
