using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// One of the debug clipping planes placed in a scene: the plane lies in the XY plane of its
/// <see cref="ViewModel3DBase.LCS"/> and keeps the side its Z axis points to. Its settings say whether it cuts.
/// </summary>
public class ClippingPlaneViewModel3D : ViewModel3DBase
{
    public ClippingPlaneViewModel3D(int index, ClippingPlaneSettingsViewModel settings, ISceneViewModel3D scene, IIdeaStructuredLogger logger)
        : base(scene, logger)
    {
        Index = index;
        Settings = settings ?? throw new ArgumentNullException(nameof(settings));
    }

    /// <summary>Number of the plane, 1 to 6.</summary>
    public int Index { get; }

    public ClippingPlaneSettingsViewModel Settings { get; }

    /// <summary>The planes are tools, not model objects: they take part in no selection or picking.</summary>
    public override bool CanBeSelected => false;

    public override bool CanBeHighlighted => false;

    public override bool CanBePicked => false;

    public override string GetName() => $"ClippingPlane{Index}";
}
