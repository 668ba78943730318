/*
 * Declares COM interfaces through which managed code drives a native modelling and solving
 * component: opening and creating databases, building object sets, meshing surfaces, assigning
 * loads and supports, running a solve, exporting tabulated data and reading results with unit
 * factors. Every interface is ComImport with a fixed Guid and TypeIdentifier, so the runtime
 * matches it by Guid and treats any other interface declared with the same Guid as the same type.
 * No method has a managed body: each InternalCall/Runtime declaration is forwarded by the runtime
 * to the native object. Objects returned from one call, such as a database, an object set or a
 * results context, are the starting points or arguments for further calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    /// <summary>
    /// Early-bound calls reach these methods through vtable slots that follow declaration order
    /// after the inherited members, while the DispId values serve late-bound IDispatch callers;
    /// adding, removing or reordering members would make early-bound calls reach a different native
    /// method.
    /// </summary>
    [ComImport, Guid("413BD223-1800-12D0-A32E-02A024541529"), TypeIdentifier]
    public interface IFMeshSurface : IFMeshAttr
    {
        /// <summary>
        /// BStr marshaling turns the returned native BSTR into a managed string, and a null BSTR
        /// comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getAttributeType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030021)]
        int getID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshAttr addElementName([In, MarshalAs(UnmanagedType.BStr)] string elementName);
        /// <summary>
        /// The three optional parameters are VARIANTs: when a C# caller omits one, Type.Missing is
        /// passed and reaches the native side as a missing-argument VARIANT rather than a value.
        /// Because the return type is IFMeshSurface, another setRegular or setRegularSize call can
        /// follow directly on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshSurface setRegular([In, MarshalAs(UnmanagedType.BStr)] string element, [In, Optional, MarshalAs(UnmanagedType.Struct)] object xDivisions, [In, Optional, MarshalAs(UnmanagedType.Struct)] object yDivisions, [In, Optional, MarshalAs(UnmanagedType.Struct)] object transition);
        /// <summary>
        /// Unlike setRegular, size here is a required plain double; only transition is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshSurface setRegularSize([In, MarshalAs(UnmanagedType.BStr)] string element, [In] double size, [In, Optional, MarshalAs(UnmanagedType.Struct)] object transition);
    }

    [ComImport, Guid("378AD685-1800-11D0-A39E-11A024551829"), TypeIdentifier]
    public interface IFModeller : IFDispatch
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030002)]
        void fileOpen([In, MarshalAs(UnmanagedType.BStr)] string filename);
        /// <summary>
        /// Both arguments are optional VARIANTs, so newDatabase() with no arguments is a valid
        /// call. The returned interface pointer is wrapped in a runtime-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDatabase newDatabase([In, Optional, MarshalAs(UnmanagedType.Struct)] object analysisType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filename);
        /// <summary>
        /// The filename is a required BSTR and options an optional VARIANT; the native int result
        /// is handed back as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030005)]
        int solve([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object options);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030006)]
        void scanout([In, MarshalAs(UnmanagedType.BStr)] string filename);
        /// <summary>
        /// A C# bool in a COM interface method marshals as VARIANT_BOOL by default, so true and
        /// false cross as -1 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030020)]
        void setVisible([In] bool bVisible);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030022)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFAssignment assignment();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030024)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFAssignment newAssignment();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometryData newGeometryData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet newObjectSet();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030030)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLorvilorRunOptionsObj solverOptions();
        /// <summary>
        /// solverExport returns an IFTabulateDataObj, whose setFilename, setAnalysis and
        /// setSolveAllLoadcases members are declared later in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030037)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTabulateDataObj solverExport();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030077)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDatabase getDatabase();
        /// <summary>
        /// Only filename is required. readOnly, iArch and decoupleMaterials are optional VARIANTs,
        /// so a C# caller may pass any subset of them by name, and the rest arrive as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDatabase openDatabase([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object readOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] object iArch, [In, Optional, MarshalAs(UnmanagedType.Struct)] object decoupleMaterials);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030098)]
        void updateAllViews();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFView getCurrentView();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300C4)]
        void enableUI([In] bool isEnable);
        /// <summary>
        /// dimArray is a required VARIANT rather than an array type, so the runtime wraps whatever
        /// managed value is passed; for example, a double[] becomes a SAFEARRAY of doubles inside
        /// the VARIANT. sectionPropertiesInLine is the only optional argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EF)]
        bool addLibrarySection([In] bool isLocalLibrary, [In, MarshalAs(UnmanagedType.BStr)] string sectionName, [In] int shapeCode, [In, MarshalAs(UnmanagedType.Struct)] object dimArray, [In] bool confirmOverwrite, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sectionPropertiesInLine);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FB)]
        int processSolveErrors([In] bool exportErrors, [In] bool solveErrors);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FE)]
        void quit([In, Optional, MarshalAs(UnmanagedType.Struct)] object force);
        /// <summary>
        /// Unlike most factory methods here, newResultsContext requires its context argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030109)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFResultsContext newResultsContext([In, MarshalAs(UnmanagedType.Struct)] object context);
    }

    [ComImport, Guid("478BC650-1800-12DD-A39E-00A024341529"), TypeIdentifier]
    public interface IFObjectSet : IFDatabaseOperations
    {
        /// <summary>
        /// trim is declared to return the base IFDatabaseOperations type, so calling add or other
        /// IFObjectSet-only members on its result needs a cast first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDatabaseOperations trim([In, Optional, MarshalAs(UnmanagedType.Struct)] object data);
        /// <summary>
        /// add takes one required and four optional VARIANT arguments, and omitted trailing ones
        /// arrive as missing. Returning IFObjectSet lets another add follow on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet add([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);
    }

    [ComImport, Guid("328BC771-1800-14D0-A69E-02A024141530"), TypeIdentifier]
    public interface IFOptions : IFDispatch
    {
        /// <summary>
        /// keyID and value are required, while setVisible and analysisName are optional VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030000)]
        void setDouble([In, MarshalAs(UnmanagedType.BStr)] string keyID, [In] double value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object setVisible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object analysisName);
    }

    [ComImport, TypeIdentifier, Guid("378BD780-1800-11D0-A39E-00A024541529")]
    public interface IFPoint : IFGeometry
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050003)]
        int getID();
        /// <summary>
        /// getHOFs returns a VARIANT that the runtime converts to a managed object; for example, a
        /// SAFEARRAY becomes a managed array. Callers must therefore test or cast the result before
        /// use.
        /// </summary>
        [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getHOFs();
        /// <summary>
        /// pDoTrans is passed separately to each coordinate getter, so a caller reading all three
        /// coordinates chooses it on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60060000)]
        double getX([In, Optional, MarshalAs(UnmanagedType.Struct)] object pDoTrans);
        [DispId(0x60060001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        double getY([In, Optional, MarshalAs(UnmanagedType.Struct)] object pDoTrans);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60060002)]
        double getZ([In, Optional, MarshalAs(UnmanagedType.Struct)] object pDoTrans);
    }

    [ComImport, Guid("214BA981-1800-12A2-A19F-02A1475465A4"), TypeIdentifier]
    public interface IFPrescribedDisplacementLoad : IFLoading
    {
        /// <summary>
        /// assignTo follows the same pattern of one required and four optional arguments as
        /// IFObjectSet.add, and it returns an IFObjectSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In, MarshalAs(UnmanagedType.Struct)] object arg1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg5);
        /// <summary>
        /// value is sent as a VARIANT, so its managed type decides the VARIANT type the native side
        /// sees: for example, a double goes as VT_R8 and an int as VT_I4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDispatch setValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, MarshalAs(UnmanagedType.Struct)] object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030021)]
        int getID();
    }

    [ComImport, Guid("2B863850-1800-14E0-B26E-00C524531BD0"), TypeIdentifier]
    public interface IFResultsComponentSet : IFDispatch
    {
        /// <summary>
        /// The int returned here has the type getFeatureResults expects as componentNumber, so a
        /// caller can resolve a component name once and reuse the number across many features.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030000)]
        int getComponentNumber([In, MarshalAs(UnmanagedType.BStr)] string component);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030010)]
        bool isValidValue([In] double value);
        /// <summary>
        /// feature and units cross as interface pointers, and the two location indices are passed
        /// by reference as pointers to int. The returned double can be handed to isValidValue to
        /// test it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030011)]
        double getFeatureResults([In] int componentNumber, [In, MarshalAs(UnmanagedType.Interface)] IFGeometry feature, [In] int type, [In, MarshalAs(UnmanagedType.Interface)] IFUnitSet units, [In] ref int pLocnIndex1, [In] ref int pLocnIndex2);
    }

    [ComImport, TypeIdentifier, Guid("2A86E850-1800-14E0-A36E-00C524531CD9")]
    public interface IFResultsContext : IFDispatch
    {
        /// <summary>
        /// ID is a required VARIANT; resFile, eigen and harm are optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030020)]
        void setActiveLoadset([In, MarshalAs(UnmanagedType.Struct)] object ID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object resFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] object eigen, [In, Optional, MarshalAs(UnmanagedType.Struct)] object harm);
    }

    [ComImport, TypeIdentifier, Guid("214BA981-1800-12A2-A19F-12A1475465A0")]
    public interface IFSupportStructural : IFSupport
    {
        /// <summary>
        /// getValue returns a VARIANT converted to a managed object, so callers cast the result to
        /// match the variable named by varName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getValue([In, MarshalAs(UnmanagedType.BStr)] string varName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object units);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030021)]
        int getID();
    }

    [Guid("378BD790-1800-11D0-A39E-00A024541529"), TypeIdentifier, ComImport]
    public interface IFSurface : IFGeometry
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050003)]
        int getID();
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050009)]
        object getHOFs();
        /// <summary>
        /// countBoundaries gives the count that bounds the boundaryIndex passed to getBoundaryLOFs.
        /// That method's result, like getHOFs, is a VARIANT that needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6005000D)]
        int countBoundaries();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6005000E)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getBoundaryLOFs([In] int boundaryIndex);
    }

    [ComImport, Guid("135AC261-1800-12A3-A26F-17A6771266C9"), TypeIdentifier]
    public interface IFTabulateDataObj : IFExportDataObj
    {
        /// <summary>
        /// setFilename is declared to return IFExportDataObj, so chaining setAnalysis or
        /// setSolveAllLoadcases after it needs a cast back to IFTabulateDataObj. Calling those two
        /// first keeps the chain typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFExportDataObj setFilename([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004000A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTabulateDataObj setAnalysis([In, MarshalAs(UnmanagedType.BStr)] string analysis);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFTabulateDataObj setSolveAllLoadcases([In] bool all);
    }

    [TypeIdentifier, ComImport, Guid("378BC980-1800-11D0-A39E-10A023841B29")]
    public interface IFUnitSet : IFDispatch
    {
        /// <summary>
        /// Both factors come back as plain doubles with no unit information attached. The same
        /// IFUnitSet is the type passed as units to getFeatureResults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000A)]
        double getForceFactor();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000D)]
        double getLengthFactor();
    }
}
