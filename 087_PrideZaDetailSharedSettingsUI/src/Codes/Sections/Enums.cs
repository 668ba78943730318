namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// How the mesh size is given: one size for the whole model, or a size of each surface.
    /// </summary>
    public enum MeshSizeMethodOption
    {
        Global,
        BySurfaces,
    }

    /// <summary>
    /// The European standards an anchor check can follow.
    /// </summary>
    public enum AnchorCheckCode
    {
        EN_1992_4,
        EN_1993_1_8,
        EN_1994_1_1,
        EN_1992_1_1,
        EN_1993_1_1,
    }

    /// <summary>
    /// The Australian clauses the tensile resistance of anchors with a gap can follow.
    /// </summary>
    public enum AnchorCheckCodeAUS
    {
        AS_4100_9_2_2_2,
        AS_5216_6_2_2,
    }
}
