/*
 * Relays group state from a core group store to the presentation layer, converting each received
 * GroupState into a GroupPresenterState and broadcasting it. Dispatched actions go through the
 * reducer, which calls the core store's actions. The reducer's returned state is discarded, so a
 * visible change comes only from a later GroupState that the core store pushes.
 */
using System;
using System.Reactive.Linq;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Groups
{
	internal class GroupPresenterStore : RelayStore<GroupState, GroupPresenterState>, IGroupPresenterStore, IObservable<GroupPresenterState>
	{
		private readonly GroupPresenterStateReducer _reducer;

		/// <summary>
		/// DistinctUntilChanged drops consecutive equal GroupState values, so they are not
		/// converted and broadcast again.
		/// </summary>
		public GroupPresenterStore(IGroupStore store) : base(store.DistinctUntilChanged())
		{
			_reducer = new GroupPresenterStateReducer(store.Actions);
			State = ConvertState(store.State);
		}

		public void Dispatch(object action)
		{
			Ensure.NotNull(action, nameof(action));
			_reducer.Invoke(State, action);
		}

		protected override void OnReceived(GroupState state)
		{
			Broadcast(ConvertState(state));
		}

		private static GroupPresenterState ConvertState(GroupState state)
		{
			GroupMetainfo metainfo = state.Metainfo;

			return new GroupPresenterState(metainfo.DisplayName, state.IsCollapsed, metainfo.IsVisible, state.AutomationId);
		}
	}
}
