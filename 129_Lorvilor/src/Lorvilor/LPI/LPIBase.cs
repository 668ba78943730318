using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    // Base interfaces that the other LPI declarations derive from or return. No code here calls a
    // member of them, so, as with every embedded type in this set, none is declared. The type
    // library of the program is not in the code base: the Guids below are placeholders in the
    // 1800 group, not the registered interface ids, and must be replaced by those before a live
    // object is cast to one of these interfaces.

    /// <summary>
    /// IFDispatch interface: the root of the LPI interfaces.
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000001")]
    [TypeIdentifier]
    public interface IFDispatch
    {
    }

    /// <summary>
    /// IFDatabaseMember interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000002")]
    [TypeIdentifier]
    public interface IFDatabaseMember : IFDispatch
    {
    }

    /// <summary>
    /// IFDatabaseOperations interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000003")]
    [TypeIdentifier]
    public interface IFDatabaseOperations : IFDispatch
    {
    }

    /// <summary>
    /// IFDatabase interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000004")]
    [TypeIdentifier]
    public interface IFDatabase : IFDispatch
    {
    }

    /// <summary>
    /// IFPreLoadset interface, Super-Interface: IFLoadset (IFLoadcase redeclares getName with
    /// the DispId of IFLoadset.getName).
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000005")]
    [TypeIdentifier]
    public interface IFPreLoadset : IFLoadset
    {
    }

    /// <summary>
    /// IFExportDataObj interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000006")]
    [TypeIdentifier]
    public interface IFExportDataObj : IFDispatch
    {
    }

    /// <summary>
    /// IFView interface, Super-Interface: IFDispatch
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000007")]
    [TypeIdentifier]
    public interface IFView : IFDispatch
    {
    }

    /// <summary>
    /// IFSupport interface, Super-Interface: IFAttribute (IFSupportStructural redeclares getValue
    /// and getID with the DispIds of IFAttribute).
    /// </summary>
    [ComImport]
    [Guid("00000000-1800-0000-0000-000000000008")]
    [TypeIdentifier]
    public interface IFSupport : IFAttribute
    {
    }
}
