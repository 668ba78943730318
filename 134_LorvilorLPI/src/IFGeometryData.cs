/*
 * Declares the COM interface for a geometry data settings object. All four calls return
 * IFGeometryData, so a reset to defaults and the trim switches can be chained in one expression.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("378BD850-2100-11D0-A39E-00A024541529")]
    [ComImport]
    public interface IFGeometryData : IFDispatch
    {
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFGeometryData setAllDefaults();

        /// <summary>
        /// Each trim call takes no argument; the On or Off state comes from which method is called,
        /// not from a passed value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809501)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFGeometryData trimOuterBoundaryOff();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809503)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFGeometryData trimDeleteOuterBoundaryOff();

        [DispId(1610809504)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData trimDeleteTrimmingLinesOn();
    }
}
