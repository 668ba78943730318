using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Member record returned by IMember.GetData.
    /// Its Guid and field layout are not in the code base, and no caller reads a field, so no field
    /// is declared; marshalling it to the server needs the type library's layout filled in here.
    /// </summary>
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct Member
    {
    }
}
