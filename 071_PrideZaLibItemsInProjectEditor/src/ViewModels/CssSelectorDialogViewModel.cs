/*
 * Builds the tab and shape lists of a cross-section picker from a set of filter flags, and reports
 * the chosen shape id through the ShapeSelected event. The constructor builds every tab once
 * through BuildTabs and selects the first one. Whether the select command is enabled for the
 * general shapes depends on the same filter.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PrideZa.CssData.Shapes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	public partial class CssSelectorDialogViewModel : ObservableObject
	{
		[ObservableProperty]
		private CssShapeTabViewModel _selectedTab;

		private readonly CssSelectorDialogFilter _filter;

		public CssSelectorDialogFilter Filter => _filter;

		public IReadOnlyList<CssShapeTabViewModel> Tabs { get; }

		public event Action<Guid> ShapeSelected;

		public CssSelectorDialogViewModel(CssSelectorDialogFilter filter)
		{
			_filter = filter;
			Tabs = BuildTabs(filter);
			// Null when the filter allows no tab.
			_selectedTab = Tabs.FirstOrDefault();
		}

		[RelayCommand(CanExecute = nameof(IsSelectable))]
		private void Select(Guid id)
		{
			ShapeSelected?.Invoke(id);
		}

		[RelayCommand]
		private void SelectTab(CssShapeTabViewModel tab)
		{
			SelectedTab = tab;
		}

		/// <summary>
		/// BuildTabs does not remove the general concrete entry, so it stays visible, but its
		/// select command is disabled unless GeneralCss is set.
		/// </summary>
		private bool IsSelectable(Guid id)
		{
			if (id == ShapeSteelGcss.Id || id == CssDialogData.GeneralConcreteCss)
				return _filter.GeneralCss;
			if (id == ShapeThinWalledGeneral.Id)
				return _filter.GeneralColdFormed;
			return true;
		}

		private static IReadOnlyList<CssShapeTabViewModel> BuildTabs(CssSelectorDialogFilter filter)
		{
			var allowed = AllowedTabs(filter);
			var result = new List<CssShapeTabViewModel>();

			foreach (var tab in allowed)
			{
				// Single throws unless exactly one tab description matches this tab.
				var tabInfo = CssDialogData.Tabs.Single(x => x.Tab == tab);
				var shapes = CssDialogData.Buttons
					.Where(b => b.Tab == tab)
					.Where(b => b.Id != ShapeSteelGcss.Id || filter.GeneralCss)
					.Where(b => b.Id != ShapeThinWalledGeneral.Id || filter.GeneralColdFormed)
					.Select(b => new CssShapeViewModel(b.Id, b.ToolTip, b.Icon, b.AutomationId))
					.ToList();

				result.Add(new CssShapeTabViewModel(tabInfo.Header, tabInfo.AutomationId, shapes));
			}

			return result;
		}

		/// <summary>
		/// Yields tabs in this fixed order; for example, with ConcreteBasic and Timber set it gives
		/// two tabs, with ConcreteBasic first.
		/// </summary>
		private static IEnumerable<CssDialogTabs> AllowedTabs(CssSelectorDialogFilter filter)
		{
			if (filter.ConcreteBasic) yield return CssDialogTabs.ConcreteBasic;
			if (filter.ConcreteAdvanced) yield return CssDialogTabs.ConcreteAdvanced;
			if (filter.SteelRolled) yield return CssDialogTabs.SteelRolled;
			if (filter.SteelWeldedComposed) yield return CssDialogTabs.SteelWeldedComposed;
			if (filter.ColdFormed) yield return CssDialogTabs.ColdFormed;
			if (filter.Composite) yield return CssDialogTabs.Composite;
			if (filter.DRD) yield return CssDialogTabs.DRD;
			if (filter.Timber) yield return CssDialogTabs.Timber;
		}
	}
}
