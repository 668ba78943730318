/*
 * Turns presenter actions into group actions: a toggle asks the group to set the opposite of the
 * current collapsed flag.
 */
using PrideZa.PropertyGrid.Core.Groups;

namespace PrideZa.PropertyGrid.Presentation.Groups
{
	internal class GroupPresenterStateReducer
	{
		private readonly IGroupActions _groupActions;

		public GroupPresenterStateReducer(IGroupActions groupActions)
		{
			_groupActions = groupActions;
		}

		public GroupPresenterState Invoke(GroupPresenterState state, object? action)
		{
			if (action is GroupToggleCollapsedAction)
				_groupActions.SetCollapsed(!state.IsCollapsed);

			// The state is returned unchanged; the reducer only forwards the request.
			return state;
		}
	}
}
