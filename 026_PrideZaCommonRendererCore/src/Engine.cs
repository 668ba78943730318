namespace PrideZa.Common.Renderer.Core;

using System;

/// <summary>The authority a renderer is held against: everything a frame needs comes back from one of these.</summary>
/// <remarks>
/// The engine's resources outlive any individual frame. What identifies a mesh to the engine is not an object handle but its content, a
/// <see cref="MeshKey"/>: two holders with the same key share one mesh.
/// </remarks>
public abstract class Engine {
    /// <summary>The mesh for <paramref name="key"/>, built with <paramref name="build"/> when the engine has none yet, taking a lease out on it.</summary>
    public abstract MeshLease GetOrCreateMesh(MeshKey key, Func<MeshData> build);

    /// <summary>Lays <paramref name="text"/> out in <paramref name="format"/>, which is all a later caller needs to know of it.</summary>
    public abstract ShapedText ShapeText(string text, TextFormat format);

    /// <summary>The glyphs <paramref name="text"/> at <paramref name="height" /> standing with <paramref name="anchor" /> on its origin is made of.</summary>
    public abstract MeshData BuildTextMesh(ShapedText text, float height, TextAnchor anchor);

    /// <summary>
    /// Protected, so an engine exists only as a derived type, which supplies the mesh, shaping and
    /// text-mesh members above.
    /// </summary>
    protected Engine() { }
}
