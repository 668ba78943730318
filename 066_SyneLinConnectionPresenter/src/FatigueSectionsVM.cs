/*
 * A FatigueVM subtype with no added members, distinguished only by its type.
 */
using CI.DataModel;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public class FatigueSectionsVM : FatigueVM
	{
		public FatigueSectionsVM() : base()
		{			
		}
	}
}
