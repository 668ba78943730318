/*
 * Builds the label set for one clipping box: leader labels for the plate are created, and only
 * those whose anchor lies inside the box are kept, while the member-label flag is copied unchanged
 * from the box data.
 */
using CI.ApplicationSettings.PreDesign;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.Labels;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

/// <summary>
/// Labels shown for a clipping box: the leader labels whose anchors lie inside the box, and whether member
/// labels are shown.
/// </summary>
public sealed record ClippingBoxLabels(IReadOnlyList<LeaderLabel> LeaderLabels, bool MemberLabels)
{
    public static ClippingBoxLabels From(
        IConnectionDataRepository repository,
        IPlate plate,
        ClippingBoxData data,
        ClippingBoxSceneGeometry box)
    {
        // Leg-size weld labels need both the box's weld-label switch and a steel setting whose
        // weld size indication method is leg size; if either is off, false is passed to the label
        // factory.
        bool drawLegSizeWelds = data.ShowWeldsLabels
            && repository.SteelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.Steel>()
                .Design.General.General.WeldSizeIndicationMethod.IsLegSize();
        return new ClippingBoxLabels(
            ClippingBoxLeaderLabels.Create(repository.ConnectionOperations.ConnectionModel, plate, data, drawLegSizeWelds)
                .Where(label => box.Contains(new CI.Geometry3D.Point3D(label.Anchor.X, label.Anchor.Y, label.Anchor.Z)))
                .ToList(),
            data.ShowMembersLabels);
    }
}
