using System.Runtime.InteropServices;

namespace RAMDATAACCESSLib
{
	/// <summary>
	/// Array object the library hands over as an interface pointer (IFloorType's grid system IDs,
	/// ISteelBeamDesignResult's stud counts per segment).
	/// Its interface ID (Guid) is not in the code base, so it is declared without ComImport and
	/// TypeIdentifier: a cast from the COM object to it can't succeed until the type library's Guid
	/// is filled in. No caller uses a member of it, so none is declared.
	/// </summary>
	[ComVisible(true)]
	public interface DAArray
	{
	}
}
