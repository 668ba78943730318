using CI.SceneDrw2D;
using PrideZa.CssShapes.Models;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>Draws the picture of a cross-section that the editor shows beside its grid.</summary>
	public interface ICssPresentationService
	{
		Scene2D GetPicture(ICssModel cssModel);
	}
}
