using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// The context menu of one shown view, built by the provider whenever the view asks for one.
/// </summary>
public sealed class SceneViewContextMenu : IDisposable
{
	readonly SceneView _view;
	readonly IContextMenuProvider _provider;
	readonly IIsolationHandler _isolation;

	public SceneViewContextMenu(SceneView view, IContextMenuProvider provider, IIsolationHandler isolation)
	{
		_view = view;
		_provider = provider;
		_isolation = isolation;
		// Dispose removes this handler, so menus stop being built once this is disposed.
		_view.ContextMenuWanted += OnContextMenuWanted;
	}

	/// <summary>The items to show; raised only when there are any.</summary>
	public event Action<IReadOnlyList<ContextMenuItemViewModel>>? Opened;

	public void Dispose()
	{
		_view.ContextMenuWanted -= OnContextMenuWanted;
	}

	void OnContextMenuWanted(IReadOnlyCollection<ViewModel3DBase> selection)
	{
		// Materialised once, so the provider is enumerated a single time and listeners get a fixed
		// list.
		var items = _provider.GetContextMenuItems(_isolation, selection).ToArray();
		if (items.Length == 0)
		{
			return;
		}

		Opened?.Invoke(items);
	}
}
