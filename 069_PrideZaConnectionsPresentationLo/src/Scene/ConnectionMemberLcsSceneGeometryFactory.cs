/*
 * Places a member's coordinate-system marker: its orientation comes from the member LCS, and its
 * origin sits at one reference-line end, shifted 0.3 along local X.
 */
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Scene3D;

namespace PrideZa.Connections.PresentationLogic.Scene;

public static class ConnectionMemberLcsSceneGeometryFactory
{
    private const double Displacement = 0.3;

    public static CoordinateSystem? Create(IConnectedBeam beam)
    {
        var referenceLine = beam.ReferenceLine;
        if (beam.LCS == null || referenceLine == null || referenceLine.Count == 0)
            return null;

        // Below 0.5 the start point is shifted back; above 0.999 the end point is shifted back; in
        // between the end point is shifted forward. For example, position 1.0 gives the last end
        // point moved -0.3 along local X.
        var (origin, displacement) = beam.PositionOnRefLine switch
        {
            < 0.5 => (referenceLine[0].StartPoint, -Displacement),
            > 0.999 => (referenceLine[^1].EndPoint, -Displacement),
            _ => (referenceLine[^1].EndPoint, Displacement)
        };

        var lcs = beam.LCS.ToCoordinateSystem();
        return lcs with
        {
            Origin = new PrideZa.Geometry.Point3D(
                origin.X + lcs.AxisX.DirectionX * displacement,
                origin.Y + lcs.AxisX.DirectionY * displacement,
                origin.Z + lcs.AxisX.DirectionZ * displacement)
        };
    }
}
