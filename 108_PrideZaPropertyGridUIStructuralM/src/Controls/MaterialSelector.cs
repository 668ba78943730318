using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CI.StructModel.Libraries.Material;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Controls;

/// <summary>
/// Presenter of an IMaterial property as a combo box of the model's materials: the choices come
/// from the <see cref="SMPropertyGridIdentifiers.SMMaterialFeed"/> feed, narrowed to the kind the
/// <see cref="SMPropertyGridIdentifiers.MaterialFilter"/> parameter names, and the Add button asks
/// the grid's owner for a new material of that kind (<see cref="SMPropertyGridIdentifiers.AddSMMaterial"/>),
/// which is then selected.
/// </summary>
public class MaterialSelector : IPropertyPresenter
{
	private readonly ComboboxButtonOptions buttons;
	private IPropertyPresenterStore<IMaterial>? store;
	private IDataFeed<IEnumerable<IMaterial>>? feed;
	private IDisposable? stateSubscription;
	private IDisposable? feedSubscription;
	private MaterialType? filter;

	public MaterialSelector(ComboboxButtonOptions buttons)
	{
		this.buttons = buttons;
	}

	/// <summary>The materials offered, of the filtered kind only.</summary>
	public IReadOnlyList<IMaterial> Materials { get; private set; } = Array.Empty<IMaterial>();

	/// <summary>The material of the edited objects; null while they differ or hold none.</summary>
	public IMaterial? SelectedMaterial { get; private set; }

	public bool IsReadOnly { get; private set; }

	public bool CanAdd => buttons.HasFlag(ComboboxButtonOptions.Add) && !IsReadOnly && store != null;

	public void SetStore(IPropertyPresenterStore store)
	{
		Destroy();
		this.store = (IPropertyPresenterStore<IMaterial>)store;
		filter = this.store.State.Parameters.TryGet(SMPropertyGridIdentifiers.MaterialFilter, out MaterialType type) ? type : null;
		feed = this.store.Actions.GetDataFeed<IEnumerable<IMaterial>>(SMPropertyGridIdentifiers.SMMaterialFeed);
		OnMaterials(feed.GetValue());
		feedSubscription = feed.Subscribe(OnMaterials);
		OnState(this.store.State);
		stateSubscription = this.store.Subscribe(OnState);
	}

	/// <summary>
	/// Picks <paramref name="material"/> as the value of the edited objects.
	/// </summary>
	public void Select(IMaterial material)
	{
		if (store == null || IsReadOnly)
			return;
		store.DispatchSet(material);
	}

	/// <summary>
	/// Asks for a new material of the filtered kind (steel when none is set); the one added is
	/// offered and selected.
	/// </summary>
	public void Add()
	{
		if (!CanAdd)
			return;
		var payload = new SMPropertyGridIdentifiers.AddSMMaterialPayload(filter ?? MaterialType.cmmSteel, material =>
		{
			if (feed != null)
				OnMaterials(feed.GetValue());
			Select(material);
		});
		store!.Actions.InvokeCommand(SMPropertyGridIdentifiers.AddSMMaterial, payload, _ => { }, CancellationToken.None);
	}

	public void Destroy()
	{
		stateSubscription?.Dispose();
		feedSubscription?.Dispose();
		stateSubscription = null;
		feedSubscription = null;
	}

	private void OnMaterials(IEnumerable<IMaterial>? materials)
	{
		Materials = (materials ?? Enumerable.Empty<IMaterial>())
			.Where(x => filter == null || x.MaterialType == filter)
			.ToList();
	}

	private void OnState(PropertyPresenterState<IMaterial> state)
	{
		SelectedMaterial = state.PropertyValue.SingleValue;
		IsReadOnly = state.IsReadOnly;
	}
}
