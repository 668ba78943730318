// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Loading;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Loading;

internal sealed class AnalysisLoadEffectsDto_v1 : EntityDto
{
    public override string TypeId => "connection-analysis-load-effects";

    public override int Version => 1;

    public AnalysisType AnalysisType { get; set; }
    public List<Guid> Effects { get; set; }
}

internal sealed class ContinuousMemberLoadDto_v1 : EntityDto
{
    public override string TypeId => "connection-continuous-member-load";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>BeginLoad</c> reference.</summary>
    public Guid? BeginLoad { get; set; }
    /// <summary>Recorded <c>EndLoad</c> reference.</summary>
    public Guid? EndLoad { get; set; }
}

internal sealed class EndedMemberLoadDto_v1 : EntityDto
{
    public override string TypeId => "connection-ended-member-load";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>Load</c> reference.</summary>
    public Guid? Load { get; set; }
}

internal sealed class LoadDto_v1 : EntityDto
{
    public override string TypeId => "connection-load";

    public override int Version => 1;

    public double Nx { get; set; }
    public double Vy { get; set; }
    public double Vz { get; set; }
    public double Mx { get; set; }
    public double My { get; set; }
    public double Mz { get; set; }
}

internal sealed class LoadEffectDto_v1 : EntityDto
{
    public override string TypeId => "connection-load-effect";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    public string Description { get; set; }
    public List<Guid> Members { get; set; }
}
