using System;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Controls;

/// <summary>
/// Buttons a selector shows beside its combo box.
/// </summary>
[Flags]
public enum ComboboxButtonOptions
{
	None = 0,

	/// <summary>Adds a new item and selects it.</summary>
	Add = 1,
}
