/*
 * Enumerates rotation kinds for Rotation.Type, from UnknownRotation 0 to HelpNode 3.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum RotationType
    {
        UnknownRotation,
        NoneRotation,
        Angle,
        HelpNode
    }
}
