using System.Windows.Controls;

namespace CI.UI.Common.Controls
{
	/// <summary>
	/// A user control that presents one object, its DataContext: the base of the library's editors of a part
	/// of a material (the relaxation table of a strand in 022).
	/// </summary>
	public class ObjectPresentationControl : UserControl
	{
	}
}
