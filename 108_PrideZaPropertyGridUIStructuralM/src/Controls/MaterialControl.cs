using System;
using System.Threading;
using CI.StructModel.Libraries.Material;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Controls;

/// <summary>
/// Presenter of an IMaterial property that shows the material and edits it in place: Edit asks the
/// grid's owner to edit it (<see cref="SMPropertyGridIdentifiers.EditSMMaterial"/>) and writes the
/// material it answers back into the edited objects.
/// </summary>
public class MaterialControl : IPropertyPresenter
{
	private IPropertyPresenterStore<IMaterial>? store;
	private IDisposable? stateSubscription;

	/// <summary>The material of the edited objects; null while they differ or hold none.</summary>
	public IMaterial? Material { get; private set; }

	public bool IsReadOnly { get; private set; }

	public bool CanEdit => Material != null && !IsReadOnly;

	public void SetStore(IPropertyPresenterStore store)
	{
		Destroy();
		this.store = (IPropertyPresenterStore<IMaterial>)store;
		OnState(this.store.State);
		stateSubscription = this.store.Subscribe(OnState);
	}

	public void Edit()
	{
		if (!CanEdit)
			return;
		store!.Actions.InvokeCommand(SMPropertyGridIdentifiers.EditSMMaterial, Material!, reply =>
		{
			if (reply.Error == null && reply.Result is IMaterial edited)
				store.DispatchSet(edited);
		}, CancellationToken.None);
	}

	public void Destroy()
	{
		stateSubscription?.Dispose();
		stateSubscription = null;
	}

	private void OnState(PropertyPresenterState<IMaterial> state)
	{
		Material = state.PropertyValue.SingleValue;
		IsReadOnly = state.IsReadOnly;
	}
}
