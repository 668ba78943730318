/*
 * Runs a two-pane cross-section chooser: the left pane lists shape groups and the right pane lists
 * the values of the selected group, both as filtered views over plain lists. Changing the group
 * refills the right list and picks its first visible value, while filter changes refresh the views
 * and fill any empty selection. Ok or Cancel awaits the result callback with the chosen value or
 * null, then raises CloseRequested. The Closing command writes changed favorite flags into the
 * shared app settings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyneLin.WsBase.Properties;
using SyneLin.WsBase.Settings;
using PrideZa.CssShapes.Models;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	public partial class CssShapeDialogViewModel : ObservableObject
	{
		private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("csseditor.shapedialogvm");

		private CssShapeDialogValueVM _selectedShape;

		private CssShapeDialogFilter _filterSetting;

		private string _filterText = "";

		private CssShapeDialogValue2 _selectedShapeSelectedValue;

		/// <summary>
		/// Ok and Cancel await this callback before raising CloseRequested, so an exception from it
		/// skips the close.
		/// </summary>
		private readonly Func<CssRefNamed, Task> _onResult;

		public CssShapeDialogValueVM SelectedShape
		{
			get
			{
				return _selectedShape;
			}
			set
			{
				if (SetProperty(ref _selectedShape, value))
				{
					OnSelectedShapeChanged(value);
				}
			}
		}

		public CssShapeDialogFilter FilterSetting
		{
			get
			{
				return _filterSetting;
			}
			set
			{
				if (SetProperty(ref _filterSetting, value))
				{
					OnFilterSettingChanged();
				}
			}
		}

		public string FilterText
		{
			get
			{
				return _filterText;
			}
			set
			{
				if (SetProperty(ref _filterText, value))
				{
					OnFilterTextChanged();
				}
			}
		}

		public CssShapeDialogValue2 SelectedShapeSelectedValue
		{
			get
			{
				return _selectedShapeSelectedValue;
			}
			set
			{
				if (SetProperty(ref _selectedShapeSelectedValue, value))
				{
					OkCommand.NotifyCanExecuteChanged();
				}
			}
		}

		public List<CssShapeDialogValueVM> Shapes { get; }

		public ICollectionView LeftView { get; }

		public ObservableCollection<CssShapeDialogValue2> SelectedShapeValues { get; }

		public ICollectionView RightView { get; }

		private bool IsFilterTextEmpty => string.IsNullOrEmpty(FilterText);

		public event Action CloseRequested;

		/// <summary>
		/// Wraps a synchronous callback into the task-returning form so both constructors share one
		/// path.
		/// </summary>
		public CssShapeDialogViewModel(CssDialogShapesLibrary cssDialogShapesLibrary, CssRefNamed selectedShapeRef, Action<CssRefNamed> onResult)
			: this(cssDialogShapesLibrary, selectedShapeRef, (CssRefNamed x) =>
			{
				onResult(x);
				return Task.CompletedTask;
			})
		{
		}

		public CssShapeDialogViewModel(CssDialogShapesLibrary cssDialogShapesLibrary, CssRefNamed selectedShapeRef, Func<CssRefNamed, Task> onResult)
		{
			SelectedShapeValues = new ObservableCollection<CssShapeDialogValue2>();
			Shapes = cssDialogShapesLibrary.ShapeDialogValues.Select((CssShapeDialogValue e) => new CssShapeDialogValueVM(e)).ToList();
			_onResult = onResult;
			// The filters are attached to the default collection views of Shapes and
			// SelectedShapeValues, so the Refresh calls below re-run them.
			LeftView = CollectionViewSource.GetDefaultView(Shapes);
			LeftView.Filter += LeftViewFilter;
			RightView = CollectionViewSource.GetDefaultView(SelectedShapeValues);
			RightView.Filter += RightViewFilter;
			if (selectedShapeRef == null)
			{
				SelectFirst();
			}
			else
			{
				Select(selectedShapeRef);
			}
		}

		/// <summary>
		/// Finds the first group holding a value whose Ref equals the given one, then selects that
		/// group and that value. Setting the group first matters, because its change handler
		/// replaces the value list and the selected value. With no match it falls back to
		/// SelectFirst.
		/// </summary>
		private void Select(CssRefNamed select)
		{
			foreach (CssShapeDialogValueVM shape in Shapes)
			{
				CssShapeDialogValue2 cssShapeDialogValue = shape.Values.FirstOrDefault((CssShapeDialogValue2 x) => x.Value.Ref == select.Ref);
				if (cssShapeDialogValue != null)
				{
					SelectedShape = shape;
					SelectedShapeSelectedValue = cssShapeDialogValue;
					return;
				}
			}
			SelectFirst();
		}

		private void OnSelectedShapeChanged(CssShapeDialogValueVM value)
		{
			// Every group change replaces the value list and picks its first value that passes the
			// text filter, so a value from the previous group is not kept.
			SelectedShapeValues.Clear();
			if (value != null)
			{
				SelectedShapeValues.AddRange(value.Values);
				SelectedShapeSelectedValue = SelectedShapeValues.FirstOrDefault(RightViewFilter);
			}
			RightView.Refresh();
		}

		private void OnFilterSettingChanged()
		{
			LeftView.Refresh();
		}

		/// <summary>
		/// SelectFirst only fills a selection that is null, so a group or value that the new text
		/// hides stays selected.
		/// </summary>
		private void OnFilterTextChanged()
		{
			LeftView.Refresh();
			RightView.Refresh();
			SelectFirst();
		}

		/// <summary>
		/// Setting a group here already picks its first visible value through
		/// OnSelectedShapeChanged, so the second check only takes effect when the group was already
		/// set or has no visible value.
		/// </summary>
		private void SelectFirst()
		{
			if (SelectedShape == null)
			{
				SelectedShape = Shapes.FirstOrDefault(LeftViewFilter);
			}
			if (SelectedShapeSelectedValue == null)
			{
				SelectedShapeSelectedValue = SelectedShapeValues.FirstOrDefault(RightViewFilter);
			}
		}

		[RelayCommand]
		private void SetFilter(CssShapeDialogFilter? f)
		{
			if (f.HasValue)
			{
				FilterSetting = f.Value;
			}
			SelectFirst();
		}

		/// <summary>
		/// A group is shown when its category rule holds and at least one of its values passes the
		/// text filter. For example, the text "ipe" keeps a group holding "IPE 200" even if the
		/// group name differs. Any other filter value hides every group.
		/// </summary>
		private bool LeftViewFilter(object? obj)
		{
			if (!(obj is CssShapeDialogValueVM cssShape))
			{
				return false;
			}
			Func<bool> passesFilterText = () => cssShape.Values.Any((CssShapeDialogValue2 e) => PassesTextFilter(e.Value.Name));
			return FilterSetting switch
			{
				CssShapeDialogFilter.All => passesFilterText(),
				CssShapeDialogFilter.Custom => cssShape.Value.Source == CssShapeDialogValue.Sources.Custom && passesFilterText(),
				CssShapeDialogFilter.Favorites => cssShape.IsFavorite && passesFilterText(),
				_ => false,
			};
		}

		private bool RightViewFilter(object? obj)
		{
			if (!(obj is CssShapeDialogValue2 value))
			{
				return false;
			}
			return PassesTextFilter(value.Value.Name);
		}

		/// <summary>
		/// Compares case-insensitively by upper-casing both sides; null or empty filter text lets
		/// every name pass.
		/// </summary>
		private bool PassesTextFilter(string shapeValue)
		{
			if (IsFilterTextEmpty)
			{
				return true;
			}
			return shapeValue.ToUpperInvariant().Contains(FilterText.ToUpperInvariant());
		}

		[RelayCommand]
		private void Closing()
		{
			// Nothing is written when no group's favorite flag changed during this dialog.
			if (!Shapes.Exists((CssShapeDialogValueVM e) => e.IsFavoriteChanged))
			{
				return;
			}
			try
			{
				SharedAppSettings.Default.FavoritesCrossSections = FavoriteCrossSectionsXml.Apply(SharedAppSettings.Default.FavoritesCrossSections, Shapes.Where((CssShapeDialogValueVM e) => e.IsFavoriteChanged).Select((CssShapeDialogValueVM e) => (e.Name, e.IsFavorite)).ToList());
				SharedAppSettings.Default.Save();
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so closing the dialog continues.
				_ideaLogger.LogWarning("Saving favorite cross-sections failed", ex, (Action<IIdeaAttachmentAppender>?)null);
			}
		}

		[RelayCommand(CanExecute = "CanOk")]
		private async Task Ok()
		{
			if (SelectedShape != null && SelectedShapeSelectedValue != null)
			{
				await _onResult(SelectedShapeSelectedValue.Value);
				this.CloseRequested?.Invoke();
			}
		}

		private bool CanOk()
		{
			return SelectedShapeSelectedValue != null;
		}

		[RelayCommand]
		private async Task Cancel()
		{
			await _onResult(null);
			this.CloseRequested?.Invoke();
		}

		public class CssShapeDialogValueVM : ObservableObject
		{
			public CssShapeDialogValue Value { get; }

			public string Name => Value.Name;

			public IReadOnlyList<CssShapeDialogValue2> Values => Value.Values;

			public bool IsFavorite
			{
				get
				{
					return Value.IsFavorite;
				}
				set
				{
					if (Value.IsFavorite != value)
					{
						Value.IsFavorite = value;
						IsFavoriteChanged = true;
						OnPropertyChanged("IsFavorite");
					}
				}
			}

			/// <summary>
			/// Stays true once any change is made, even if the flag is set back, so Closing then
			/// writes the current state.
			/// </summary>
			public bool IsFavoriteChanged { get; private set; }

			public CssShapeDialogValueVM(CssShapeDialogValue value)
			{
				Value = value;
			}
		}
	}
}
