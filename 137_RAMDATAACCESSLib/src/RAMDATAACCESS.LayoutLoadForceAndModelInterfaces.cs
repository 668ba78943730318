/*
 * Declares COM interop views of a structural model: column, horizontal brace and wall layout
 * objects, load cases and combinations, member forces, grids and nodes. IModel is the root; it
 * hands out collections and looks up single beams and columns by lUID. Every member is an
 * InternalCall stub, so the runtime forwards each call to the native COM object behind the
 * interface pointer. A typical walk starts at IModel, takes a collection such as
 * ILoadCombinations, steps through it with GetCount and GetAt, and goes down to terms that carry a
 * load case id and a factor. The Guid and TypeIdentifier pair lets the runtime treat each
 * interface as equivalent to another declaration with the same Guid.
 */
namespace RAMDATAACCESSLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creates columns and returns each new one as an ILayoutColumn. Add takes a single X/Y point,
    /// Add2 and Add3 take two, and Add3 also takes an int. No InterfaceType is given, so the
    /// interface is dual and calls bind through the vtable in declaration order. Reordering or
    /// inserting members here changes which native method a call reaches.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("02BBD643-4C8C-4A1C-B19B-7C4EAAE3B53E"), TypeIdentifier]
    public interface ILayoutColumns
    {
        /// <summary>
        /// The DispId selects this member for late-bound IDispatch calls, such as calls through
        /// dynamic. It is separate from the vtable slot that early-bound calls use.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumn Add([In] EMATERIALTYPES eMat, [In] double dX, [In] double dY, [In] double dZ1Offset, [In] double dZ2Offset);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumn Add2([In] EMATERIALTYPES eMat, [In] double dX1, [In] double dY1, [In] double dX2, [In] double dY2, [In] double dZ1Offset, [In] double dZ2Offset);
        /// <summary>
        /// The last argument crosses as a 32-bit int rather than a bool, so callers pass an integer
        /// value.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumn Add3([In] EMATERIALTYPES eMat, [In] double dX1, [In] double dY1, [In] double dX2, [In] double dY2, [In] double dZ1Offset, [In] double dZ2Offset, [In] int bHanger);
    }

    /// <summary>
    /// A single brace, read through its coordinates and id properties. Only eMaterial can be
    /// written through this interface.
    /// </summary>
    [ComImport, CompilerGenerated, TypeIdentifier, Guid("1AF867F2-E550-47BE-AF8C-20BEA877B1FB")]
    public interface ILayoutHorizBrace
    {
        /// <summary>
        /// The coordinates come back only through the six out parameters: the start support as X, Y
        /// and Z offset, then the end support in the same order. The int return is separate from
        /// those values and is not interpreted here.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetLayoutCoordinates(out double pdStartSupportX, out double pdStartSupportY, out double pdStartSupportZOffset, out double pdEndSupportX, out double pdEndSupportY, out double pdEndSupportZOffset);

        [DispId(4)]
        int lUID { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Has both accessors, so assigning it forwards the new material to the native brace, not
        /// to a managed copy.
        /// </summary>
        [DispId(5)]
        EMATERIALTYPES eMaterial { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(7)]
        int lLabel { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    [ComImport, CompilerGenerated, Guid("01656004-096F-442A-8118-71A428BCFE01"), TypeIdentifier]
    public interface ILayoutHorizBraces
    {
        /// <summary>
        /// Together with GetAt this walks the braces by position. This differs from the IModel
        /// lookups, which take an lUID.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutHorizBrace GetAt([In] int lIndex);
    }

    /// <summary>
    /// GetAssociatedStoryWalls returns a separate IWalls collection tied to this layout wall.
    /// eFramingType can be both read and written.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("DD7BF432-5531-4B58-B837-50AB30AC6D54"), TypeIdentifier]
    public interface ILayoutWall
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWalls GetAssociatedStoryWalls();

        [DispId(7)]
        EFRAMETYPE eFramingType { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    [ComImport, CompilerGenerated, Guid("ECAB6AD0-D07E-49BC-A069-07EA64B8A54C"), TypeIdentifier]
    public interface ILayoutWalls
    {
        /// <summary>
        /// Each end gets its own top and bottom Z offsets, so a wall can vary in height from start
        /// to end. Its thickness is a single value.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutWall Add([In] EMATERIALTYPES eMat, [In] double dStartX, [In] double dStartY, [In] double dStartZTopOffset, [In] double dStartZBotOffset, [In] double dEndX, [In] double dEndY, [In] double dEndZTopOffset, [In] double dEndZBotOffset, [In] double dThickness);
    }

    /// <summary>
    /// lUID, strSymbol and strTypeLabel are read-only here. The group label and eLoadType can be
    /// set.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("BDCC83A9-31E6-4075-A255-0F51807EA575"), TypeIdentifier]
    public interface ILoadCase
    {
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// With BStr marshalling the runtime converts the native string into a managed string on
        /// each get.
        /// </summary>
        [DispId(2)]
        string strSymbol { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        string strLoadCaseGroupLabel { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(4)]
        string strTypeLabel { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        ELoadCaseType eLoadType { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    [ComImport, CompilerGenerated, Guid("DA0D0CCF-0727-497F-A690-0AC47849BDD5"), TypeIdentifier]
    public interface ILoadCases
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();

        /// <summary>
        /// Looks a case up by its lUID, while GetAt takes a position. They are different keys, so
        /// an id such as a term's lLoadCaseID belongs with Get.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCase Get([In] int lUID);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCase GetAt([In] int lIndex);
    }

    /// <summary>
    /// lLabelNo and strDisplayString are read-only. The combination's make-up is reached only
    /// through GetLoadCombinationTerms.
    /// </summary>
    [ComImport, CompilerGenerated, TypeIdentifier, Guid("DC03216E-1E22-4142-9517-32F3079F9EBE")]
    public interface ILoadCombination
    {
        [DispId(1)]
        int lLabelNo { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(5)]
        string strDisplayString { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCombinationTerms GetLoadCombinationTerms();
    }

    [ComImport, CompilerGenerated, Guid("1ECE0215-0434-4B9C-9C99-7FE9BF5E5662"), TypeIdentifier]
    public interface ILoadCombinationTerm
    {
        /// <summary>
        /// Both the load case id and the factor can be set, so a caller can change a term in place
        /// through this interface.
        /// </summary>
        [DispId(1)]
        int lLoadCaseID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(2)]
        double dFactor { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    [ComImport, CompilerGenerated, Guid("B1095733-E1C5-4DC6-AFC2-D127A85DB24E"), TypeIdentifier]
    public interface ILoadCombinationTerms
    {
        /// <summary>
        /// Counts the terms of one combination. Pair it with GetAt to read each load case id and
        /// factor in turn.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCombinationTerm GetAt([In] int lIndex);
    }

    [ComImport, CompilerGenerated, Guid("2E01608A-21A8-429F-A92B-5253E7E5D5B3"), TypeIdentifier]
    public interface ILoadCombinations
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCombination GetAt([In] int lIndex);
    }

    /// <summary>
    /// One read-only record for a single load case at dLocation. It holds an axial value, shear and
    /// moment about the major and minor axes, and a torsion value.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("4F20CF67-E665-4639-B3DF-03CA8C0AA062"), TypeIdentifier]
    public interface IMemberForce
    {
        [DispId(1)]
        int lLoadCaseID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(2)]
        double dLocation { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(3)]
        double dAxial { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(4)]
        double dShearMajor { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(5)]
        double dShearMinor { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(6)]
        double dMomentMajor { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(7)]
        double dMomentMinor { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(8)]
        double dTorsion { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// The same count and position pattern as the other collections. INode.GetReactions also
    /// returns this type.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("C48522DB-59BF-4170-8CCA-4B646ADA5B42"), TypeIdentifier]
    public interface IMemberForces
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForce GetAt([In] int lIndex);
    }

    /// <summary>
    /// Root object for the model. The Get methods without arguments return whole collections or
    /// property sets, and the ones that take lUID return one item.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("7783688C-F429-440B-9DFD-A6F1A168B835"), TypeIdentifier]
    public interface IModel
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISteelCriteria GetSteelCriteria();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorTypes GetFloorTypes();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStories GetStories();

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompDeckProps GetCompositeDeckProps();

        /// <summary>
        /// Layout beams and columns have their own lookups, separate from GetBeam and GetColumn,
        /// each keyed by an int lUID.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutBeam GetLayoutBeam([In] int lUID);

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumn GetLayoutColumn([In] int lUID);

        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBeam GetBeam([In] int lUID);

        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IColumn GetColumn([In] int lUID);

        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INonCompDeckProps GetNonCompDeckProps();

        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConcSlabProps GetConcreteSlabProps();

        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGridSystems GetGridSystems();

        /// <summary>
        /// The result type argument chooses which set of load cases is returned.
        /// </summary>
        [DispId(66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCases GetLoadCases([In] EAnalysisResultType eAnalysisType);

        /// <summary>
        /// Combinations are returned per COMBO_MATERIAL_TYPE, so each value of that enum gives its
        /// own ILoadCombinations collection.
        /// </summary>
        [DispId(67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILoadCombinations GetLoadCombinations([In] COMBO_MATERIAL_TYPE eCombinationsType);

        [DispId(76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurfaceLoadPropertySets GetSurfaceLoadPropertySets();
    }

    /// <summary>
    /// A grid line. eAxis is fixed once the grid exists, while its label, its dCoordinate_Angle
    /// value and the min and max limit values can be changed.
    /// </summary>
    [ComImport, CompilerGenerated, TypeIdentifier, Guid("472F3699-98EC-48E0-A2A1-5727A99C0EF7")]
    public interface IModelGrid
    {
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(2)]
        string strLabel { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(3)]
        EGridAxis eAxis { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }

        [DispId(4)]
        double dCoordinate_Angle { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] set; }

        [DispId(6)]
        double dMinLimitValue { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(8)]
        double dMaxLimitValue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] set; }
    }

    [ComImport, CompilerGenerated, TypeIdentifier, Guid("0C3A7BA7-A2E8-497C-80D0-79A7E5B76883")]
    public interface IModelGrids
    {
        /// <summary>
        /// Creates a grid from a label, an axis and one coordinate-or-angle double, and returns it
        /// as IModelGrid. The parameter named EGridAxis has the same name as its enum type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IModelGrid Add([MarshalAs(UnmanagedType.BStr), In] string bstGridLabel, [In] EGridAxis EGridAxis, [In] double dGridCoord_Angle);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IModelGrid GetAt([In] int lIndex);
    }

    [ComImport, CompilerGenerated, TypeIdentifier, Guid("2439B2B3-30C5-4061-8558-B51E3F4044A6")]
    public interface INode
    {
        /// <summary>
        /// SCoordinate is a struct, so the getter returns a copy. To move the node, change the
        /// copy's fields and then assign the whole value back through the setter; changing the copy
        /// alone leaves the node where it was.
        /// </summary>
        [DispId(2)]
        SCoordinate sLocation { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] set; }

        /// <summary>
        /// Reactions come back as IMemberForces, so they are read with the same GetCount, GetAt and
        /// force properties as member forces.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForces GetReactions();
    }
}
