namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;

/// <summary>
/// Stored record of a bolt assembly given by its dimensions. BoltGrade is the Guid of the grade, or null.
/// </summary>
internal sealed class BoltAssemblyDto_v1 : EntityDto
{
    public override string TypeId => "source-bolt-assembly";
    public override int Version => 1;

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
