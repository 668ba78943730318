using PrideZa.DataModel;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Resolves the end-weld placement from the weld's own surface operand.
/// </summary>
internal static class WeldPlacementResolver
{
    /// <summary>
    /// Placement from the weld's surface operand. A plate surface classifies
    /// through role and coplanarity; a member surface classifies through the
    /// contact geometry at the weld's own extremity. A surface operand that
    /// cannot be resolved falls back to <see cref="WeldPlacement.Default"/>.
    /// </summary>
    internal static WeldPlacement ResolvePlacement(
        Entity? edgePart,
        Entity? surfacePart,
        Weld weld,
        ISourceCrossSectionGeometryFactory geometryFactory,
        IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities,
        IConnectionConverterLogger logger,
        string connectionName,
        int? surfaceMemberPlateIndex = null)
    {
        WeldPlacement placement;
        string basis;
        // Stays empty unless a member contact was actually classified.
        string contactLog = string.Empty;

        if (surfacePart is Plate surfacePlate)
        {
            WeldPlateRole surfaceRole = OperationConverterHelpers.ClassifyWeldPlateRole(surfacePlate, weld);
            WeldPlateRole? edgeRole = edgePart is Plate edgePlate
                ? OperationConverterHelpers.ClassifyWeldPlateRole(edgePlate, weld)
                : null;

            // Member-end placement occurs only when both operands are edge
            // plates in the same plane.
            bool coplanar = edgePart is Plate ep && OperationConverterHelpers.ArePlatesCoplanar(ep, surfacePlate);

            // A non-plate edge operand has a null role and is never coplanar, so it always gives
            // Default here.
            placement = surfaceRole == WeldPlateRole.Edge &&
                        edgeRole == WeldPlateRole.Edge && coplanar
                ? WeldPlacement.MemberEnd
                : WeldPlacement.Default;
            basis = $"surface plate role={surfaceRole} edgeOperandRole={edgeRole?.ToString() ?? "NotPlate"} coplanar={coplanar}";
        }
        else if (surfacePart is Member surfaceMember)
        {
            // Resolve the surface member's plate target and classify the
            // contact from the shared weld contact geometry.
            var resolved = WeldEdgeSurfaceOrder.ResolveMember(surfaceMember, memberGeometricEntities);
            // Accepts the same resolved kinds as HasMemberPlateTarget. Anything else, including
            // null, falls back to Default.
            if (resolved is not PrideZa.DataModel.Geometric.Entities.ConnectedMember and not StiffeningMemberOperation)
            {
                placement = WeldPlacement.Default;
                basis = $"surface member resolved to {resolved?.GetType().Name ?? "nothing"}, which carries no plate target";
            }
            else
            {
                // A caller-supplied index skips recomputation, and a negative value takes the same
                // path as an unclassifiable plate.
                int surfacePlateIndex = surfaceMemberPlateIndex ??
                    OperationConverterHelpers.ComputeWeldMemberPlateIndex(
                        surfaceMember,
                        weld,
                        geometryFactory,
                        resolved is StiffeningMemberOperation);
                if (surfacePlateIndex < 0)
                {
                    placement = WeldPlacement.Default;
                    basis = "surface member has no classifiable plate";
                }
                else
                {
                    WeldMemberContactResult contact = OperationConverterHelpers.ClassifyWeldMemberContact(
                        surfaceMember,
                        weld,
                        geometryFactory,
                        surfacePlateIndex);

                    // The caps-section check only qualifies a contact at the
                    // member end away from the tip: there the edge operand
                    // must be a plate lying across the surface member's axis
                    // and not inside its length.
                    bool contactInReachedEnd = contact.AtMemberEnd && !contact.AtTip;
                    bool capsSection = !contactInReachedEnd ||
                        (edgePart is Plate ep &&
                            OperationConverterHelpers.IsPlateAcrossMemberAxis(ep, surfaceMember) &&
                            !OperationConverterHelpers.IsPlateInsideMemberLength(ep, surfaceMember));
                    // MemberEnd needs both an edge contact and a passing caps-section check.
                    placement = contact.Contact == WeldMemberContact.MemberEnd && capsSection
                        ? WeldPlacement.MemberEnd
                        : WeldPlacement.Default;
                    // capsSection is logged as "n/a" when the contact is not at the reached end,
                    // since the plate tests were not applied.
                    basis = $"surface member plate {surfacePlateIndex} contact={contact.Contact} capsSection={(contactInReachedEnd ? capsSection.ToString() : "n/a")}";
                    contactLog = contact.ToString();
                }
            }
        }
        else
        {
            placement = WeldPlacement.Default;
            basis = surfacePart == null ? "no surface operand" : $"surface operand is {surfacePart.GetType().Name}";
        }

        // Logged once per call, on every branch, together with the basis for the decision.
        logger.WeldPlacementResolved(connectionName, weld.Name, placement.ToString(), basis, contactLog);
        return placement;
    }
}
