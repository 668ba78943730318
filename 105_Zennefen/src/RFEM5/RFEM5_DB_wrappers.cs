/*
 * Declares managed COM views of an analysis application object and several of its model items,
 * plus the structs and enums they exchange. Control starts at IApplication, which returns an
 * IModel by creating one, opening a path, taking an index or taking the active one. ICrossSection,
 * IMember, IMaterial and ILine each return their record through GetData. ILoads and ILoadCase read
 * and write load cases and member loads, and each declares a PrepareModification and
 * FinishModification pair. Structs cross the boundary by layout, with strings as BSTRs and
 * booleans as VARIANT_BOOLs, and enums travel as their integer values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace Zennefen.RFEM5
{

    /// <summary>
    /// Like every interface here, this is IUnknown-based, so methods bind to native vtable slots in
    /// declaration order and must keep that order. The runtime forwards each call to the native
    /// object, and no method has a managed body.
    /// </summary>
    [Guid("A0F0224A-34DE-44E2-8F0D-F078BD89665F")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IApplication
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LockLicense();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnlockLicense();
        /// <summary>
        /// The marshaller builds a BSTR from Name. The returned interface pointer is wrapped in a
        /// runtime callable wrapper typed as IModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        IModel CreateModel([In()] [MarshalAs((UnmanagedType.BStr))] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        IModel OpenModel([In()] [MarshalAs((UnmanagedType.BStr))] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        IModel GetModel([In()] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        IModel GetActiveModel();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Show();
    }

    [Guid("069B7F41-40F7-4153-B73A-40DA98A8B74A")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface ICrossSection
    {
        /// <summary>
        /// The record comes back by value, so edits to the returned CrossSection change only the
        /// local copy. This interface declares no method that writes it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        CrossSection GetData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// The result is marshalled as a bare IUnknown and surfaced as object. The caller must cast
        /// it to a COM interface the object implements before calling anything; that cast makes the
        /// runtime issue QueryInterface and throws if the interface is not supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.IUnknown))]
        object GetDatabaseCrossSection();
    }

    /// <summary>
    /// The sequential layout with Pack = 8 must match the native record field for field. The
    /// VariantBool fields take two bytes each, and default bool marshalling in a struct takes four,
    /// so changing them would shift every later offset.
    /// </summary>
    [Guid("77F228C1-5DBC-4AEB-85AD-136B871C78E4")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.CrossSection")]
    public struct CrossSection
    {
        public int No;
        [MarshalAs((UnmanagedType.BStr))]
        public string ID;
        [MarshalAs((UnmanagedType.BStr))]
        public string Comment;
        [MarshalAs((UnmanagedType.BStr))]
        public string Tag;
        /// <summary>
        /// This is a two-byte VARIANT_BOOL, where native true is -1 rather than 1. Any nonzero
        /// native value reads as true.
        /// </summary>
        [MarshalAs((UnmanagedType.VariantBool))]
        public bool IsValid;
        [MarshalAs((UnmanagedType.BStr))]
        public string Description;
        [MarshalAs((UnmanagedType.BStr))]
        public string TextID;
        [MarshalAs((UnmanagedType.VariantBool))]
        public bool UserDefined;
        public int MaterialNo;
        public double Rotation;
        public double Angle;
        public double TorsionMoment;
        public double BendingMomentY;
        public double BendingMomentZ;
        public double AxialArea;
        public double ShearAreaY;
        public double ShearAreaZ;
        public double TemperatureLoadWidth;
        /// <summary>
        /// This is the last field. Adding, removing or reordering fields anywhere in the struct
        /// changes the record size, and the native definition must match it.
        /// </summary>
        public double TemperatureLoadDepth;
    }

    /// <summary>
    /// The layout rules are the same as for CrossSection. Type, Model, HeadConditions and
    /// BaseConditions are enums and travel as four-byte integers. CrossSectionName is a BSTR.
    /// </summary>
    [Guid("C23E716C-6CE8-41F6-95FA-A1B68F1A0A74")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.Column")]
    public struct Column
    {
        public ColumnType Type;
        public double WidthX;
        public double WidthY;
        [MarshalAs((UnmanagedType.BStr))]
        public string CrossSectionName;
        public double Height;
        public ColumnModelType Model;
        public int MaterialNo;
        public SupportConditionsType HeadConditions;
        public SupportConditionsType BaseConditions;
        public double BaseElastic;
        /// <summary>
        /// This two-byte VARIANT_BOOL ends the struct. Its size is then padded up to a multiple of
        /// the largest field alignment, which is 8 here.
        /// </summary>
        [MarshalAs((UnmanagedType.VariantBool))]
        public bool ActivateShearStiffness;
    }

    [Guid("F15840C7-99A5-4D84-951D-6A1725C7E08A")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface ILine
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Line GetData();
    }

    [Guid("8BE06E1C-DA5E-4C02-983D-890EBB04EF78")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface ILoadCase
    {
        /// <summary>
        /// This is paired by name with FinishModification, but the interface does not tie the two
        /// together. Bracketing SetMemberLoad calls between them is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrepareModification();
        /// <summary>
        /// CheckDuplicity is optional. Its default of true is compiled into each call site that
        /// omits it. A bool parameter on a COM interface method marshals by default as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FinishModification([In()] bool CheckDuplicity = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        LoadCase GetData();
        /// <summary>
        /// Load is passed by reference, so the native side gets a pointer to the caller's struct.
        /// Anything it writes there is visible in Load after the call returns. The result is a
        /// wrapper over the native member-load object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        IMemberLoad SetMemberLoad([In()] ref MemberLoad Load);
        /// <summary>
        /// An array return without MarshalAs uses the default COM array format, a SAFEARRAY. Each
        /// call produces a fresh managed array from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        MemberLoad[] GetMemberLoads();
    }

    [Guid("CBE1235F-5297-4D50-B38B-5BCAD4621E35")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface ILoads
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrepareModification();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FinishModification();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetLoadCaseCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        ILoadCase GetLoadCase([In()] int No, [In()] ItemAt At);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs((UnmanagedType.Interface))]
        ILoadCase SetLoadCase([In()] ref LoadCase Load);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        LoadCase[] GetLoadCases();
        /// <summary>
        /// Because the array is passed by reference, the native side may replace it. After the
        /// call, Loads can refer to a different array than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetLoadCases([In()] ref LoadCase[] Loads);
    }

    [Guid("CB331F28-91B8-4006-8036-3421C90F32A0")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IMember
    {
        /// <summary>
        /// Member comes back by value, so changing the returned copy does not touch the native
        /// member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Member GetData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
    }

    [Guid("AF55BD83-A0F8-4049-8170-D73956A84D1C")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IMaterial
    {
        /// <summary>
        /// Material also comes back as a copy. IMaterial exposes only this read and Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Material GetData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
    }

    /// <summary>
    /// Every enum below starts with an unknown member at zero, which is the value a
    /// default-initialized struct field holds. The explicit numbers must equal the native values;
    /// the declaration order does not matter.
    /// </summary>
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.AxisType")]
    public enum AxisType
    {
        UnknownAxis = 0,
        AxisX = 1,
        AxisY = 2,
        AxisZ = 3
    }

    /// <summary>
    /// Values run from 0 to 164 with no gaps, and each one must keep its number to match the native
    /// category.
    /// </summary>
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.ActionCategoryType")]
    public enum ActionCategoryType
    {
        UnknownActionCategory = 0,
        Permanent = 1,
        Prestress = 2,
        Imposed = 3,
        TrafficLoads = 4,
        SnowIce = 5,
        Wind = 6,
        TemperatureNonFire = 7,
        SettlementsOfFoundationSoil = 8,
        OtherCategory = 9,
        Accidental = 10,
        Earthquake = 11,
        UserDefined = 12,
        ImperfectionCategory = 13,
        PermanentSmallFluctuations = 14,
        WeightOfIce = 15,
        DeadLoad = 16,
        DeadLoadDL = 17,
        DeadLoadGK = 18,
        PermanentFromCranes = 19,
        PermanentImposed = 20,
        SelfStrainingForce = 21,
        Variable = 22,
        Live = 23,
        RoofLive = 24,
        ImposedCategoryA = 25,
        ImposedCategoryB = 26,
        ImposedCategoryC = 27,
        ImposedCategoryD = 28,
        ImposedCategoryE = 29,
        ImposedLive = 30,
        ImposedLoad = 31,
        ImposedCategoryF = 32,
        ImposedCategoryG = 33,
        ImposedCategoryH = 34,
        ImposedCategoryI = 35,
        ImposedCategoryJ = 36,
        ImposedLoadsCategoryH = 37,
        ImposedLoadsCategoryK = 38,
        ImposedLoadsCategoryKOther = 39,
        SnowIce2 = 40,
        SnowFinland = 41,
        SnowHGreaterThan1000 = 42,
        ShowHLowerThan1000 = 43,
        SnowSKLowerThan275 = 44,
        SnowSKGreaterThan275 = 45,
        SnowOutdoorSKLowerThan275 = 46,
        SnowOutdoorSKGreaterThan275 = 47,
        Snow = 48,
        SnowSweden1 = 49,
        SnowSweden2 = 50,
        SnowSweden3 = 51,
        SnowSaintPierreEtMiquelon = 52,
        SnowIceRain = 53,
        WindLoad = 54,
        WindOnIce = 55,
        WindLiveLoad = 56,
        WindWL = 57,
        WindWK = 58,
        UniformTemperatures = 59,
        TemperatureShrinkageCreep = 60,
        PermanentFromSoilEarthLoad = 61,
        PermanentFromSoilEarthPressure = 62,
        PermanentFromSoilWaterPressure = 63,
        VariableFromSoilEarthPressure = 64,
        VariableFromSoilWaterPressure = 65,
        LateralEarthWaterPressure = 66,
        LateralEarthPressure = 67,
        Fluids = 68,
        Flood = 69,
        Rain = 70,
        CraneLoad = 71,
        ErectionLoad = 72,
        NotionalHorizontalForces = 73,
        ActionsDuringExecution = 74,
        AccidentalLoad = 75,
        EarthquakeLoadE = 76,
        EarthquakeLiveLoad = 77,
        EarthquakeLoadEL = 78,
        GbPermanent = 79,
        GbCivilBuildings211 = 80,
        GbCivilBuildings212 = 81,
        GbCivilBuildings22 = 82,
        GbCivilBuildings231 = 83,
        GbCivilBuildings232 = 84,
        GbCivilBuildings241 = 85,
        GbCivilBuildings242 = 86,
        GbCivilBuildings251 = 87,
        GbCivilBuildings252 = 88,
        GbCivilBuildings261 = 89,
        GbCivilBuildings262 = 90,
        GbCivilBuildings27 = 91,
        GbCivilBuildings281 = 92,
        GbCivilBuildings282 = 93,
        GbCivilBuildings291 = 94,
        GbCivilBuildings292 = 95,
        GbCivilBuildings2101 = 96,
        GbCivilBuildings2102 = 97,
        GbCivilBuildings2111 = 98,
        GbCivilBuildings2112 = 99,
        GbCivilBuildings2113 = 100,
        GbCivilBuildings2121 = 101,
        GbCivilBuildings2122 = 102,
        GbIndustrialBuilding31 = 103,
        GbIndustrialBuilding321 = 104,
        GbIndustrialBuilding322 = 105,
        GbIndustrialBuilding323 = 106,
        GbIndustrialBuilding33 = 107,
        GbIndustrialBuilding34 = 108,
        GbIndustrialBuilding35 = 109,
        GbIndustrialBuilding36 = 110,
        GbLiveLoadsOnRoofs41 = 111,
        GbLiveLoadsOnRoofs42 = 112,
        GbLiveLoadsOnRoofs43 = 113,
        GbLiveLoadsOnRoofs44 = 114,
        GbAshLoadOnRoofings51 = 115,
        GbAshLoadOnRoofings52 = 116,
        GbCraneLoads61 = 117,
        GbCraneLoads62 = 118,
        GbCraneLoads63 = 119,
        GbCraneLoads64 = 120,
        GbSnowLoadZone1 = 121,
        GbSnowLoadZone2 = 122,
        GbSnowLoadZone3 = 123,
        GbWindLoadSccordingTo714 = 124,
        GbAccidentalActions = 125,
        GbSeismic = 126,
        UnevenSettlements = 127,
        Gr1A = 128,
        Gr1B = 129,
        Gr2 = 130,
        Gr3 = 131,
        Gr4 = 132,
        Gr5 = 133,
        WindLoadsFwkPersistentDesignSituations = 134,
        WindLoadsFwkExecution = 135,
        WindLoadsFw = 136,
        ConstructionLoadsDueToWorkingPersonnel = 137,
        OtherConstructionLoads = 138,
        ImposedFromCranesCategoryA = 139,
        ImposedFromCranesCategoryB = 140,
        ImposedFromCranesCategoryC = 141,
        ImposedFromCranesCategoryD = 142,
        ImposedFromCranesGeneral = 143,
        PipingSelfWeight = 144,
        PipingFluid = 145,
        PipingFluidPressureTest = 146,
        PipingTemperature = 147,
        PipingPressure = 148,
        PipingTestPressure = 149,
        PipingDisplacement = 150,
        PipingHangerCategory = 151,
        PipingColdSpring = 152,
        FormFindingResults = 153,
        Nbr1A = 154,
        Nbr1B = 155,
        Nbr1C = 156,
        Nbr1D = 157,
        Nbr1E = 158,
        Nbr1F = 159,
        NbrSettlements = 160,
        NbrActionsMaxValues = 161,
        NbrGeneralVariableActions = 162,
        NbrExceptional = 163,
        /// <summary>
        /// This is the highest value. An integer above 164 from native code still casts to this
        /// enum but has no named member.
        /// </summary>
        LoadArisingFromExtraordinaryEvent = 164
    }

    /// <summary>
    /// Column.Type holds one of these values.
    /// </summary>
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.ColumnType")]
    public enum ColumnType
    {
        UnknownColumnType = 0,
        RectangularColumnType = 1,
        CircularColumnType = 2,
        LibraryColumnType = 3
    }

    /// <summary>
    /// Column.Model holds one of these values.
    /// </summary>
    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.ColumnModelType")]
    public enum ColumnModelType
    {
        UnknownColumnModelType = 0,
        ElasticSurfaceFoundationType = 1,
        ElasticNodeSupportType = 2,
        AdaptedFeMeshType = 3
    }

    [TypeIdentifier("5A027F61-50D6-4979-B4FB-A80F4B9FD2C3", "Zennefen.RFEM5.CoordinateSystemType")]
    public enum CoordinateSystemType
    {
        UnknownCoordinateSystem = 0,
        Cartesian = 1,
        XCylindrical = 2,
        YCylindrical = 3,
        ZCylindrical = 4,
        /// <summary>
        /// The values run from 0 to 5, and any change to a number must be made on the native side
        /// as well.
        /// </summary>
        Polar = 5
    }
}
