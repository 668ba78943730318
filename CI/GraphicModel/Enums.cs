namespace CI.GraphicModel
{
    /// <summary>What the left mouse button does in a viewport.</summary>
    public enum ViewActionMode
    {
        Pan,
        Rotate,
        RotateAndRender,
        Zoom,
        PickCenter,
    }

    /// <summary>A viewport's own state, stored and given back as set.</summary>
    public enum ViewportState
    {
    }

    /// <summary>Full-scene anti-aliasing samples; the value is the sample count.</summary>
    public enum AntialiasingSamplesNumberType
    {
        X2 = 2,
        X4 = 4,
        X8 = 8,
        X16 = 16,
    }

    /// <summary>The dash pattern of a curve.</summary>
    public enum LinePattern
    {
        Solid,
        Continuous,
        Dash,
        DashDot,
        DashDotDot,
        Center,
        Phantom,
        Thick,
    }

    /// <summary>
    /// Where a text's insertion point sits, in rows from the bottom up: bottom, baseline, middle, top,
    /// each left, centre, right.
    /// </summary>
    public enum TextAlignment
    {
        BottomLeft,
        BottomCenter,
        BottomRight,
        BaselineLeft,
        BaselineCenter,
        BaselineRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        TopLeft,
        TopCenter,
        TopRight,
    }

    /// <summary>The layer an entity is drawn on.</summary>
    public enum LayerType
    {
        Default,
        BeamlLcs,
    }

    /// <summary>How an entity regenerates its drawn geometry.</summary>
    public enum RegenType
    {
    }

    /// <summary>How a mesh draws its edges.</summary>
    public enum MeshEdgeType
    {
        None,
    }

    /// <summary>The drawing unit of an imported DWG/DXF file.</summary>
    public enum DwgUnit
    {
    }

}
