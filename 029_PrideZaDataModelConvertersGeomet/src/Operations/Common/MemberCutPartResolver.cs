using System;
using PrideZa.DataModel.Connection.Geometry;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common
{
    /// <summary>
    /// Resolves which end of a member is cut off by a member cut, based on which member end
    /// lies nearest to the work plane.
    /// </summary>
    public static class MemberCutPartResolver
    {
        /// <summary>
        /// Resolves the <see cref="ConnectedBy"/> part that is cut off from the member.
        /// </summary>
        /// <param name="member">Member being cut.</param>
        /// <param name="plane">Work plane to be compared against.</param>
        /// <returns>The cut-off part, or <see langword="null"/> if the nearest end cannot be determined.</returns>
        public static ConnectedBy? CutOffPart(PhysicalEntities.Member member, PhysicalEntities.WorkPlane plane)
        {
            ArgumentNullException.ThrowIfNull(member);
            ArgumentNullException.ThrowIfNull(plane);

            // Member ends are compared as modelled. A start nearest the plane means the end is cut
            // off, and the reverse. An undetermined nearest end passes through as null instead of
            // a guessed end.
            return EndNormalization.MemberEndPositions.AsModelled.IsStartNearestToPlane(member, plane) switch
            {
                true => ConnectedBy.End,
                false => ConnectedBy.Start,
                null => null,
            };
        }
    }
}
