using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Translation;
using Redux;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.States
{
	/// <summary>
	/// Data on sorted and grouped connections state.
	/// </summary>
	public class SortedConGroupsState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SortedConGroupsState"/> class.
        /// </summary>
        public SortedConGroupsState(IEnumerable<int> connectionIds)
        {
            // The ids are enumerated once, so the count and ConnectionIds come from the same pass.
            // The root group has Id 0 at ConnectionsNode level.
            var connectionIdsList = connectionIds.ToList();
            MainConnectionGroup = new SortedConGroup(0, GroupLevel.ConnectionsNode, Resources.Connections, connectionIdsList.Count)
            {
                ConnectionIds = connectionIdsList
            };
            // Only this constructor sets grouping by TypologyCss and sorting by Node. The other
            // constructor leaves both at their enum defaults.
            ConnectionGrouping = ConnectionGroupingOptions.TypologyCss;
            ConnectionSorting = ConnectionSortingOptions.Node;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="SortedConGroupsState"/> class.
		/// </summary>
		public SortedConGroupsState(SortedConGroup connectionGroup)
		{
            // Grouping and sorting stay at their enum defaults unless the caller sets them, as
            // Clone does.
            MainConnectionGroup = connectionGroup;
		}

		/// <summary>
		/// The main connection group.
		/// </summary>
		public SortedConGroup MainConnectionGroup { get; set; }

		/// <summary>
		/// Selected option of connection grouping (by typology, by node, by structural element).
		/// </summary>
		public ConnectionGroupingOptions ConnectionGrouping { get; set; }

		/// <summary>
		/// Selected option of connection sorting (by ConnectionState name, by node name).
		/// </summary>
		public ConnectionSortingOptions ConnectionSorting { get; set; }

		/// <summary>
		/// Cloning connections state
		/// </summary>
		public SortedConGroupsState Clone()
        {
           // The clone shares the same MainConnectionGroup instance, so changes to the group show
           // in both states.
           return new SortedConGroupsState(MainConnectionGroup)
            {
                ConnectionGrouping = ConnectionGrouping,
                ConnectionSorting = ConnectionSorting
            };
        }
    }
}
