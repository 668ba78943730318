using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A grid of anchors.
/// </summary>
[GeneratedCode("DataModelRecordGenerator", "3.2.2.1058")]
public record AnchorGrid : FastenerGrid
{
    /// <summary>
    /// Gets or inits the ShearInThread
    /// </summary>
    public bool ShearInThread { get; init; }

    /// <summary>
    /// Gets or inits the SolidBlock
    /// </summary>
    [Aggregate]
    public SolidBlock? SolidBlock
    {
        get => this.GetRefNullable<SolidBlock>();
        init => this.SetRef(value);
    }

    /// <summary>
    /// Gets or inits the AnchoringLength
    /// </summary>
    public double AnchoringLength { get; init; }

    /// <summary>
    /// Gets or inits the AnchorAssembly
    /// </summary>
    [Aggregate]
    public BoltAssemblyBase? AnchorAssembly
    {
        get => this.GetRefNullable<BoltAssemblyBase>();
        init => this.SetRef(value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AnchorGrid"/> class from an existing record instance.
    /// </summary>
    /// <param name="original"> The existing instance being copied.</param>
    [SetsRequiredMembers]
    protected AnchorGrid(AnchorGrid original) : base(original)
    {
        this.ShearInThread = original.ShearInThread;
        this.AnchoringLength = original.AnchoringLength;
    }
}
