// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Loading;

namespace PrideZa.DataModel.Serialization.Dto.Connection;

internal sealed class ConnectionDto_v1 : EntityDto
{
    public override string TypeId => "connection-connection";

    public override int Version => 1;

    public string Name { get; set; }
    public string Description { get; set; }
    public List<Guid> Members { get; set; }
    public List<Guid> Operations { get; set; }
    public List<Guid> LoadEffects { get; set; }
    public AnalysisType AnalysisType { get; set; }
    public DesignCode DesignCode { get; set; }
}

internal sealed class ProjectDto_v1 : EntityDto
{
    public override string TypeId => "connection-project";

    public override int Version => 1;

    public string Name { get; set; }
    public List<Guid> Connections { get; set; }
}
