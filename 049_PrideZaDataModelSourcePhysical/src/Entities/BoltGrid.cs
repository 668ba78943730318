using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// The BoltGrid.
/// </summary>
[GeneratedCode("DataModelRecordGenerator", "3.2.2.1058")]
public record BoltGrid : FastenerGrid
{
    /// <summary>
    /// Gets or inits the ShearInThread
    /// </summary>
    public bool ShearInThread { get; init; }

    /// <summary>
    /// Gets or inits the BoltInteraction
    /// </summary>
    public BoltShearType BoltInteraction { get; init; }

    /// <summary>
    /// Gets or inits the BoltAssembly
    /// </summary>
    [Reference]
    public Entity BoltAssembly
    {
        get => this.GetRef<Entity>();
        init => this.SetRef(value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BoltGrid"/> class from an existing record instance.
    /// </summary>
    /// <param name="original"> The existing instance being copied.</param>
    [SetsRequiredMembers]
    protected BoltGrid(BoltGrid original) : base(original)
    {
        this.ShearInThread = original.ShearInThread;
        this.BoltInteraction = original.BoltInteraction;
    }
}
