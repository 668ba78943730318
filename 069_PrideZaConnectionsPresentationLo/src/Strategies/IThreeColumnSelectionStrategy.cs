/*
 * Supplies the title, headers and search placeholder of a three-column selection, and loads each
 * column asynchronously: the second from the first selection, the third from the first and second.
 * Each column also has a nullable id for its current choice.
 */
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Strategies;

public interface IThreeColumnSelectionStrategy
{
	string Title { get; }

	string FirstColumnHeader { get; }

	string SecondColumnHeader { get; }

	string ThirdColumnHeader { get; }

	string SearchPlaceholder { get; }

	int? CurrentFirstId { get; }

	int? CurrentSecondId { get; }

	int? CurrentThirdId { get; }

	Task<IReadOnlyList<SelectableItem>> LoadFirstAsync(CancellationToken cancellationToken);

	Task<IReadOnlyList<SelectableItem>> LoadSecondAsync(SelectableItem first, CancellationToken cancellationToken);

	Task<IReadOnlyList<SelectableItem>> LoadThirdAsync(SelectableItem first, SelectableItem second, CancellationToken cancellationToken);
}
