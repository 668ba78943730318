/*
 * Enumerates six axis orders for rotation angles, with UnknownRotationSequence as 0.
 * UserDefinedAxisSystem stores one of them.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum RotationSequence
    {
        UnknownRotationSequence,
        SequenceZYX,
        SequenceZXY,
        SequenceYZX,
        SequenceYXZ,
        SequenceXZY,
        SequenceXYZ
    }
}
