namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>Everything prepared once per member: the direct preparation and, when
/// mirroring applies and the joint is not achiral, its mirror's. Holds the member
/// itself so the mirror reflection can be derived on demand.</summary>
internal sealed record JointPrep(Features F, Prepared Direct, Prepared? Mirror)
{
    public static JointPrep Of(Features f, Config cfg)
    {
        var d = Preparation.Prepare(f, cfg);
        // An achiral joint's mirror equals itself up to rotation, so no mirror preparation is made
        // and Mirror stays null.
        Prepared? m = cfg.Mirror && !d.Achiral ? Preparation.Prepare(f.Mirror(), cfg, mirrored: true) : null;
        return new(f, d, m);
    }
}
