namespace PrideZa.DataModel.Serialization.Dto.Geometric;

/// <summary>
/// Each list holds the ids of the model's entities of that kind, in the model's order.
/// </summary>
internal sealed class GeometricModelDto_v1 : EntityDto
{
    public override string TypeId => "geometric-model";

    public override int Version => 1;

    public List<Guid>? Members { get; set; }
    public List<Guid>? Connections { get; set; }
    public List<Guid>? ConnectionGroups { get; set; }
    public List<Guid>? CrossSections { get; set; }
    public List<Guid>? SteelMaterials { get; set; }
    public List<Guid>? ConcreteMaterials { get; set; }
    public List<Guid>? ReinforcementMaterials { get; set; }
    public List<Guid>? WeldingMaterials { get; set; }
    public List<Guid>? BoltGrades { get; set; }
    public List<Guid>? BoltAssemblies { get; set; }
    public List<Guid>? AnchorAssemblies { get; set; }
    public List<Guid>? HeadedStudGrades { get; set; }
    public List<Guid>? Pins { get; set; }
    /// <summary>The ids of the connection design operation wrappers that belong to no connection.</summary>
    public List<Guid>? UnassignedOperations { get; set; }
}
