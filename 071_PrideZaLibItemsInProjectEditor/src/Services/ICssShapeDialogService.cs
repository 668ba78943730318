using System;
using System.Threading.Tasks;
using PrideZa.CssShapes.Models;
using PrideZa.LibItemsInProjectEditor.Models;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>The shape browser: picks a library section from the groups of a <see cref="CssDialogShapesLibrary"/>.</summary>
	public interface ICssShapeDialogService
	{
		/// <summary>
		/// Shows the browser with <paramref name="current"/> selected (null selects the first section);
		/// <paramref name="onResult"/> gets the chosen section, or null on Cancel, before it closes.
		/// </summary>
		void ShowShapeDialog(CssDialogShapesLibrary library, CssRefNamed current, Func<CssRefNamed, Task> onResult);
	}
}
