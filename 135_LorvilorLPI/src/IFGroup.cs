/*
 * A COM-imported group interface that extends IFObjectSet; its one member returns the group's name
 * as a BSTR string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("378BD830-2300-11D0-A39E-00A024541529")]
	[TypeIdentifier]
	public interface IFGroup : IFObjectSet
	{
		[DispId(1611005958)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getName();
	}
}
