/*
 * Enumerates surface geometry kinds for Surface.GeometryType, implicitly numbered from
 * UnknownGeometryType 0 to ComponentSurfaceType 10, with NurbsSurfaceType at 7.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum SurfaceGeometryType
    {
        UnknownGeometryType,
        PlaneSurfaceType,
        QuadrangleSurfaceType,
        BSplineSurfaceType,
        RotatedSurfaceType,
        PipeSurfaceType,
        TrajectorySurfaceType,
        NurbsSurfaceType,
        MinimumCurvatureSurfaceType,
        PartialSurfaceType,
        ComponentSurfaceType
    }
}
