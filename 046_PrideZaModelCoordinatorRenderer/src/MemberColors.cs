using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.ModelCoordinator.Renderer
{
	/// <summary>
	/// The colour a member should be drawn in - its own bar colour, overridden by a selection, a highlight or a
	/// disabled scene.
	/// </summary>
	internal static class MemberColors
	{
		/// <summary>
		/// Selection beats highlight and highlight beats a disabled scene. The member's own colour
		/// shows only when none apply.
		/// </summary>
		public static Color Of(ViewModel3DBase member, PaletteSettingViewModel palette, bool sceneDisabled, Color disabled, Color own)
			=> member.IsSelected ? palette.Selection
				: member.IsHighlighted ? palette.Highlight
				: sceneDisabled ? disabled
				: own;
	}
}
