/*
 * Declares the COM group interface, an IFObjectSet that also reports its name as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("378BD830-2101-11D0-A39E-00A024541529")]
	public interface IFGroup : IFObjectSet
	{
		[DispId(1611005958)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getName();
	}
}
