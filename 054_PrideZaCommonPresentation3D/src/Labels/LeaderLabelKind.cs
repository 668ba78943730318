namespace PrideZa.Common.Presentation3D.Labels
{
    /// <summary>
    /// Marker type for misc 3D labels; lets the owner pick a kind-specific
    /// template/renderer.
    /// </summary>
    public enum LeaderLabelKind
    {
        /// <summary>Generic label with just a text block.</summary>
        Plain = 0,

        /// <summary>Weld label with stacked-line / stem-line descriptions and a weld symbol.</summary>
        Weld = 1,
    }

    /// <summary>
    /// Symbolic label drawn at the entity end of a <see cref="LeaderLabelKind.Weld"/>
    /// leader.
    /// </summary>
    public enum WeldLeaderSymbol
    {
        /// <summary>Filled triangle (fillet weld).</summary>
        Fillet = 0,

        /// <summary>Two filled triangles back-to-back (double fillet weld).</summary>
        DoubleFillet,

        /// <summary>
        /// Filled wedge (bevel weld).
        /// </summary>
        Bevel,

        /// <summary>The same symbols under the names the Eyeshot leader layout (084) draws them by: a field weld
        /// as the two triangles, a site weld as the open wedge.</summary>
        Field = DoubleFillet,
        Site = Bevel,

        /// <summary>The names the connection's clipping-box labels (069) use: a double fillet, and the
        /// butt-weld family (PJP, CJP) as the wedge.</summary>
        Double = DoubleFillet,
        PJP = Bevel,
    }
}
