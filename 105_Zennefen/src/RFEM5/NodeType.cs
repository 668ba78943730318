/*
 * Enumerates node kinds. Because no values are given explicitly, UnknownNode is 0 and
 * Parameterized is 5.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum NodeType
    {
        UnknownNode,
        Standard,
        NodeOnLine,
        NodeOnSurface,
        TrajectoryNode,
        Parameterized
    }
}
