/*
 * Immutable snapshot of a group header's display name, collapsed and visible flags, and optional
 * automation id. It requires a non-empty display name.
 */
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Groups
{
	public sealed class GroupPresenterState
	{
		public string DisplayName { get; }
		public bool IsCollapsed { get; }
		public bool IsVisible { get; }
		public string? AutomationId { get; }

		public GroupPresenterState(string displayName, bool isCollapsed, bool isVisible, string? automationId)
		{
			Ensure.NotEmpty(displayName, nameof(displayName));

			DisplayName = displayName;
			IsCollapsed = isCollapsed;
			IsVisible = isVisible;
			AutomationId = automationId;
		}
	}
}
