/*
 * Declares managed views of COM interfaces for geometric line and surface attributes, geometry
 * objects and their data options, groups, lines, loadcases, and beam point and distributed
 * loadings. Each interface carries ComImport, a Guid and TypeIdentifier, so the runtime matches it
 * to the COM interface with the same Guid and forwards every call to the underlying COM object; no
 * member has a managed body. The interfaces inherit from one another, and some redeclare a base
 * member with `new` and the same DispId so it can be called directly on the derived type.
 * Setter-style methods return an interface rather than void, so calls can be chained on the
 * result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    /// <summary>
    /// Exposes the attribute type string of a geometric attribute; IFGeometricLine and
    /// IFGeometricSurface build on it. The Guid must equal the COM interface's identifier, or casts
    /// of COM objects to this type fail.
    /// </summary>
    [ComImport]
    [Guid("325BA981-1800-12A2-A19F-13B147546591")]
    [TypeIdentifier]
    public interface IFGeometric : IFAttribute
    {
        /// <summary>
        /// The BStr marshalling converts the returned COM BSTR into a managed string; the DispId
        /// has to match the value the COM library assigns to this member.
        /// </summary>
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string getAttributeType();
    }

    /// <summary>
    /// Configures a geometric line attribute; apart from setValue, every setter returns
    /// IFGeometricLine, so configuration calls can be chained one after another.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A147546591")]
    [TypeIdentifier]
    public interface IFGeometricLine : IFGeometric
    {
        /// <summary>
        /// Sets a named variable to a VARIANT value. It returns IFDispatch rather than
        /// IFGeometricLine, so chaining on from it needs a cast. When the optional row or units
        /// arguments are left out, C# passes Type.Missing, which reaches COM as a "parameter not
        /// found" VARIANT.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Takes a plain int, which is passed to COM as a 32-bit integer.
        /// </summary>
        [DispId(1610940418)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setNumberOfSections([In] int nSections);

        /// <summary>
        /// Alignment values are passed as VARIANTs, so the COM side, not the compiler, decides
        /// which value types it accepts.
        /// </summary>
        [DispId(1610940444)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setVerticalAlignment([In, MarshalAs(UnmanagedType.Struct)] object vAlign);

        [DispId(1610940445)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setHorizontalAlignment([In, MarshalAs(UnmanagedType.Struct)] object hAlign);

        /// <summary>
        /// The section index is passed through unchanged as an int.
        /// </summary>
        [DispId(1610940447)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setAlignmentSection([In] int section);

        /// <summary>
        /// Arguments are positional: the interpolation VARIANT, then a distance, then a section
        /// index, then an optional function value that goes as Type.Missing when left out.
        /// </summary>
        [DispId(1610940452)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setInterpolation([In, MarshalAs(UnmanagedType.Struct)] object shapeInterpolation, [In] double distance, [In] int section, [In, Optional, MarshalAs(UnmanagedType.Struct)] object pFunctionValue);

        /// <summary>
        /// In COM interop a managed bool is marshalled as VARIANT_BOOL by default, and the three
        /// flag setters that follow rely on that conversion too.
        /// </summary>
        [DispId(1610940454)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setMultipleVarying([In] bool bMultipleVarying);

        [DispId(1610940455)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setSpecifyInterp([In] bool bSpecifyInterp);

        [DispId(1610940456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setEqualSpacing([In] bool bEqualSpacing);

        [DispId(1610940457)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setSymmetry([In] bool bSymmetry);

        /// <summary>
        /// The distance type is a VARIANT, so any value type can be passed without a compile-time
        /// check.
        /// </summary>
        [DispId(1610940458)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setDistanceType([In, MarshalAs(UnmanagedType.Struct)] object distanceType);

        /// <summary>
        /// Two BSTR names, a section name VARIANT, then two ints; because rotation and mirror are
        /// both int, swapping them still compiles, so argument order has to be kept by hand.
        /// </summary>
        [DispId(1610940474)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometricLine setFromLibrary([In, MarshalAs(UnmanagedType.BStr)] string libraryName, [In, MarshalAs(UnmanagedType.BStr)] string libraryType, [In, MarshalAs(UnmanagedType.Struct)] object sectionName, [In] int rotation, [In] int mirror, [In, Optional, MarshalAs(UnmanagedType.Struct)] object section);
    }

    /// <summary>
    /// Gives only the generic setValue for a surface attribute; it shares the line attribute's
    /// DispId.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A147546593")]
    [TypeIdentifier]
    public interface IFGeometricSurface : IFGeometric
    {
        /// <summary>
        /// Identical in signature and DispId to IFGeometricLine.setValue and likewise returns
        /// IFDispatch.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);
    }

    /// <summary>
    /// Base geometry interface that IFLine extends; its members sit on top of IFDatabaseOperations.
    /// </summary>
    [ComImport]
    [Guid("378BC795-1800-11D0-A39E-00A024541529")]
    [TypeIdentifier]
    public interface IFGeometry : IFDatabaseOperations
    {
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int getID();

        /// <summary>
        /// The group is passed as a VARIANT, and the result comes back as a managed bool marshalled
        /// from VARIANT_BOOL.
        /// </summary>
        [DispId(1610940421)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool isMemberOfGroup([In, MarshalAs(UnmanagedType.Struct)] object group);

        /// <summary>
        /// Returns the assignments as a VARIANT unpacked into object, so the caller has to cast the
        /// result to its actual runtime type; attributeType is optional and becomes Type.Missing
        /// when left out.
        /// </summary>
        [DispId(1610940424)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object getAssignments([In, Optional, MarshalAs(UnmanagedType.Struct)] object attributeType);
    }

    /// <summary>
    /// Switches geometry data options, each method returning IFGeometryData so several switches can
    /// be chained in one expression.
    /// </summary>
    [ComImport]
    [Guid("378BD850-1800-11D0-A39E-00A024541529")]
    [TypeIdentifier]
    public interface IFGeometryData : IFDispatch
    {
        /// <summary>
        /// Takes no arguments and returns the interface, so it can start a chain of the option
        /// calls below.
        /// </summary>
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometryData setAllDefaults();

        [DispId(1610809499)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometryData trimOuterBoundaryOff();

        [DispId(1610809501)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometryData trimDeleteOuterBoundaryOff();

        [DispId(1610809502)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFGeometryData trimDeleteTrimmingLinesOn();
    }

    /// <summary>
    /// A named object set; getName returns the group's name as a BSTR converted to string.
    /// </summary>
    [ComImport]
    [Guid("378BD830-1800-11D0-A39E-00A024541529")]
    [TypeIdentifier]
    public interface IFGroup : IFObjectSet
    {
        [DispId(1611005958)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string getName();
    }

    /// <summary>
    /// Extends IFGeometry with line-specific queries.
    /// </summary>
    [ComImport]
    [Guid("378BD785-1800-11D0-A39E-00A024541529")]
    [TypeIdentifier]
    public interface IFLine : IFGeometry
    {
        /// <summary>
        /// Redeclares getID with the same DispId as IFGeometry.getID, so both declarations reach
        /// the same COM member.
        /// </summary>
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int getID();

        /// <summary>
        /// Same DispId and signature as IFGeometry.getAssignments; `new` hides the inherited
        /// declaration without changing the call.
        /// </summary>
        [DispId(1610940424)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new object getAssignments([In, Optional, MarshalAs(UnmanagedType.Struct)] object attributeType);

        /// <summary>
        /// This getter and getLOFs return VARIANTs that the caller must cast to the actual runtime
        /// type.
        /// </summary>
        [DispId(1610940425)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object getHOFs();

        [DispId(1610940426)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object getLOFs();

        /// <summary>
        /// Returns a COM interface pointer wrapped as IF3dCoords.
        /// </summary>
        [DispId(1611005956)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IF3dCoords getStartPositionCoords();

        /// <summary>
        /// Origin and the three axes are in/out VARIANTs: the caller passes variables by ref and
        /// reads the values the COM side writes back after the call returns; nrmCrds is an input
        /// double.
        /// </summary>
        [DispId(1611005979)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void getAxesAtNrmCrds([In] double nrmCrds, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Origin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object xAxis, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object yAxis, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object zAxis);
    }

    /// <summary>
    /// Loadcase on top of IFPreLoadset: name and ID getters, a solve flag, and access to its
    /// analysis.
    /// </summary>
    [ComImport]
    [Guid("256CB230-1800-45A2-B29F-23A1565334C8")]
    [TypeIdentifier]
    public interface IFLoadcase : IFPreLoadset
    {
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string getName();

        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int getID();

        /// <summary>
        /// Although the parameter is named tabulate, the value is just passed as the VARIANT_BOOL
        /// for this member; the loadcase interface is returned for chaining.
        /// </summary>
        [DispId(1610940434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFLoadcase setDoSolve([In] bool tabulate);

        /// <summary>
        /// Returns the analysis as an IFAnalysisBaseClass interface pointer.
        /// </summary>
        [DispId(1610940435)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFAnalysisBaseClass getAnalysis();
    }

    /// <summary>
    /// Loading attribute from which the beam point and beam distributed loadings derive; it
    /// redeclares four IFAttribute members with `new`.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-02A1484325A2")]
    [TypeIdentifier]
    public interface IFLoading : IFAttribute
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new string getAttributeType();

        /// <summary>
        /// Reads a named variable as a VARIANT; row and units are optional and go as Type.Missing
        /// when left out.
        /// </summary>
        [DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new object getValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int getID();

        /// <summary>
        /// Unlike IFGeometry.getAssignments, this overload takes no attribute type argument.
        /// </summary>
        [DispId(1610809381)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new object getAssignments();
    }

    /// <summary>
    /// Distributed beam loading: set its type with setBeamDistributed, add load rows with addRow,
    /// then attach it to targets with assignTo.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-12A1475465A1")]
    [TypeIdentifier]
    public interface IFLoadingBeamDistributed : IFLoading
    {
        /// <summary>
        /// Only arg1 is required; the four optional arguments go as Type.Missing when left out. The
        /// result is an IFObjectSet.
        /// </summary>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

        /// <summary>
        /// Same DispId as IFLoading.getID, so this redeclaration calls the same COM member.
        /// </summary>
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int getID();

        /// <summary>
        /// Type and direction type are BSTRs; position is an optional VARIANT.
        /// </summary>
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFLoadingBeamDistributed setBeamDistributed([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.BStr)] string dirType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object position);

        /// <summary>
        /// Fourteen positional doubles: a start distance with six start values, then an end
        /// distance with six end values. The types are all the same, so the compiler cannot catch a
        /// misordered argument.
        /// </summary>
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
    }

    /// <summary>
    /// Point beam loading with the same pattern: setBeamPoint, then addRow, then assignTo.
    /// </summary>
    [ComImport]
    [Guid("214BA981-1800-12A2-A19F-02A1475465A1")]
    [TypeIdentifier]
    public interface IFLoadingBeamPoint : IFLoading
    {
        /// <summary>
        /// Same shape as the distributed loading's assignTo: one required VARIANT and four optional
        /// ones that go as Type.Missing when left out.
        /// </summary>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int getID();

        /// <summary>
        /// Mirrors setBeamDistributed in argument layout but returns IFLoadingBeamPoint.
        /// </summary>
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFLoadingBeamPoint setBeamPoint([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.BStr)] string dirType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object position);

        /// <summary>
        /// Seven positional doubles, a distance followed by six load values; as with the
        /// distributed row, their order is enforced only by position.
        /// </summary>
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
    }
}
