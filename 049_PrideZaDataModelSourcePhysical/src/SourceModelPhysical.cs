using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using System.CodeDom.Compiler;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Source.Physical;

/// <summary>
/// Represents a physical model as received from the source application (e.g., a Revit add-in or Tekla Structures add-in).
/// Unlike <see cref="PrideZa.DataModel.Model">Model</see>, a source model must be converted to a Model before it can be validated or analyzed.
/// </summary>
/// <param name="SourceApp">The identifier of the source application that produced the model (e.g. "TeklaStructures" or "RevitSteel").</param>
/// <param name="SourceProjectId">The project ID in the source application. It is the path to a Tekla or Revit model file.</param>
/// <param name="NextSourceId">The next identifier that can be assigned to a source entity without risk of overwriting an existing entity.</param>
/// <param name="IsDerivedFromAnalytical">True if <c>AnalyticalModelConnections</c> were used to build the physical model.</param>
[GeneratedCode("DataModelRecordGenerator", "3.2.2.1058")]
public record SourceModelPhysical : Entity
{
    /// <summary>
    /// Gets or inits the SourceApp
    /// </summary>
    public string SourceApp { get; init; }

    /// <summary>
    /// Gets or inits the SourceProjectId
    /// </summary>
    public string SourceProjectId { get; init; }

    /// <summary>
    /// Gets or inits the NextSourceId
    /// </summary>
    public int NextSourceId { get; init; }

    /// <summary>
    /// Gets or inits the IsDerivedFromAnalytical
    /// </summary>
    public bool IsDerivedFromAnalytical { get; init; }

    /// <summary>
    /// Gets or inits the model’s Members
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, Member> Members
    {
        get => this.GetRefDictionary<int, Member>();
        init => this.SetRefDictionary<int, Member>(value);
    }

    /// <summary>
    /// Gets or inits the model’s ManufacturingComponents
    /// </summary>
    [Aggregate]
    public EntityDictionary<Guid, Entity> ManufacturingComponents
    {
        get => this.GetRefDictionary<Guid, Entity>();
        init => this.SetRefDictionary<Guid, Entity>(value);
    }

    /// <summary>
    /// Gets or inits the model’s CrossSections
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, CrossSection> CrossSections
    {
        get => this.GetRefDictionary<int, CrossSection>();
        init => this.SetRefDictionary<int, CrossSection>(value);
    }

    /// <summary>
    /// Gets or inits the model’s SteelMaterials
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> SteelMaterials
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s ConcreteMaterials
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> ConcreteMaterials
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s ReinforcementMaterials
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> ReinforcementMaterials
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s WeldingMaterials
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> WeldingMaterials
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s BoltGrades
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> BoltGrades
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s BoltAssemblies
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, BoltAssemblyBase> BoltAssemblies
    {
        get => this.GetRefDictionary<int, BoltAssemblyBase>();
        init => this.SetRefDictionary<int, BoltAssemblyBase>(value);
    }

    /// <summary>
    /// Gets or inits the model’s HeadedStudGrades
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> HeadedStudGrades
    {
        get => this.GetRefDictionary<int, MaterialBase>();
        init => this.SetRefDictionary<int, MaterialBase>(value);
    }
    
    /// <summary>
    /// Gets or inits the model’s Pins
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, PinBase> Pins
    {
        get => this.GetRefDictionary<int, PinBase>();
        init => this.SetRefDictionary<int, PinBase>(value);
    }
    
    /// <summary>
    /// Gets or inits the model’s ConnectionPoints
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, SourceConnectionPoint> ConnectionPoints
    {
        get => this.GetRefDictionary<int, SourceConnectionPoint>();
        init => this.SetRefDictionary<int, SourceConnectionPoint>(value);
    }
}
