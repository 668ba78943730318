/*
 * Declares COM interfaces through which .NET code reads point coordinates, analysis object names,
 * attributes, assignments and basic load combinations from a COM server. Each is marked ComImport
 * with a fixed Guid and TypeIdentifier, so the runtime supplies every method body and type
 * equivalence matches the interface to the server's by its Guid. Values cross as VARIANT (object),
 * BSTR (string) or double. Several setters return an interface, so further calls can be made on
 * the result. Objects also link through return values: an assignment yields its attribute, loadset
 * and database member, and an attribute's assignTo yields an object set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Lorvilor.LPI {
    /// <summary>
    /// IF3dCoords interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("378CD945-1800-11E0-B43E-00A029541129")]
    [TypeIdentifier]
    public interface IF3dCoords : IFDispatch {

        #region Methods

        /// <summary>
        /// No InterfaceType attribute is present, so the interface is treated as dual and
        /// early-bound calls go through the vtable in declaration order after the base members;
        /// reordering or inserting methods here shifts which native slot each call reaches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.R8)]
        double getX();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.R8)]
        double getY();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.R8)]
        double getZ();

        #endregion
    }

    /// <summary>
    /// IFAnalysisBaseClass interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("871FD931-1800-47A5-A5CA-3D747CC7B56A")]
    [TypeIdentifier]
    public interface IFAnalysisBaseClass : IFDispatch {

        #region Methods

        /// <summary>
        /// The BSTR result is converted to a .NET string. The DispId, not the method name,
        /// identifies the member for late-bound IDispatch calls, so it must stay as the server
        /// defines it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getName();

        #endregion

    }

    /// <summary>
    /// IFAssignment interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("214CB790-1800-23A2-B29F-23A1565366C8")]
    [TypeIdentifier]
    public interface IFAssignment : IFDispatch {

        #region Methods

        /// <summary>
        /// Returns IFAssignment rather than void, so a call such as setAllDefaults().setLoadset(id)
        /// can continue on the returned object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809344)]
        IFAssignment setAllDefaults();

        /// <summary>
        /// ID is passed as a VARIANT, so the caller chooses its .NET type; which types are accepted
        /// is decided by the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809346)]
        IFAssignment setLoadset([In, MarshalAs(UnmanagedType.Struct)] object ID);

        /// <summary>
        /// Beta goes in as a VARIANT, and getBetaAngle hands it back as a VARIANT object rather
        /// than a double, so callers must convert the result themselves.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809356)]
        IFAssignment setBetaAngle([In, MarshalAs(UnmanagedType.Struct)] object Beta);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809402)]
        IFAttribute getAttribute();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809403)]
        IFDatabaseMember getDatabaseObject();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809404)]
        IFLoadset getAssignmentLoadset();

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809406)]
        object getBetaAngle();

        #endregion

    }

    /// <summary>
    /// IFAttribute interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("389CE966-1800-11DA-B39E-11A035441529")]
    [TypeIdentifier]
    public interface IFAttribute : IFDispatch {

        #region Methods

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809358)]
        string getName();

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809360)]
        string getAttributeType();

        /// <summary>
        /// Only arg1 is required. The other four are [Optional] VARIANTs, which C# lets callers
        /// omit, passing Type.Missing in their place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809362)]
        IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

        /// <summary>
        /// varName selects the value, row and units are optional VARIANTs, and the result comes
        /// back untyped as a VARIANT object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809365)]
        object getValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Takes the same varName, row and units as getValue, plus the value to store. The object
        /// comes back typed only as IFDispatch, so treating it as the attribute again needs a cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809366)]
        IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Counts rows for the same varName string used by getValue and setValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809371)]
        int countRows([In, MarshalAs(UnmanagedType.BStr)] string varName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809377)]
        int getID();

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809381)]
        object getAssignments();

        #endregion
    }

    /// <summary>
    /// IFBasicCombination interface, Super-Interface: IFLoadset
    /// </summary>
    [ComImport]
    [Guid("256CB230-1800-45A2-B29F-2DA1535334C8")]
    [TypeIdentifier]
    public interface IFBasicCombination : IFLoadset {

        #region Methods

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809345)]
        string getName();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809353)]
        int getID();

        /// <summary>
        /// factor crosses as a double (R8), while ID, resFile, eigen and harm are VARIANTs, and the
        /// last three are optional. The return type lets further addEntry calls follow on the
        /// result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874881)]
        IFBasicCombination addEntry([In, MarshalAs(UnmanagedType.R8)] double factor, [In, MarshalAs(UnmanagedType.Struct)] object ID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object resFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] object eigen, [In, Optional, MarshalAs(UnmanagedType.Struct)] object harm);

        /// <summary>
        /// getLoadcaseIDs and getFactors each return a single VARIANT, so the caller converts each
        /// result to a .NET type before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874883)]
        object getLoadcaseIDs();

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874887)]
        object getFactors();

        #endregion

    }

}
