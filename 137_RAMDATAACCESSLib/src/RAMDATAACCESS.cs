/*
 * Declares the .NET view of a COM type library for reading and editing a structural model. It
 * holds enumerations whose integer values are exchanged with the native server, and COM interfaces
 * for beams, columns, their collections, composite deck properties and analytical results. A
 * caller walks IBeams or IColumns with GetCount and GetAt, or fetches one item with Get by its
 * lUID, then reads or sets that item's properties or asks it for result objects. Every member here
 * has no managed body, so each call goes through the runtime's interop layer to the COM server.
 */
namespace RAMDATAACCESSLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier ties this local type to the library scope string and full type name, so the
    /// runtime treats it as equivalent to same-named copies embedded in other assemblies. Both
    /// strings must stay exactly as written, and every value must match the native library's
    /// numbering.
    /// </summary>
    [TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.COMBO_MATERIAL_TYPE")]
    public enum COMBO_MATERIAL_TYPE
    {
        /// <summary>
        /// -1 lies outside the 0 to 13 range of the real material kinds, so it can mark "no
        /// material" without clashing with any of them.
        /// </summary>
        NONE_DEFINED = -1,
        STEEL_STAND = 0,
        STEEL_SPEC = 1,
        STEEL_CUSTOM = 2,
        FND_CONCRETE = 3,
        FND_SOIL = 4,
        FND_CUSTOM_CONC = 5,
        FND_CUSTOM_SOIL = 6,
        RAM_CONCRETE = 7,
        RAM_CONCRETE_CUSTOM = 8,
        STEEL_SPEC_CUSTOM = 9,
        ANALYSIS_CUSTOM = 10,
        GRAV_STEEL = 11,
        CONC_SHEARWALL_GEN = 12,
        CONC_SHEAR_WALL_CUSTOM = 13
    }

    [Guid("727E75AC-FF69-4D33-8321-BEC02F73CFDD"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EAnalysisResultType")]
    public enum EAnalysisResultType
    {
        /// <summary>
        /// Values are implicit, running from RAMGravityResultType = 0 to OtherResultType = 6.
        /// Inserting or reordering members renumbers everything after the change, and the values
        /// sent to the server would then no longer match.
        /// </summary>
        RAMGravityResultType,
        RAMFrameResultType,
        RAMConcreteResultType,
        RAMConceptResultType,
        RAMFoundationResultType,
        DefaultResultType,
        OtherResultType
    }

    [Guid("FB13631C-F683-4071-AA95-5CBB9CCBF56A"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EAnalyzeFlag")]
    public enum EAnalyzeFlag
    {
        eOptimize,
        eAnalyze,
        eOptimizeStuds
    }

    [Guid("0186982B-D378-4D01-9983-BA432EF6866E"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EBeamCoordLoc")]
    public enum EBeamCoordLoc
    {
        eBeamEnds,
        eBeamSupports
    }

    [Guid("FB991C0E-F98B-4AA5-9F16-0A0164FD507D"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EDA_MEMBER_LOC")]
    public enum EDA_MEMBER_LOC
    {
        /// <summary>
        /// The compound values equal an edge value plus an end value. eTopStart 11 = eTop 10 +
        /// eStart 1, and eBottomEnd 0x16 = 22 = eBottom 20 + eEnd 2. A value such as 21 is
        /// therefore a single member, not a set of flags.
        /// </summary>
        eStart = 1,
        eEnd = 2,
        eStartSupportCantilever = 5,
        eStartSupportMidSpan = 6,
        eEndSupportMidSpan = 7,
        eEndSupportCantilever = 8,
        eTop = 10,
        eBottom = 20,
        eTopStart = 11,
        eTopEnd = 12,
        eBottomStart = 0x15,
        eBottomEnd = 0x16
    }

    [Guid("C66903CA-8E09-4A21-89A6-1D62C383D80B"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EDeckType")]
    public enum EDeckType
    {
        eDeckType_Composite,
        eDeckType_NonComposite,
        eDeckType_Concrete
    }

    [Guid("0B79D861-C589-4D32-A391-02FC35BA41BA"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EEdge")]
    public enum EEdge
    {
        eTopEdge,
        eBottomEdge
    }

    [TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EFRAMETYPE")]
    public enum EFRAMETYPE
    {
        MemberIsGravity,
        MemberIsLateral,
        MemberIsEither,
        MemberIsNone
    }

    [Guid("B46A1015-6080-4B6F-AFFB-618FA6498137"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EGRAVLOADTYPE")]
    public enum EGRAVLOADTYPE
    {
        /// <summary>
        /// The values do not follow declaration order. Sorted by value they run EFloorLoad 0x4ef,
        /// EStorageLoad 0x4f0, ENonRedLoad 0x4f1, ERoofLoad 0x4f2, so comparing or sorting by value
        /// gives a different order than reading the list.
        /// </summary>
        ERoofLoad = 0x4f2,
        EFloorLoad = 0x4ef,
        EStorageLoad = 0x4f0,
        ENonRedLoad = 0x4f1
    }

    [Guid("B098B83E-2960-4414-9F93-9EC78DCA49B5"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EGRAVPTLOADSOURCE")]
    public enum EGRAVPTLOADSOURCE
    {
        EPtLoadFromGravBmReact,
        EPtLoadFromFrameBeamReact,
        EPtLoadFromGravColReact,
        EPtLoadFromFrameColReact,
        EPtLoadUserApplied,
        EPtLoadSourceUndefined,
        EPtLoadPassedThruGravWall,
        EPtLoadPassedThruFrameWall,
        EPtLoadGravColTransferThruOneWaySlab,
        EPtLoadFrameColTransferThruOneWaySlab,
        EPtLoadSSGhostBeamGeneratedInRG
    }

    [Guid("656CDF0F-D118-4F28-AD4A-ABC61142BD64"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EGridAxis")]
    public enum EGridAxis
    {
        eGridXorRadialAxis,
        eGridYorCircularAxis
    }

    [Guid("FB86F5AF-6087-4BA0-B184-E6F396B7A552"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EINTERFACES")]
    public enum EINTERFACES
    {
        /// <summary>
        /// Hex and decimal literals are mixed, but the values run without a break from 10 to 0x23 =
        /// 35, one for each of the 26 members. For example, 0x15 = 21 follows 20 and 30 follows
        /// 0x1d = 29.
        /// </summary>
        IDBIO1_INT = 10,
        IModelData_INT = 11,
        IConcreteModule_INT = 12,
        IModelGeometry_INT = 13,
        IGravityLoads_INT = 14,
        ILoading_INT = 15,
        IForces_INT = 0x10,
        IMemberData_INT = 0x11,
        IConcBeamState_INT = 0x12,
        IConcAnalysisState_INT = 0x13,
        IModelStatus_INT = 20,
        IGravitySteelDesign_INT = 0x15,
        ISteelColumnState_INT = 0x16,
        IModelData2_INT = 0x17,
        IConcAnalysis1_INT = 0x18,
        IConcCntlrCommon1_INT = 0x19,
        IMemberData2_INT = 0x1a,
        IConcBeamState2_INT = 0x1b,
        IForces2_INT = 0x1c,
        IModelGeometry2_INT = 0x1d,
        IConcColModState2_INT = 30,
        IDataBase_INT = 0x1f,
        IModel_INT = 0x20,
        IConcept_INT = 0x21,
        IRamDataAccess2_INT = 0x22,
        ISteelColumnState2_INT = 0x23
    }

    [Guid("FBE83C08-8478-4674-980F-644506B10A16"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.ELoadCaseType")]
    public enum ELoadCaseType
    {
        DeadLCa,
        LiveLCa,
        LiveReducibleLCa,
        LiveUnReducibleLCa,
        LiveStorageLCa,
        LiveRoofLCa,
        ConstructionDeadLCa,
        ConstructionLiveLCa,
        MassDeadLCa,
        BalancedLCa,
        PartitionLCa,
        /// <summary>
        /// The first group counts up implicitly from DeadLCa 0 to PartitionLCa 10. WindLCa restarts
        /// the numbering at 100, so SeismicLCa is 101 and NotionalRoofLCa is 108. A member added
        /// inside either group shifts the values that follow it within that group only.
        /// </summary>
        WindLCa = 100,
        SeismicLCa,
        SnowLCa,
        VirtualLCa,
        DynamicLCa,
        OtherLCa,
        NotionalDeadLCa,
        NotionalLiveLCa,
        NotionalRoofLCa
    }

    [TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EMATERIALTYPES")]
    public enum EMATERIALTYPES
    {
        ESteelMat,
        ESteelJoistMat,
        ESmartbeamBeamMat,
        EConcreteMat,
        EOtherMat,
        EWallPropConcreteMat,
        EWallPropOtherMat,
        ENoneMaterial,
        EWestokCELLBEAMMat,
        /// <summary>
        /// EAnyMaterial = 100 stands apart from the concrete materials, which are numbered 0 to 8.
        /// </summary>
        EAnyMaterial = 100
    }

    [Guid("62721C83-ECF4-4AED-B94B-494A585A76A0"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.ESeismicProvFrameType")]
    public enum ESeismicProvFrameType
    {
        eSP_NoFrameType,
        eSP_OMF,
        eSP_IMF,
        eSP_SMF,
        eSP_CBF_V,
        eSP_CBF_K,
        eSP_CBF,
        eSP_SCBF_V,
        eSP_SCBF_K,
        eSP_SCBF,
        eSP_EBF
    }

    [Guid("458755C7-D168-4C16-BC68-558444D19FC9"), TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.EUnits")]
    public enum EUnits
    {
        eUnitsEnglish,
        eUnitsSI,
        eUnitsMetric
    }

    /// <summary>
    /// ComImport with Guid makes the runtime obtain this interface from a COM object by that IID.
    /// InternalCall hands each call to the runtime's COM dispatch rather than to managed code.
    /// </summary>
    [ComImport, Guid("2B05149F-6676-493E-9C4E-79A432141364"), TypeIdentifier]
    public interface IAnalyticalResult
    {
        /// <summary>
        /// The combo type picks which set of maximum reactions is returned. The returned COM
        /// pointer is wrapped in a runtime callable wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        IMemberForces GetMaximumComboReactions([In] RAMDATAACCESSLib.COMBO_MATERIAL_TYPE eComboType);
    }

    [ComImport, Guid("08E65A73-4EC0-46D3-BEEB-7F14CDC372AD"), TypeIdentifier]
    public interface IBeam
    {
        /// <summary>
        /// Each DispId must equal the server's dispatch identifier, because late-bound callers
        /// reach the member by that number. lUID is the key that IBeams.Get accepts.
        /// </summary>
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// Both coordinates are passed by reference in and out, so the server writes the two points
        /// into the caller's structs. EBeamCoordLoc chooses whether those points are the beam ends
        /// or the support locations. The int result is returned separately from the points.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        int GetCoordinates([In] RAMDATAACCESSLib.EBeamCoordLoc EBeamCoordLoc, [In, Out] ref RAMDATAACCESSLib.SCoordinate pStartPoint, [In, Out] ref RAMDATAACCESSLib.SCoordinate pEndPoint);
        [DispId(3)]
        RAMDATAACCESSLib.EMATERIALTYPES eMaterial { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        [DispId(5)]
        int lLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }

        [DispId(6)]
        double dStartCantilever { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }

        [DispId(7)]
        double dEndCantilever { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }

        [DispId(8)]
        RAMDATAACCESSLib.EFRAMETYPE eFramingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }

        /// <summary>
        /// dCamber has both a getter and a setter, so assigning it writes straight through to the
        /// model.
        /// </summary>
        [DispId(0x13)]
        double dCamber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [param: In] set; }

        /// <summary>
        /// The four fixity settings are exchanged as int rather than bool, so callers compare
        /// against zero and do not rely on a C# bool conversion.
        /// </summary>
        [DispId(0x16)]
        int bMinAxisBendFixedStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: In] set; }

        [DispId(0x17)]
        int bMinAxisBendFixedEnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }

        [DispId(0x18)]
        int bMajAxisBendFixedStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [param: In] set; }

        [DispId(0x19)]
        int bMajAxisBendFixedEnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] [param: In] set; }

        /// <summary>
        /// BStr marshalling turns the server's BSTR into a managed string on get, and passes a BSTR
        /// built from the managed string on set.
        /// </summary>
        [DispId(0x1a)]
        string strSectionLabel { [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Result objects come back as COM interfaces wrapped for managed use. Each call asks the
        /// server for an interface rather than reading a stored field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        RAMDATAACCESSLib.ISteelBeamDesignResult GetSteelDesignResult();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        RAMDATAACCESSLib.IAnalyticalResult GetAnalyticalResult();
    }

    [ComImport, Guid("09ADA239-BDD8-477C-B359-AE2B57418FD1"), TypeIdentifier]
    public interface IBeams
    {
        /// <summary>
        /// GetAt selects by position in the collection, while Get selects by the lUID value
        /// reported by IBeam.lUID. Passing a UID to GetAt, or an index to Get, looks the beam up by
        /// the wrong key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        RAMDATAACCESSLib.IBeam GetAt([In] int lIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        RAMDATAACCESSLib.IBeam Get([In] int lUID);
    }

    [ComImport, Guid("AF3020EF-5C44-4B3A-8AAF-0967BC6E60DA"), TypeIdentifier]
    public interface IColumn
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// As with IBeam.GetCoordinates, both points are in/out references that the server fills.
        /// There is no location selector, so the two column ends are always the points returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        int GetEndCoordinates([In, Out] ref RAMDATAACCESSLib.SCoordinate pPoint1, [In, Out] ref RAMDATAACCESSLib.SCoordinate pPoint2);
        [DispId(3)]
        RAMDATAACCESSLib.EMATERIALTYPES eMaterial { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        [DispId(4)]
        int lLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

        [DispId(5)]
        double dOrientation { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }

        [DispId(6)]
        RAMDATAACCESSLib.EFRAMETYPE eFramingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }

        /// <summary>
        /// Top and bottom fixity for each bending axis are separate int settings, mirroring the
        /// start and end settings on IBeam.
        /// </summary>
        [DispId(10)]
        int bMinAxisBendFixedTop { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }

        [DispId(11)]
        int bMinAxisBendFixedBot { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }

        [DispId(12)]
        int bMajAxisBendFixedTop { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In] set; }

        [DispId(13)]
        int bMajAxisBendFixedBot { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In] set; }

        [DispId(14)]
        string strSectionLabel { [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// The property shares its name with the EAnalyzeFlag enum type. C# resolves the name by
        /// context, so the enum type stays reachable through its full RAMDATAACCESSLib
        /// qualification.
        /// </summary>
        [DispId(0x15)]
        RAMDATAACCESSLib.EAnalyzeFlag EAnalyzeFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] [param: In] set; }

        /// <summary>
        /// bHanger is another int-valued flag that can be read and written.
        /// </summary>
        [DispId(0x33)]
        int bHanger { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)] [param: In] set; }
    }

    [ComImport, Guid("6419FB46-FD70-4581-969D-27FB2BF2C224"), TypeIdentifier]
    public interface IColumns
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        RAMDATAACCESSLib.IColumn GetAt([In] int lIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        RAMDATAACCESSLib.IColumn Get([In] int lUID);
    }

    /// <summary>
    /// The attributes appear in a different order than on the other interfaces, which does not
    /// change their meaning. The IID still identifies the interface.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("B6453DD5-F3F8-40A9-BD51-9EAF0BD4CFF1")]
    public interface ICompDeckProp
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// The deck type is exchanged as a BSTR string, not as an EDeckType value, so comparisons
        /// against it are string comparisons.
        /// </summary>
        [DispId(2)]
        string strDeckType { [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// dThickAboveFlutes is a settable double.
        /// </summary>
        [DispId(3)]
        double dThickAboveFlutes { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        /// <summary>
        /// strLabel uses DispId 14 and BStr marshalling in both directions, like strSectionLabel on
        /// IColumn.
        /// </summary>
        [DispId(14)]
        string strLabel { [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
    }
}
