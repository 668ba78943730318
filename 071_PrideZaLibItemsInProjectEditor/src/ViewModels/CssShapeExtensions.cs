using System;
using System.Linq;
using PrideZa.CssData.Shapes;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>What the editor dialogs read off a shape: its type's id and the title its editor shows.</summary>
	internal static class CssShapeExtensions
	{
		public static Guid GetId(this ICssShape shape) => ShapeId.GetId(shape);

		/// <summary>The shape's name as the navigator's button names it.</summary>
		public static string GetTitle(this ICssShape shape)
		{
			Guid id = shape.GetId();
			return CssDialogData.Buttons.FirstOrDefault(b => b.Id == id)?.ToolTip ?? shape.GetType().Name;
		}
	}
}
