namespace PrideZa.Common.Renderer.D3D11;

/// <summary>The passes a view's draw list is drawn in, in the order D3D11Engine draws them.</summary>
internal enum DrawPass
{
    /// <summary>Opaque triangle meshes, writing depth.</summary>
    Solids,

    /// <summary>Opaque line meshes over the solids.</summary>
    Lines,

    /// <summary>The soft edges of the same lines, blended without writing depth.</summary>
    LineFringes,

    /// <summary>Transparent and fading meshes, into the weighted blended transparency targets.</summary>
    Transparent,

    /// <summary>Every mesh, writing slot ids and depth into the pick target.</summary>
    Pick,
}
