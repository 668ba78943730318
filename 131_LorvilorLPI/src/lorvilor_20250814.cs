/*
 * Declares COM interop interfaces through which .NET code drives an unmanaged object model of
 * geometric attributes, lines, groups, loadcases and beam loadings. Each interface is a dual
 * interface imported by its GUID, so the runtime reaches a COM object through QueryInterface, and
 * every member carries a DispId for IDispatch access. Values cross the boundary as BSTR strings,
 * VARIANTs (object marshalled as UnmanagedType.Struct) or interface pointers. Most setters return
 * an interface, so calls can be chained. Several interfaces redeclare base members with new,
 * listing them again among the derived interface's own members.
 */
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    /// <summary>
    /// The Guid is the interface ID that a cast from a COM object passes to QueryInterface; it has
    /// to match the unmanaged type library exactly, or the cast fails with InvalidCastException.
    /// </summary>
    [ComImport, Guid("325BA981-1900-12A2-A19F-13B147546591")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(2048)]
    public interface IFGeometric : IFAttribute
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getAttributeType();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(2048)]
    [Guid("214BA981-1900-12A2-A19F-12A147546591")]
    public interface IFGeometricLine : IFGeometric
    {
        /// <summary>
        /// The new modifier hides the inherited setValue and lists it again in this interface. The
        /// DispId matches the one IFGeometricSurface uses, so late-bound calls on either interface
        /// use the same member ID. row and units are optional VARIANTs that callers may leave out.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Like the other setters below, this returns IFGeometricLine, so calls such as
        /// setNumberOfSections(2).setAlignmentSection(1) can be chained in one expression.
        /// </summary>
        [DispId(1610940418)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setNumberOfSections([In] int nSections);

        [DispId(1610940444)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setVerticalAlignment([In, MarshalAs(UnmanagedType.Struct)] object vAlign);

        [DispId(1610940445)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setHorizontalAlignment([In, MarshalAs(UnmanagedType.Struct)] object hAlign);

        [DispId(1610940447)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setAlignmentSection([In] int section);

        /// <summary>
        /// shapeInterpolation travels as a VARIANT, while distance and section are plain double and
        /// int. pFunctionValue is optional and may be omitted.
        /// </summary>
        [DispId(1610940452)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setInterpolation([In, MarshalAs(UnmanagedType.Struct)] object shapeInterpolation, [In] double distance, [In] int section, [In, Optional, MarshalAs(UnmanagedType.Struct)] object pFunctionValue);

        [DispId(1610940454)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setMultipleVarying([In] bool bMultipleVarying);

        [DispId(1610940455)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setSpecifyInterp([In] bool bSpecifyInterp);

        [DispId(1610940456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setEqualSpacing([In] bool bEqualSpacing);

        [DispId(1610940457)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setSymmetry([In] bool bSymmetry);

        [DispId(1610940458)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setDistanceType([In, MarshalAs(UnmanagedType.Struct)] object distanceType);

        /// <summary>
        /// libraryName and libraryType are sent as BSTRs, and sectionName as a VARIANT. rotation
        /// and mirror are passed as int, and the optional section VARIANT comes last.
        /// </summary>
        [DispId(1610940474)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setFromLibrary([In, MarshalAs(UnmanagedType.BStr)] string libraryName, [In, MarshalAs(UnmanagedType.BStr)] string libraryType, [In, MarshalAs(UnmanagedType.Struct)] object sectionName, [In] int rotation, [In] int mirror, [In, Optional, MarshalAs(UnmanagedType.Struct)] object section);
    }

    [ComImport]
    [Guid("214BA981-1900-12A2-A19F-12A147546593")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(2048)]
    public interface IFGeometricSurface : IFGeometric
    {
        /// <summary>
        /// Repeats setValue with the same DispId as IFGeometricLine, and adds no other members.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);
    }

    [Guid("378BC795-1900-11D0-A39E-00A024541529")]
    [TypeLibType(2048)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IFGeometry : IFDatabaseOperations
    {
        /// <summary>
        /// getID is redeclared with new, so it appears in this interface's own member list as well
        /// as in IFDatabaseOperations.
        /// </summary>
        [DispId(1610940419)]
        new int getID();

        [DispId(1610940421)]
        bool isMemberOfGroup([In, MarshalAs(UnmanagedType.Struct)] object group);

        /// <summary>
        /// Returns the assignments as one VARIANT, so the caller must cast or inspect the object it
        /// gets back. attributeType is optional.
        /// </summary>
        [DispId(1610940424)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getAssignments([Optional, In, MarshalAs(UnmanagedType.Struct)] object attributeType);
    }

    [ComImport]
    [Guid("378BD850-1900-11D0-A39E-00A024541529")]
    [TypeLibType(2048)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFGeometryData : IFDispatch
    {
        /// <summary>
        /// Each method here returns IFGeometryData, so setAllDefaults can be chained straight into
        /// the trim calls that follow.
        /// </summary>
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData setAllDefaults();

        [DispId(1610809500)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData trimOuterBoundaryOff();

        [DispId(1610809502)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData trimDeleteOuterBoundaryOff();

        [DispId(1610809503)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData trimDeleteTrimmingLinesOn();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(2048)]
    [ComImport]
    [Guid("378BD830-1900-11D0-A39E-00A024541529")]
    public interface IFGroup : IFObjectSet
    {
        [DispId(1611005958)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getName();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("378BD785-1900-11D0-A39E-00A024541529")]
    [TypeLibType(2048)]
    [ComImport]
    public interface IFLine : IFGeometry
    {
        /// <summary>
        /// IFLine repeats getID and getAssignments with the same DispIds IFGeometry uses, so both
        /// interfaces send the same IDs to IDispatch.
        /// </summary>
        [DispId(1610940419)]
        new int getID();

        [DispId(1610940424)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object getAssignments([Optional, In, MarshalAs(UnmanagedType.Struct)] object attributeType);

        /// <summary>
        /// getHOFs and getLOFs each return one VARIANT that the caller has to unpack.
        /// </summary>
        [DispId(1610940425)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getHOFs();

        [DispId(1610940426)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getLOFs();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1611005956)]
        IF3dCoords getStartPositionCoords();

        /// <summary>
        /// Returns nothing directly. The origin and the three axes come back through four in/out
        /// VARIANT references, so the caller must pass variables, and those variables hold the
        /// results once the call returns.
        /// </summary>
        [DispId(1611005979)]
        void getAxesAtNrmCrds([In] double nrmCrds, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object Origin, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object xAxis, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object yAxis, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object zAxis);
    }

    [Guid("256CB230-1900-45A2-B29F-23A1565334C8")]
    [ComImport]
    [TypeLibType(2048)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFLoadcase : IFPreLoadset
    {
        /// <summary>
        /// The loadcase redeclares getName, getID, setDoSolve and getAnalysis with new. setDoSolve
        /// here returns IFLoadcase rather than the base interface, so a chained call stays typed as
        /// a loadcase.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809345)]
        new string getName();

        [DispId(1610809353)]
        new int getID();

        [DispId(1610940434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFLoadcase setDoSolve([In] bool tabulate);

        [DispId(1610940435)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFAnalysisBaseClass getAnalysis();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("214BA981-1900-12A2-A19F-02A1484325A2")]
    [TypeLibType(2048)]
    [ComImport]
    public interface IFLoading : IFAttribute
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string getAttributeType();

        /// <summary>
        /// varName selects the value to read. The optional row and units VARIANTs may be left out,
        /// and the result comes back as a VARIANT.
        /// </summary>
        [DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object row, [Optional, In, MarshalAs(UnmanagedType.Struct)] object units);

        [DispId(1610809377)]
        new int getID();

        /// <summary>
        /// Unlike IFGeometry.getAssignments, this overload takes no attributeType argument.
        /// </summary>
        [DispId(1610809381)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object getAssignments();
    }

    [Guid("214BA981-1900-12A2-A19F-12A1475465A1")]
    [TypeLibType(2048)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFLoadingBeamDistributed : IFLoading
    {
        /// <summary>
        /// arg1 is required, and arg2 to arg5 are optional VARIANTs, so a caller can pass between
        /// one and five targets.
        /// </summary>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg2, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg3, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg4, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        new int getID();

        /// <summary>
        /// setBeamDistributed and IFLoadingBeamPoint.setBeamPoint share DispId 1610940416. This is
        /// allowed because DispIds only need to be unique within one interface.
        /// </summary>
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBeamDistributed setBeamDistributed([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.BStr)] string dirType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object position);

        /// <summary>
        /// Takes fourteen doubles: startDist followed by six start values, then endDist followed by
        /// six end values, in the order declared. For example, addRow(0, 0,0,-5, 0,0,0, 1, 0,0,-5,
        /// 0,0,0) passes the same three values at both distances. The method returns the same
        /// interface type, so several rows can be added in a chain.
        /// </summary>
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
    }

    [Guid("214BA981-1900-12A2-A19F-02A1475465A1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(2048)]
    public interface IFLoadingBeamPoint : IFLoading
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg2, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg3, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg4, [Optional, In, MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809377)]
        new int getID();

        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBeamPoint setBeamPoint([In, MarshalAs(UnmanagedType.BStr)] string type, [In, MarshalAs(UnmanagedType.BStr)] string dirType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object position);

        /// <summary>
        /// The point form takes seven doubles: one distance followed by six load values. The addRow
        /// in IFLoadingBeamDistributed uses the same DispId 1610940417.
        /// </summary>
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
    }
}
