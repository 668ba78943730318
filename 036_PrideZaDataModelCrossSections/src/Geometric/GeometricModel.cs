/*
 * Gathers a whole geometric model: members made of segments, connections of those members, groups
 * of connections, and library lists of cross-sections, materials, bolt and anchor assemblies,
 * headed stud grades and pins. Each list is marked Aggregate and stored through the base Entity's
 * list storage. Segments, connected members and groups point into these lists through Reference
 * properties. Operations tied to no connection sit in UnassignedOperations, wrapped in the same
 * record that a ConnectionDesign uses for its operations.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Geometric;

/// <summary>
/// The geometric model of a checked structure: its members, the connections found on them and the library items they use.
/// </summary>
public record GeometricModel : Entity
{
    /// <summary>
    /// ConnectedMember.Member refers to entries of this kind through a Reference property.
    /// </summary>
    [Aggregate]
    public EntityList<Entities.Member> Members
    {
        get => GetRefList<Entities.Member>();
        init => SetRefList(value);
    }

    /// <summary>
    /// ConnectionGroup.MasterConnection and ChildConnections refer to connections of this kind
    /// rather than owning them.
    /// </summary>
    [Aggregate]
    public EntityList<Entities.Connection> Connections
    {
        get => GetRefList<Entities.Connection>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<ConnectionGroup> ConnectionGroups
    {
        get => GetRefList<ConnectionGroup>();
        init => SetRefList(value);
    }

    /// <summary>
    /// MemberSegment.BeginCss and EndCss are Reference properties to cross-sections of this kind.
    /// </summary>
    [Aggregate]
    public EntityList<CrossSection> CrossSections
    {
        get => GetRefList<CrossSection>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialSteel> SteelMaterials
    {
        get => GetRefList<MaterialSteel>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialConcrete> ConcreteMaterials
    {
        get => GetRefList<MaterialConcrete>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialReinforcement> ReinforcementMaterials
    {
        get => GetRefList<MaterialReinforcement>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialWelding> WeldingMaterials
    {
        get => GetRefList<MaterialWelding>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialBoltGrade> BoltGrades
    {
        get => GetRefList<MaterialBoltGrade>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<BoltAssembly> BoltAssemblies
    {
        get => GetRefList<BoltAssembly>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<AnchorAssembly> AnchorAssemblies
    {
        get => GetRefList<AnchorAssembly>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<MaterialHeadedStudGrade> HeadedStudGrades
    {
        get => GetRefList<MaterialHeadedStudGrade>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<Pin> Pins
    {
        get => GetRefList<Pin>();
        init => SetRefList(value);
    }

    /// <summary>
    /// Operations that belong to no connection, each wrapped with its provenance.
    /// </summary>
    [Aggregate]
    public EntityList<ConnectionDesignOperation> UnassignedOperations
    {
        // Each ConnectionDesignOperation keeps its source id, user-edit and user-added flags,
        // baseline signature and generated flag, just as operations inside a ConnectionDesign do.
        get => GetRefList<ConnectionDesignOperation>();
        init => SetRefList(value);
    }
}
