/*
 * Declares managed views of native COM interfaces. Each method is an InternalCall stub, so a call
 * goes straight to the COM object behind the reference. The Guid on each interface identifies it
 * to COM, and TypeIdentifier lets these declarations count as the same type as other assemblies'
 * embedded copies with the same Guid. Several setters return an interface, so calls can be chained
 * on one object. Arguments and results typed object travel as COM VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices; 
namespace Lorvilor.LPI
{
    /// <summary>
    /// The Guid must equal the native interface's IID; if it does not, casting a COM object to this
    /// interface throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("214BA981-2300-12A2-A19F-12A1475465A0"), TypeIdentifier]
    public interface IFSupportStructural : IFSupport
    {
    /// <summary>
    /// UnmanagedType.Struct on an object parameter or return marshals it as a VARIANT. A caller may
    /// leave out row and units, which are then sent to COM as missing arguments.
    /// </summary>
    [DispId(1610809367)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object getValue(
      [MarshalAs(UnmanagedType.BStr), In] string varName, 
      [MarshalAs(UnmanagedType.Struct), In, Optional] object row, 
      [MarshalAs(UnmanagedType.Struct), In, Optional] object units);

    [DispId(1610809379)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    long getID();
    }

    [ComImport, TypeIdentifier, Guid("378BD790-2300-11D0-A39E-00A024541529")]
    public interface IFSurface : IFGeometry
    {
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        [DispId(1610940425)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getHOFs();

        [DispId(1610940429)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long countBoundaries();

        [DispId(1610940430)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getBoundaryLOFs([In] int boundaryIndex);
    }

    [ComImport, TypeIdentifier, Guid("135AC261-2300-12A3-A26F-17A6771266C9")]
    public interface IFTabulateDataObj : IFExportDataObj
    {
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFExportDataObj setFilename([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(1610874890)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTabulateDataObj setAnalysis([In, MarshalAs(UnmanagedType.BStr)] string analysis);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874897)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTabulateDataObj setSolveAllLoadcases([In] bool all);
    }

    [ComImport, Guid("185BB146-2300-18A4-A19F-12B1322567A3"), TypeIdentifier]
    public interface IFTemperatureProfileLoad : IFLoading
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, MarshalAs(UnmanagedType.Struct), Optional] object arg2, 
            [In, MarshalAs(UnmanagedType.Struct), Optional] object arg3, [MarshalAs(UnmanagedType.Struct), In, Optional] object arg4, 
            [MarshalAs(UnmanagedType.Struct), Optional, In] object arg5);

        [DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object row, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Unlike the setters below, this returns IFAttribute, so a chain that continues after it
        /// needs a cast back to IFTemperatureProfileLoad.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809399)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFAttribute setAnalysisCategory([In, MarshalAs(UnmanagedType.BStr)] string category);

        [DispId(1610940416), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTemperatureProfileLoad setForceType([In, MarshalAs(UnmanagedType.BStr)] string type);

        [DispId(1610940417), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTemperatureProfileLoad setLoadDirection([In, MarshalAs(UnmanagedType.BStr)] string type);

        /// <summary>
        /// The temperature goes across as a VARIANT, and the native object decides which value
        /// types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940418)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTemperatureProfileLoad setTopTemperature([In, MarshalAs(UnmanagedType.Struct)] object temperature);

        [DispId(1610940419), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTemperatureProfileLoad setBottomTemperature([In, MarshalAs(UnmanagedType.Struct)] object temperature);
    }

    [ComImport, TypeIdentifier, Guid("378BC980-2300-11D0-A39E-10A023841B29")]
    public interface IFUnitSet : IFDispatch
    {
        /// <summary>
        /// A failing HRESULT from the native call is thrown as a COMException rather than returned
        /// as a value.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double getForceFactor();

        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double getLengthFactor();
    }
}
