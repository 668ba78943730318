/*
 * Declares the COM interfaces that managed code uses to drive loadings and load sets held by an
 * external COM server. None of the methods has a managed body, so every call is forwarded through
 * COM by its dispatch id. The temperature, body, local distributed, global distributed and
 * concentrated loading interfaces all extend IFLoading and repeat the same assignTo and getID
 * members. Each then adds its own method, and most of these return their own interface type so
 * calls can be chained. Arguments cross as VARIANTs, strings as BSTRs and results as interface
 * pointers, while IFLoadset exposes only a name and a flag query.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    /// <summary>
    /// The Guid must match the interface id the server registers. Because of TypeIdentifier, the
    /// runtime treats this type as equivalent to any other interface with the same Guid, so
    /// identity rests on the Guid and not on the name.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A1475469A3")]
    [TypeIdentifier]
    public interface IFLoadingTemperature : IFLoading
    {
        /// <summary>
        /// Only arg1 is required. In C#, an Optional object argument left out of a call on a COM
        /// interface is sent as Type.Missing, which the server receives as a missing VARIANT
        /// parameter. The result is an IFObjectSet interface pointer.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

        /// <summary>
        /// The variable is named by a BSTR and the value is passed as a VARIANT, so any boxed type
        /// can be sent; row and units may be left out. The return is typed as the base IFDispatch,
        /// so a caller must cast it to reach members specific to the loading.
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][MarshalAs(UnmanagedType.Struct)][Optional] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// getID returns a plain int that is marshalled directly, not wrapped in a VARIANT. The
        /// same dispatch id is declared for getID on every loading interface here.
        /// </summary>
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();
    }

    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A1475469A2")]
    [TypeIdentifier]
    public interface IFLoadingBody : IFLoading
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        /// <summary>
        /// Only accX and accY are required, and the other ten VARIANTs become Type.Missing when
        /// omitted, so a caller can set just the leading components. The IFLoadingBody return lets
        /// the call be chained into assignTo. This dispatch id is shared with the setters on the
        /// other loading interfaces, and each call is looked up on the interface it is made
        /// through.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBody setBody([In][MarshalAs(UnmanagedType.Struct)] object accX, [In][MarshalAs(UnmanagedType.Struct)] object accY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object accZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angVelX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angVelY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angVelZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccZ);
    }

    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-02A1475465A3")]
    [TypeIdentifier]
    public interface IFLoadingLocalDistributed : IFLoading
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        /// <summary>
        /// wx and wy are required, while wz and type are optional. Here type is an optional VARIANT
        /// in last place, whereas setGlobalDistributed takes its type as a required BSTR in first
        /// place, so positional calls are not interchangeable between the two.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingLocalDistributed setLocalDistributed([In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][Optional][MarshalAs(UnmanagedType.Struct)] object wz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object type);
    }

    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-02A1475466A2")]
    [TypeIdentifier]
    public interface IFLoadingGlobalDistributed : IFLoading
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        /// <summary>
        /// type, wx and wy are required, and mx through keepGlobal are optional. Callers pass
        /// arguments by position, so reordering these parameters would change which VARIANT the
        /// server receives in each slot.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingGlobalDistributed setGlobalDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][Optional][MarshalAs(UnmanagedType.Struct)] object wz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object mx, [In][Optional][MarshalAs(UnmanagedType.Struct)] object my, [Optional][In][MarshalAs(UnmanagedType.Struct)] object mz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof2, [In][MarshalAs(UnmanagedType.Struct)][Optional] object keepGlobal);
    }

    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A1475465A2")]
    [TypeIdentifier]
    public interface IFLoadingConcentrated : IFLoading
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        /// <summary>
        /// pX and pY are required and mx through biMoment are optional. The order in which In,
        /// Optional and MarshalAs are listed differs between parameters, but that order has no
        /// effect on marshalling.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingConcentrated setConcentrated([In][MarshalAs(UnmanagedType.Struct)] object pX, [In][MarshalAs(UnmanagedType.Struct)] object pY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object pZ, [In][MarshalAs(UnmanagedType.Struct)][Optional] object mx, [In][MarshalAs(UnmanagedType.Struct)][Optional] object my, [Optional][In][MarshalAs(UnmanagedType.Struct)] object mz, [In][MarshalAs(UnmanagedType.Struct)][Optional] object loof1, [Optional][MarshalAs(UnmanagedType.Struct)][In] object loof2, [MarshalAs(UnmanagedType.Struct)][Optional][In] object pore, [In][MarshalAs(UnmanagedType.Struct)][Optional] object biMoment);
    }

    /// <summary>
    /// IFLoadset extends IFDispatch directly, not IFLoading, so it does not carry assignTo or
    /// getID.
    /// </summary>
    [ComImport]
    [Guid("256CB230-1800-45A2-B29F-25A9D35334C8")]
    [TypeIdentifier]
    public interface IFLoadset : IFDispatch
    {
        /// <summary>
        /// The returned BSTR is converted into a managed string.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getName();

        /// <summary>
        /// With no MarshalAs on the return, the COM interop default for bool applies, which treats
        /// the native value as a VARIANT_BOOL.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool needsAssociatedValues();
    }
}
