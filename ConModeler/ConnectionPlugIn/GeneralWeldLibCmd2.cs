using CI.Common;
using SyneLin.Connections.Data;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The general weld command (second version): a weld, or a contact, between an edge of a member or plate
	/// and a second plate. Its parameters: the first part (15) and its edge indices (5), the second plate's
	/// surface (16) and edge index (10), where it is made (11), weld or contact (12), the weld (105) and its
	/// geometry: continual or intermittent (106), begin and end offsets (107, 108), segment length (109) and
	/// gap (110).
	/// </summary>
	public class GeneralWeldLibCmd2 : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public GeneralWeldLibCmd2(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>A continual weld made in the workshop, between nothing yet selected.</summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(5, new Integers())
			.Int(10)
			.Enum(11, GeneralWeldPlacement.InWorkshop)
			.Enum(12, WeldOrContact.Weld)
			.Object(15, new SelectOpCmdWithFilterSwitchProp())
			.Object(16, new SelectOpCmdWithFilterSwitchProp())
			.Object(105, new WeldDataCmdProp())
			.Enum(106, WeldGeometryType.Continual)
			.Double(107)
			.Double(108)
			.Double(109)
			.Double(110)
			.Create());
	}
}
