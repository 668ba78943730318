/*
 * Describes a rotation in sequential layout. RotationType has Angle and HelpNode members that
 * match the Angle and HelpNodeNo fields, and a PlaneType is stored alongside.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("8A0F30BF-E148-4644-AFEC-B0ED352878C3")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rotation
    {
        public RotationType Type;
        public double Angle;
        public int HelpNodeNo;
        public PlaneType Plane;
    }
}
