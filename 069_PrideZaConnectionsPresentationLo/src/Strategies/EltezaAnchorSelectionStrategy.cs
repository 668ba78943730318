/*
 * Feeds a three-column Family/Type/Size picker from the Elteza service, scoped to one scopeId and
 * one set of design data. Each column loader first sends the previous column's choice to the
 * service and then requests the next list. LoadFirstAsync, LoadSecondAsync and LoadThirdAsync must
 * therefore run in that order. The current ids hold the preselected entries and are replaced by
 * service defaults when the given family is not offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;
using PrideZa.Translation;

namespace PrideZa.Connections.PresentationLogic.Strategies;

public class EltezaAnchorSelectionStrategy : IThreeColumnSelectionStrategy
{
	private readonly IEltezaService eltezaService;

	private readonly Guid scopeId;

	private readonly DesignData designData;

	/// <summary>
	/// Null means no preselection. LoadFirstAsync replaces this id together with the type and size
	/// ids.
	/// </summary>
	private int? currentFamilyId;

	private int? currentTypeId;

	private int? currentSizeId;

	public string Title => Resources.EltezaCatalogue;

	public string FirstColumnHeader => Resources.Family;

	public string SecondColumnHeader => Resources.Type;

	public string ThirdColumnHeader => Resources.Size;

	public string SearchPlaceholder => Resources.SearchInFamily;

	public int? CurrentFirstId => currentFamilyId;

	public int? CurrentSecondId => currentTypeId;

	public int? CurrentThirdId => currentSizeId;

	public EltezaAnchorSelectionStrategy(IEltezaService eltezaService, Guid scopeId, DesignData designData, int? currentFamilyId = null, int? currentTypeId = null, int? currentSizeId = null)
	{
		this.eltezaService = eltezaService;
		this.scopeId = scopeId;
		this.designData = designData;
		this.currentFamilyId = currentFamilyId;
		this.currentTypeId = currentTypeId;
		this.currentSizeId = currentSizeId;
	}

	public async Task<IReadOnlyList<SelectableItem>> LoadFirstAsync(CancellationToken cancellationToken)
	{
		IReadOnlyList<EltezaNamedId> anchors = await eltezaService.GetAnchorsAsync(scopeId, designData, cancellationToken);
		// This is also true when currentFamilyId is null or the list is empty. Type and size are
		// then overwritten as well, and missing defaults leave them null.
		if (anchors.All((EltezaNamedId anchor) => anchor.Id != currentFamilyId))
		{
			EltezaDefaults defaults = await eltezaService.GetDefaultsAsync(scopeId, designData, cancellationToken);
			currentFamilyId = defaults?.Family?.Id;
			currentTypeId = defaults?.AnchorType?.Id;
			currentSizeId = defaults?.Size?.Id;
		}
		return anchors.Select((EltezaNamedId a) => new SelectableItem(a.Id, a.Name)).ToList();
	}

	public async Task<IReadOnlyList<SelectableItem>> LoadSecondAsync(SelectableItem first, CancellationToken cancellationToken)
	{
		// The chosen family is stored on the service before types are requested, and the type list
		// depends on that state.
		await eltezaService.SelectAnchorAsync(scopeId, designData, first.Id, cancellationToken);
		return (await eltezaService.GetAnchorTypesAsync(scopeId, designData, cancellationToken)).Select((EltezaNamedId a) => new SelectableItem(a.Id, a.Name)).ToList();
	}

	public async Task<IReadOnlyList<SelectableItem>> LoadThirdAsync(SelectableItem first, SelectableItem second, CancellationToken cancellationToken)
	{
		// The type is selected on the service before the sizes are fetched.
		await eltezaService.SelectAnchorTypeAsync(scopeId, designData, second.Id, cancellationToken);
		return (await eltezaService.GetAnchorSizesAsync(scopeId, designData, cancellationToken)).Select((EltezaNamedId a) => new SelectableItem(a.Id, FormatSize(a.Name))).ToList();
	}

	/// <summary>
	/// Adds an M prefix, ignoring case. "12" becomes "M12", while "m12" and "M12" stay as they are.
	/// Null or empty text passes through.
	/// </summary>
	private static string FormatSize(string name)
	{
		if (!string.IsNullOrEmpty(name) && !name.StartsWith("M", StringComparison.OrdinalIgnoreCase))
		{
			return "M" + name;
		}
		return name;
	}
}
