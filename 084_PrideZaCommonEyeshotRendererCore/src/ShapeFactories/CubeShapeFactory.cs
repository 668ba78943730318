/*
 * Builds a unit cube solid centred on the origin by shifting a 1×1×1 box by half its size on every
 * axis.
 */
using devDept.Eyeshot.Entities;

namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

/// <summary>
/// <see cref="Solid"/> factory
/// </summary>
public static class CubeShapeFactory
{
    public static Solid CreateCubeSolid(){
        var box = Solid.CreateBox(1, 1, 1);
        box.Translate(-0.5, -0.5, -0.5);
        return box;
    }
}
