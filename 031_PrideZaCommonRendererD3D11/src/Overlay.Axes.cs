using System.Numerics;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.D3D11;

internal static partial class Overlay
{
    /// <summary>
    /// The triad at the model's origin: the same arrows and letters as the corner axes, from the pixel the origin
    /// projects to, with the "Origin" label at the first corner that clears the letters. Nothing is drawn while the
    /// origin lies behind the eye.
    /// </summary>
    private static void AddAxes(
        ref Writer writer, float length, CameraState camera, PixelSize size, Matrix4x4 viewProjection, Point3D sceneOrigin)
    {
        // Scene coordinates are relative to the scene origin, so the model's origin sits at minus that.
        var clip = Vector4.Transform(new Vector4(SceneSpace.Point(new Point3D(0, 0, 0), sceneOrigin), 1), viewProjection);
        if (clip.W <= 0)
        {
            return;
        }

        var origin = writer.ToPixel(clip);
        Span<Vector2> tips = stackalloc Vector2[3];
        Span<int> visibleAxes = stackalloc int[3];
        var visible = 0;
        for (var axis = 0; axis < 3; axis++)
        {
            var direction = axis switch
            {
                0 => Vector3.UnitX,
                1 => Vector3.UnitY,
                _ => Vector3.UnitZ,
            };

            // As for the corner axes: the axis on the camera's right and up, pixel rows growing downward, and an axis
            // pointing almost straight at the viewer left out.
            var tip = new Vector2(Vector3.Dot(direction, camera.Right), -Vector3.Dot(direction, camera.Up)) * length;
            if (!(tip.Length() < 1))
            {
                tips[visible] = origin + tip;
                visibleAxes[visible++] = axis;
            }
        }

        Span<Vector2> letters = stackalloc Vector2[3];
        AddAxisArrows(ref writer, origin, tips[..visible], visibleAxes[..visible], length, letters);
        AddText(ref writer, origin + OriginCorner(origin, letters[..visible], length), length, OriginLayer);
    }
}
