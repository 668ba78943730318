/*
 * Finds the steel material of the part a connection target points at. Member-based targets look up
 * the member's cross-section in the Guid-keyed map passed in. Operation-based targets use the
 * operation's own cross-section, clip-angle profile or first plate. A stub target falls back to
 * its member when its own cross-section gives nothing. Every path ends in OfCrossSection or a
 * plate material, and a miss yields null.
 */
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Services;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Steel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>Steel material of the part a connection target refers to.</summary>
internal static class AttachedPartSteelGrade
{
    /// <summary>
    /// Steel grade of the attached part, read from the target's cross-section or plates.
    /// Null when the target kind is not handled, the cross-section has no single-component
    /// material, or the material is not steel.
    /// </summary>
    public static MaterialSteel? Of(
        TargetBase target,
        IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
    {
        // The stub fallback calls Of again with the stub operation's member, so that member is
        // judged by the same rules as any other target.
        return target switch
        {
            MemberTarget memberTarget => OfMember(memberTarget.Member, memberCrossSections),
            MemberPlateTarget memberPlateTarget => OfMember(memberPlateTarget.Member, memberCrossSections),
            StiffeningMemberTarget stiffeningMemberTarget => OfCrossSection(stiffeningMemberTarget.Operation.CrossSection),
            NegativeVolumeMemberTarget negativeVolumeMemberTarget => OfCrossSection(negativeVolumeMemberTarget.Operation.CrossSection),
            StubMemberTarget stubMemberTarget => OfCrossSection(stubMemberTarget.Operation.CrossSection)
                ?? Of(stubMemberTarget.Operation.Member, memberCrossSections),
            PlateTarget plateTarget => OfOperation(plateTarget.Operation),
            _ => null,
        };
    }

    /// <summary>
    /// A member whose Guid is not in the map gives null.
    /// </summary>
    private static MaterialSteel? OfMember(MemberBase member, IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
        => memberCrossSections.TryGetValue(member.Id, out var crossSection) ? OfCrossSection(crossSection) : null;

    /// <summary>
    /// Counts only a SingleComponentCrossSection whose material is MaterialSteel. A null
    /// cross-section or any other kind gives null.
    /// </summary>
    private static MaterialSteel? OfCrossSection(CrossSection? crossSection)
    {
        if (crossSection is SingleComponentCrossSection singleComponent
            && singleComponent.Material is MaterialSteel steel)
        {
            return steel;
        }

        return null;
    }

    /// <summary>
    /// Clip angles use their profile. Any other non-null operation takes the first entry of
    /// Plates(), and an empty sequence gives a default tuple whose null Item2 yields null.
    /// </summary>
    private static MaterialSteel? OfOperation(Operation? operation)
        => operation switch
        {
            ClipAngleOperation clipAngle => OfCrossSection(clipAngle.Profile),
            null => null,
            _ => operation.Plates().FirstOrDefault().Item2?.Material,
        };
}
