using System.Collections.Generic;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>A tab of the cross-section navigator with the shapes it offers.</summary>
	public sealed record CssShapeTabViewModel(string Header, string AutomationId, IReadOnlyList<CssShapeViewModel> Shapes);
}
