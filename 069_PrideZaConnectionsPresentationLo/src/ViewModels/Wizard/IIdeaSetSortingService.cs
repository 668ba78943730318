using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

/// <summary>
/// Service that returns a sorting priority for the source filename of an <see cref="T:PrideZa.ConDesignProposer.Common.IConDesignItem" />.
/// Used to sort design items by their source filename.
/// </summary>
public interface IIdeaSetSortingService
{
	/// <summary>
	/// Returns an int key that items are compared by when sorted by source filename.
	/// </summary>
	int GetSortPriorityBySourceFilename(IConDesignItem item);
}
