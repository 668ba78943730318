using System.Windows;
using System.Windows.Automation;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.UI.Controls;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Base of the grid editors of a library-item value held in a <see cref="DataRec"/> and edited as
	/// text: it shows <see cref="DisplayValue"/>, edits <see cref="EditValue"/>, and when the edited
	/// text is set it packs <see cref="GetCurrentValue"/> into the record and hands that to the grid.
	/// </summary>
	public abstract class WsLibPGSimpleControl<T> : PGControl<DataRec> where T : class, new()
	{
		/// <summary>The record of the property's current value.</summary>
		protected DataRec? _data;

		private string? _editValue;
		private string? _displayValue;

		public string? DisplayValue
		{
			get => _displayValue;
			private set => SetProperty(ref _displayValue, value);
		}

		/// <summary>The text being edited; setting it (from the view) writes the value back.</summary>
		public string? EditValue
		{
			get => _editValue;
			set
			{
				if (SetProperty(ref _editValue, value))
					Commit();
			}
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			_data = state.PropertyValue.SingleValue;
			DisplayValue = GetDisplayValue();
			// Set through the field: text that comes from the grid is not written back.
			_editValue = GetEditValue();
			OnPropertyChanged(nameof(EditValue));
		}

		/// <summary>The value the edited text stands for.</summary>
		protected abstract T GetCurrentValue();

		protected abstract string? GetDisplayValue();

		protected abstract string? GetEditValue();

		/// <summary>The value the record holds; null when there is no record.</summary>
		protected static V? Unwrap<V>(DataRec? data) where V : class, new()
		{
			return data == null ? null : new DataWrapper<V>(data).Value;
		}

		/// <summary>Gives <paramref name="element"/> the property's UI test id, when it has one.</summary>
		protected static void SetAutomationID(PropertyPresenterState<DataRec> state, FrameworkElement element)
		{
			string? automationId = state.Parameters.Get(PropertyParameter.AutomationId, (string?)null);
			if (!string.IsNullOrEmpty(automationId))
				AutomationProperties.SetAutomationId(element, automationId);
		}

		private void Commit()
		{
			if (_data == null || IsReadOnly)
				return;
			var wrapper = new DataWrapper<T>(_data) { Value = GetCurrentValue() };
			wrapper.UpdateData();
			SetValue(_data, oldValueFromEditor: false, force: true);
		}
	}
}
