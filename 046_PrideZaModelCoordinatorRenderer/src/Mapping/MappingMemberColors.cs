using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using System.Drawing;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// The display color of a mapping member (1D member or 2D member) of the Mapping scene.
/// </summary>
internal static class MappingMemberColors
{
    /// <summary>
    /// The color of <paramref name="member"/>: the mapping color when it is mapped and its
    /// own color otherwise, the disabled look in a disabled scene, and the Picked look while
    /// the scene collects elements and the member is picked.
    /// </summary>
    public static Color Of(
        ViewModel3DBase member,
        bool mapped,
        PaletteSettingViewModel palette,
        ISceneViewModel3D scene,
        Color disabled,
        Color own)
        => scene.IsPickingMode && member.IsPicked
            ? MappingColors.Picked
            : MemberColors.Of(member, palette, scene.IsDisabled, disabled, mapped ? MappingColors.Mapped : own);

    /// <summary>
    /// Whether the member is pointed at – picked for mapping while collecting, or selected or
    /// highlighted.
    /// </summary>
    public static bool PointedAt(ViewModel3DBase member, ISceneViewModel3D scene)
        => (scene.IsPickingMode && member.IsPicked)
            || member.IsSelected || member.IsHighlighted;
}
