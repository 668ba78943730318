using System.Runtime.InteropServices;

namespace RAMDATAACCESSLib
{
	/// <summary>
	/// The grid systems of the model, from IModel.GetGridSystems.
	/// Its interface ID (Guid) is not in the code base, so it is declared without ComImport and
	/// TypeIdentifier: a cast from the COM object to it can't succeed until the type library's Guid
	/// is filled in. No caller uses a member of it, so none is declared.
	/// </summary>
	[ComVisible(true)]
	public interface IGridSystems
	{
	}
}
