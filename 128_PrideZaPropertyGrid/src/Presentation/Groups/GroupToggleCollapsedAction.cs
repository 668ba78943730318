/*
 * Marker action with no data; the group reducer answers it by flipping the collapsed flag.
 */
namespace PrideZa.PropertyGrid.Presentation.Groups
{
	public class GroupToggleCollapsedAction
	{
	}
}
