using SyneLin.WsLib;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>A command of the connection modeler's library: it defines its parameters.</summary>
	public interface ILibCmdItem
	{
		/// <summary>The command's definition, with the initial values of all its parameters.</summary>
		LibCmdDefine CreateDefine();
	}

	/// <summary>
	/// The definition of a command: the numbered records of all its parameters, with their initial values
	/// (<see cref="InitData"/>). A stored command (<see cref="OpCommandData.Data"/>) starts as a copy of them.
	/// </summary>
	public class LibCmdDefine
	{
		public LibCmdDefine(LibItemData initData)
		{
			InitData = initData;
		}

		public LibItemData InitData { get; }
	}
}
