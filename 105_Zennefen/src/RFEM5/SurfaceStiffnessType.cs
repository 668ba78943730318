/*
 * Enumerates surface stiffness kinds for Surface.StiffnessType, implicitly numbered from
 * UnknownStiffnessType 0 to NullStiffnessType 9. Adding a member before the end would renumber
 * those after it.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum SurfaceStiffnessType
    {
        UnknownStiffnessType,
        StandardStiffnessType,
        WithoutTensionStiffnessType,
        OrthotropicStiffnessType,
        GlassStiffnessType,
        LaminateStiffnessType,
        RigidStiffnessType,
        MembraneStiffnessType,
        MembraneOrthotropicStiffnessType,
        NullStiffnessType,
    }

}
