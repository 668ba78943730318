namespace PrideZa.Connections.PresentationLogic.Scene;

using Common.Presentation3D.ViewModels;

using Diagnostics.Core;

using SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Connection scene 3D ViewModel.
/// Note: almost a placeholder now, see <see cref="ConnectionSceneViewModel"/>.
/// </summary>
public sealed class ConnectionSceneViewModel3D : SceneViewModel3DBase, ISteelComponentSceneViewModel3D, IMemberLineSceneViewModel3D, ILateralTorsionalRestraintSceneViewModel3D
{
    /// <inheritdoc/>
    public ConnectionSceneViewModel3D(IIdeaStructuredLogger logger)
        : base(logger)
    {
    }

    /// <inheritdoc/>
    /// <remarks>
    /// Note: currently makes the <b>member</b> bar invisible in connection scene.
    /// </remarks>
    public bool MemberLinesVisible => true;

    /// <inheritdoc/>
    /// <remarks>
    /// Note: currently makes the <b>member</b> restraint invisible in connection scene.
    /// </remarks>
    public bool LateralTorsionalRestraintsVisible => true;

    /// <inheritdoc/>
    public bool ConnectionsVisible => true;

    /// <inheritdoc/>
    public bool PlatesVisible => true;

    /// <inheritdoc/>
    /// <remarks>
    /// Note: our property grid does not call it now, scene level is used instead.
    /// See <see cref="ConnectionSceneOptions.PlateLabels"/>.
    /// </remarks>
    public bool PlateLabelsVisible => false;

    /// <inheritdoc/>
    public void OnPartHighlightChanged(SteelComponentViewModel3DBase part, bool isHighlighted)
    {
    }

    /// <inheritdoc/>
    public void OnMemberLineHighlightChanged(MemberLineViewModel3D line, bool isHighlighted)
    {
    }

    /// <inheritdoc/>
    public void OnLateralTorsionalRestraintHighlightChanged(LateralTorsionalRestraintViewModel3D lateralTorsionalRestraint, bool isHighlighted)
    {
    }
}
