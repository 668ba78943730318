/*
 * Serialized form of a post-installed reinforcement anchor: the shared bolt dimensions and grade
 * reference, a bond strength, a cut-threads flag and the two depths.
 */
namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;

/// <summary>
/// Stored record of a post-installed reinforcement anchor. BoltGrade is the Guid of the grade, or null.
/// </summary>
internal sealed class ReinforcementPostInstalledDto_v1 : EntityDto
{
    /// <summary>
    /// Like the cast-in-place tag, this one has no source- prefix and is stored exactly as written.
    /// </summary>
    public override string TypeId => "reinforcement-post-installed";
    public override int Version => 1;

    /// <summary>
    /// Stored as a plain double, with no unit carried alongside it.
    /// </summary>
    public double BondStrength { get; set; }

    public bool CutThreads { get; set; }

    public double ProjectedDepth { get; set; }

    public double EmbedmentDepth { get; set; }

    public string SourceIdToken { get; set; }

    public string Name { get; set; }

    public Guid? BoltGrade { get; set; }

    public double Diameter { get; set; }

    public double Borehole { get; set; }

    public double HeadDiameter { get; set; }

    public double DiagonalHeadDiameter { get; set; }

    public double HeadHeight { get; set; }

    public double GrossArea { get; set; }

    public double TensileStressArea { get; set; }

    public double NutThickness { get; set; }

    public double WasherThickness { get; set; }

    public bool WasherAtHead { get; set; }

    public bool WasherAtNut { get; set; }
}
