using System;
using PrideZa.CssShapes.Models;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>The cross-section editor dialogs (see <see cref="CssEditorService"/>).</summary>
	public interface ICssEditorService
	{
		/// <summary>Edits <paramref name="model"/> in place; true when confirmed.</summary>
		bool Edit(CssEditorContext context, ICssModel model);

		/// <summary>Edits <paramref name="model"/>, with the shape navigator one step back; the changed or new model, or null.</summary>
		ICssModel Change(CssEditorContext context, ICssModel model, CssSelectorDialogFilter filter, Func<Guid, ICssModel> createModel);

		/// <summary>Picks a shape in the navigator and edits a new model of it; the model, or null.</summary>
		ICssModel Add(CssEditorContext context, CssSelectorDialogFilter filter, Func<Guid, ICssModel> createModel);
	}
}
