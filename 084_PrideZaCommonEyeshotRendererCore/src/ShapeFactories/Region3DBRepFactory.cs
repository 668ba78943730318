using devDept.Eyeshot.Entities;
using PrideZa.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using Vector3D = devDept.Geometry.Vector3D;
using IdeaVector3D = PrideZa.Geometry.Vector3D;

namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

/// <summary>
/// Factory of <see cref="Brep"/> from <see cref="Region3D"/> and extrude vector.
/// </summary>
public class Region3DBRepFactory
{
    public static Brep CreateBrep(Region3D region3D,
        IdeaVector3D extrudeVector, double tolerance = 0)
    {
        return ExtrudeBrep(region3D,
            extrudeVector, tolerance, true);
    }

    private static Brep ExtrudeBrep(Region3D region,
        IdeaVector3D extrudeVector, double tolerance, bool closed)
    {
        Brep brep;

        // An empty outline yields no solid; callers get null, as they do when the outline cannot
        // be converted to a curve.
        if (region.Outline.Length < 1)
        {
            return null;
        }

        CompositeCurve initialOutline = region.Outline.ToCurve(false);
        if (initialOutline == null)
        {
            return null;
        }
     
        if (closed)
        {
            TryCloseRegion(initialOutline);
        }

        var eyeshotRegion = new Region(initialOutline);

        foreach (PolyLine3D opening in region.Openings)
        {
            CompositeCurve openingCurve = opening.ToCurve(false);
            // An opening that cannot be converted is skipped rather than failing the whole solid.
            if (openingCurve != null)
            {
                eyeshotRegion.ContourList.Add(openingCurve);    
            }
        }

        // Shifting back by half the vector centres the solid on the region's plane; e.g. extruding
        // (0,0,2) from z=0 gives a solid from z=-1 to z=1.
        eyeshotRegion.Translate(extrudeVector.ToEyeshot() * (-0.5));

        Vector3D vector = extrudeVector.ToEyeshot();
        brep = eyeshotRegion.ExtrudeAsBrep(vector, 0, tolerance);


        return brep;
    }

    /// <summary>
    /// Some polylines take care of themselves whether they are closed or not,
    /// so automatic closing will only join exiting points on both ends,
    /// what is not desired in this case.
    /// </summary>
    private static void TryCloseRegion(CompositeCurve outline)
    {
        // A straight closing segment from end to start is added only when the outline is open.
        if (!outline.IsClosed)
        {
            var line = new Line(outline.EndPoint, outline.StartPoint);
            outline.CurveList.Add(line);
        }
    }
}
