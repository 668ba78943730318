/*
 * Enumerates the plane choices held in Rotation.Plane, numbered 0 to 3.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum PlaneType
    {
        UnknownPlane,
        PlaneXY,
        PlaneYZ,
        PlaneXZ
    }
}
