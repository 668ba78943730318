/*
 * Declares embedded COM interop interfaces that managed code uses to call loading, loadset, local
 * coordinate, mesh attribute and run option objects. Every member carries a DispId and
 * InternalCall, so it has no managed body and the runtime's COM bridge performs the call.
 * MarshalAs sends strings as BSTR and object arguments as VARIANT. The loading interfaces share
 * one pattern: a set method typed to return its own interface, assignTo returning an IFObjectSet,
 * and getID returning a long.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Lorvilor.LPI
{
	/// <summary>
	/// TypeIdentifier with ComImport makes this a type-equivalent local declaration, so the runtime
	/// matches it by Guid rather than by assembly; the Guid, member order and DispIds have to stay
	/// as they are for calls to reach the right members.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-02A1475465A1")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingBeamPoint : IFLoading
	{

		/// <summary>
		/// Only arg1 is required. For omitted object parameters in a COM interface, C# passes
		/// Type.Missing, which COM receives as an absent argument. Each value crosses as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		/// <summary>
		/// Uses the same dispatch ID as getID on every other loading interface here; the result is
		/// a 64-bit C# long.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();

		/// <summary>
		/// type and dirType are required BSTR strings, and position may be left out. The result is
		/// typed IFLoadingBeamPoint, so addRow can be called directly on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingBeamPoint setBeamPoint([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.BStr)] string dirType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object position);

		/// <summary>
		/// Takes seven plain doubles rather than VARIANTs, so each value must be given on every
		/// call. Because the return type is IFLoadingBeamPoint, calls can be chained, as in
		/// setBeamPoint(...).addRow(...).addRow(...).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
	}

	/// <summary>
	/// Has the widest setter in this file, with two required and ten optional VARIANT arguments.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-12A1475469A2")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingBody : IFLoading
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();

		/// <summary>
		/// accX and accY are required. A caller that needs only angVelZ can write setBody(x, y,
		/// angVelZ: v), and the other nine optional arguments go as Type.Missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingBody setBody([In, MarshalAs(UnmanagedType.Struct)] object accX, [In, MarshalAs(UnmanagedType.Struct)] object accY, [In, Optional, MarshalAs(UnmanagedType.Struct)] object accZ, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angVelX, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angVelY, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angVelZ, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angAccX, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angAccY, [In, Optional, MarshalAs(UnmanagedType.Struct)] object angAccZ, [In, Optional, MarshalAs(UnmanagedType.Struct)] object fluidAccX, [In, Optional, MarshalAs(UnmanagedType.Struct)] object fluidAccY, [In, Optional, MarshalAs(UnmanagedType.Struct)] object fluidAccZ);
	}

	/// <summary>
	/// Declared like the other loading interfaces, with assignTo and getID repeated at the shared
	/// dispatch IDs.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-12A1475465A2")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingConcentrated : IFLoading
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();

		/// <summary>
		/// pX and pY are required, and the remaining eight are optional, so setConcentrated(1.0,
		/// 0.0) sends two values and eight missing arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingConcentrated setConcentrated([In, MarshalAs(UnmanagedType.Struct)] object pX, [In, MarshalAs(UnmanagedType.Struct)] object pY, [In, Optional, MarshalAs(UnmanagedType.Struct)] object pZ, [In, Optional, MarshalAs(UnmanagedType.Struct)] object mx, [In, Optional, MarshalAs(UnmanagedType.Struct)] object my, [In, Optional, MarshalAs(UnmanagedType.Struct)] object mz, [In, Optional, MarshalAs(UnmanagedType.Struct)] object loof1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object loof2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object pore, [In, Optional, MarshalAs(UnmanagedType.Struct)] object biMoment);
	}

	/// <summary>
	/// Its setter is the only one here that takes a leading BSTR type before the VARIANT values.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-02A1475466A2")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingGlobalDistributed : IFLoading
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();

		/// <summary>
		/// type, wx and wy are required. The eight trailing VARIANTs, including keepGlobal and
		/// porePressire, may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingGlobalDistributed setGlobalDistributed([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.Struct)] object wx, [In, MarshalAs(UnmanagedType.Struct)] object wy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object wz, [In, Optional, MarshalAs(UnmanagedType.Struct)] object mx, [In, Optional, MarshalAs(UnmanagedType.Struct)] object my, [In, Optional, MarshalAs(UnmanagedType.Struct)] object mz, [In, Optional, MarshalAs(UnmanagedType.Struct)] object loof1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object loof2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object keepGlobal, [In, Optional, MarshalAs(UnmanagedType.Struct)] object porePressire);
	}

	/// <summary>
	/// Its setter takes the fewest arguments of the loading setters in this file.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-02A1475465A3")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingLocalDistributed : IFLoading
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();

		/// <summary>
		/// Only wx and wy are required. Here type is an optional VARIANT placed last rather than a
		/// leading BSTR as in setGlobalDistributed, so it is given by position after wz or by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60050000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingLocalDistributed setLocalDistributed([In, MarshalAs(UnmanagedType.Struct)] object wx, [In, MarshalAs(UnmanagedType.Struct)] object wy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object wz, [In, Optional, MarshalAs(UnmanagedType.Struct)] object type);
	}

	/// <summary>
	/// Has no type-specific setter; values are written through the generic setValue instead.
	/// </summary>
	[Guid("214BA981-2300-12A2-A19F-12A1475469A3")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadingTemperature : IFLoading
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

		/// <summary>
		/// Takes a BSTR variable name and a VARIANT value; row and units may be omitted. The result
		/// is typed IFAttribute rather than IFLoadingTemperature, so a chained call can use only
		/// IFAttribute members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030018)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFAttribute setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030023)]
		long getID();
	}

	/// <summary>
	/// Exposes only two reads: a name returned as a BSTR and a bool flag.
	/// </summary>
	[Guid("256CB230-2300-45A2-B29F-25A9D35334C8")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLoadset : IFDispatch
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030001)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getName();

		/// <summary>
		/// With no MarshalAs on the return, the bool follows the COM interface default and is
		/// marshalled as a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003000F)]
		bool needsAssociatedValues();
	}

	/// <summary>
	/// Derives from IFAttribute rather than IFLoading, yet declares assignTo with the same
	/// signature and dispatch ID as the loading interfaces.
	/// </summary>
	[Guid("489BD954-2300-13D0-A29E-17A054741529")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLocalCoord : IFAttribute
	{

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);
	}

	/// <summary>
	/// Declares a single member.
	/// </summary>
	[Guid("135CC261-2300-12A3-A26F-17A6871276C9")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFLorvilorRunOptionsObj : IFDispatch
	{

		/// <summary>
		/// The result is typed IFLorvilorRunOptionsObj, so further option calls can follow on the
		/// returned reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLorvilorRunOptionsObj setAllDefaults();
	}

	/// <summary>
	/// Like IFLocalCoord, this interface derives from IFAttribute and adds only assignTo.
	/// </summary>
	[Guid("378BD955-2300-12D0-A39E-00A024541529")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IFMeshAttr : IFAttribute
	{

		/// <summary>
		/// Uses the shared dispatch ID 0x60030014, so the call resolves the same way as assignTo on
		/// the other interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030014)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);
	}
}
