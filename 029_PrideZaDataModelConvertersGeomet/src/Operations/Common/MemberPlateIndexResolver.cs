using System;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common
{
    /// <summary>
    /// Computes the index of a <see cref="Member"/> within the main or stiffening member list
    /// of a weld or fastener.
    /// </summary>
    public static class MemberPlateIndexResolver
    {
        /// <summary>
        /// This one factory instance is shared by every call made through this static class.
        /// </summary>
        private static readonly ISourceCrossSectionGeometryFactory GeometryFactory =
            new SourceCrossSectionGeometryFactory();

        /// <summary>
        /// Indexes a member for a weld, either as a main or as a stiffening member.
        /// </summary>
        public static int ForWeld(Member sourceMember, Weld weld, bool asStiffeningMember)
        {
            ArgumentNullException.ThrowIfNull(sourceMember);
            ArgumentNullException.ThrowIfNull(weld);

            // The shared geometry factory is passed on, and the flag chooses between the main and
            // the stiffening member list.
            return OperationConverterHelpers.ComputeWeldMemberPlateIndex(sourceMember, weld, GeometryFactory, asStiffeningMember);
        }

        /// <summary>
        /// Indexes a member for a fastener (bolt), either as a main or as a stiffening member.
        /// </summary>
        public static int ForFastener(Member sourceMember, LocalCoordinateSystem fastenerLcs, bool asStiffeningMember)
        {
            ArgumentNullException.ThrowIfNull(sourceMember);

            // A main member falls back to index 0 through fallbackIndex. The stiffening path
            // supplies no default of its own.
            if (!asStiffeningMember)
            {
                return OperationConverterHelpers.ComputeMainMemberPlateIndex(sourceMember, fastenerLcs, fallbackIndex: 0);
            }

            return OperationConverterHelpers.ComputeStiffeningMemberPlateIndex(sourceMember, fastenerLcs);
        }
    }
}
