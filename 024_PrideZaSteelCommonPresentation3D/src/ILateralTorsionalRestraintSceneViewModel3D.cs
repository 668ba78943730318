namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Scene view model that supports lateral torsional restraint visibility and highlight changes.
/// </summary>
public interface ILateralTorsionalRestraintSceneViewModel3D : Common.Presentation3D.ViewModels.ISceneViewModel3D
{
    /// <summary>
    /// Gets whether lateral torsional restraints shall be visible in the scene.
    /// </summary>
    bool LateralTorsionalRestraintsVisible { get; }

    /// <summary>
    /// Notifies the scene that the highlight state of a lateral torsional restraint has changed.
    /// </summary>
    void OnLateralTorsionalRestraintHighlightChanged(LateralTorsionalRestraintViewModel3D lateralTorsionalRestraint, bool isHighlighted);
}
