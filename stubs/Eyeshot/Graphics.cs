// Stand-in for devDept Eyeshot's graphics layer (devDept.Graphics): the render context an overlay draws with.
// It keeps the state it is given (shader, wire colour, line size) and records the line vertices handed to it;
// nothing reaches a screen.
using System.Drawing;
using devDept.Geometry;

namespace devDept.Graphics
{
    public enum shaderType
    {
        NoLights,
        FlatColor,
        Standard,
    }

    public class ShaderParams
    {
    }

    public class RenderContextBase
    {
        public shaderType CurrentShader { get; private set; } = shaderType.Standard;
        public Color CurrentWireColor { get; private set; } = Color.Black;
        public float CurrentLineSize { get; private set; } = 1;

        /// <summary>The vertex pairs of every line drawn on the fly since the context was made.</summary>
        public List<Point3D> DrawnLineVertices { get; } = new();

        public void SetShader(shaderType shader, ShaderParams shaderParams, bool force)
        {
            CurrentShader = shader;
        }

        /// <summary>Sets the line size and returns the one it replaces.</summary>
        public float SetLineSize(float size, bool force, bool useThickLines)
        {
            float previous = CurrentLineSize;
            CurrentLineSize = size;
            return previous;
        }

        public void SetColorWireframe(Color color, bool force)
        {
            CurrentWireColor = color;
        }

        public void DrawLinesOnTheFly(Point3D[] vertices)
        {
            if (vertices.Length % 2 != 0)
            {
                throw new ArgumentException("Lines need vertex pairs.", nameof(vertices));
            }

            DrawnLineVertices.AddRange(vertices);
        }
    }
}
