/*
 * Defines a user axis system in sequential layout. It holds a UserDefinedAxisSystemType, a
 * rotation sequence with its angles in a Point3D, an object number, two node numbers and two
 * AxisType values. NodalSupport embeds it inline.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("633CD8C8-1E61-41A8-9E43-78A4AD99BCB5")]
    [StructLayout(LayoutKind.Sequential)]
    public struct UserDefinedAxisSystem
    {
        public UserDefinedAxisSystemType Type;
        public RotationSequence RotationSequence;
        public Point3D RotationAngles;
        public int ObjectNo;
        public int Node1No;
        public int Node2No;
        public AxisType Axis1;
        public AxisType Axis2;
    }

}
