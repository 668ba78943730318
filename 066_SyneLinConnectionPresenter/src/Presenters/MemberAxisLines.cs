/*
 * Builds black line entities for member axes and for a joint reference axis found relative to the
 * connection node, and decides how thick those lines are from the presenter setup and the beam. A
 * thickness of zero means nothing is drawn, and AddJointReferenceAxis then adds no entity. A
 * member axis is solid when a joint reference axis is found among its points and dash-dot-dot
 * otherwise. The reference axis itself is drawn dash-dot-dot.
 */
using CI.GraphicModel.GraphicEntities;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using System.Windows.Media;
using SyneLin.Connections.Model;
using static CI.Extension;

namespace SyneLin.ConnectionPresenter.Presenters
{
    internal static class MemberAxisLines
    {
        public const float Thickness = 0.5f;
        public static readonly Color Color = Colors.Black;

        public static float MemberAxisThickness(IConnectionPresenterSetup setup, IConnectedBeam beam)
        {
            // Checks run in order: beam model or LCS drawing gives the full thickness; otherwise
            // load drawing and member-axis drawing must both be on, and beams with the timber
            // operation bit or of the fillet-pack type get 0.
            if (setup.DrawBeamModel || setup.DrawBeamLCS)
                return MemberAxisLines.Thickness;
            if (!setup.DrawLoad || !setup.DrawMemberAxis)
                return 0;
            if (
                (beam.OperationId & OperationIds.Timber) > 0 ||
                beam.BeamType == BeamType.FilletPack)
                return 0;

            return MemberAxisLines.Thickness;
        }

        public static LinePattern MemberAxisPattern(IEnumerable<IPolyLine3D> memberAxis)
            => JointReferenceAxis(memberAxis) != null ? LinePattern.Solid : LinePattern.DashDotDot;

        public static IDrawEntity CreateMemberAxis(IPolyLine3D axis, float thickness)
        {
            var pattern = MemberAxisLines.MemberAxisPattern(new[] { axis });
            var drawEntity = new DrawEntity
            {
                DataElement = axis,
            };
            // One line per segment, all sharing the pattern chosen for the whole axis and all
            // pointing back to the same draw entity.
            foreach (var segment in axis.Segments)
            {
                AddLine(drawEntity, segment, pattern, thickness);
            }

            return drawEntity;
        }

        public static void AddJointReferenceAxis(IList<IDrawEntity> drawEntities,
            IEnumerable<IPolyLine3D> memberAxis, float thickness)
        {
            var line = thickness > 0
                ? JointReferenceAxis(memberAxis) : null;
            if (line == null)
                return;

            var drawEntity = new DrawEntity
            {
                DataElement = line,
            };

            AddLine(drawEntity, line, LinePattern.DashDotDot, thickness);

            drawEntities.Add(drawEntity);
        }

        private static ILineSegment3D JointReferenceAxis(
            IEnumerable<IPolyLine3D> memberAxis)
        {
            if (memberAxis == null)
                return null;

            // Flattens the points of all given polylines into one sequence and passes it with the
            // connection node to the shared operation; callers treat a null result as no reference
            // axis.
            return PresenterOperations.JointReferenceAxis(
                memberAxis.SelectMany(line => line.GetPolylinePoints()),
                PresentersHelper.ConnectionNode);
        }

        private static void AddLine(IDrawEntity drawEntity, ISegment3D segment, LinePattern pattern, float thickness)
        {
            var line = CI.EyeshotAdapter.GraphicModelFactory.CreateLine(segment.StartPoint,
                segment.EndPoint);
            line.LineStyle = pattern;
            line.Color = MemberAxisLines.Color;
            line.LineWeight = thickness;
            // EntityData links each graphic line back to the draw entity that holds it.
            line.EntityData = drawEntity;
            drawEntity.Entities.Add(line);
        }
    }
}
