/*
 * Wraps one design item with its name, picture, creation time, parametric and enabled flags, and
 * seven integer sort priorities, one per sort criterion, on top of IMachineLearnedItem.
 */
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IConnectionDesignItemViewModel : IMachineLearnedItem
{
	IConDesignItem ConnectionDesignItem { get; }

	string Name { get; }

	bool IsParametric { get; }

	byte[] Picture { get; }

	DateTime Created { get; }

	bool IsEnabled { get; }

	int SortPriorityByDesignSet { get; }

	int SortPriorityByParametric { get; }

	int SortPriorityByDirection { get; }

	int SortPriorityByCrossSection { get; }

	int SortPriorityByConnectors { get; }

	int SortPriorityByCodeType { get; }

	int SortPriorityBySourceFilename { get; }
}
