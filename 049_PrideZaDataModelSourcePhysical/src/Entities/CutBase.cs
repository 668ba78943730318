using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Abstract base type for cuts produced by one cutting object. Concrete implementations include
/// <see cref="CutByMember"/>,
/// <see cref="CutByPlate"/> and
/// <see cref="CutByWorkPlane"/>.
/// </summary>
/// <param name="Name">Informative source-model name of the cut.</param>
/// <param name="ModifiedObject">Target entity modified by the cut.</param>
/// <param name="Direction">Cut orientation.</param>
/// <param name="Offset">Cut offset parameter.</param>
/// <param name="ExtendBeforeCut">Whether target extension before the cut is requested.</param>
[GeneratedCode("DataModelRecordGenerator", "3.2.2.1058")]
public abstract record CutBase : SourceComponent
{
    /// <summary>
    /// Gets or inits the Name
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    /// Gets or inits the ModifiedObject
    /// </summary>
    [Reference]
    public Entity? ModifiedObject
    {
        get => this.GetRefNullable<Entity>();
        init => this.SetRef(value);
    }

    /// <summary>
    /// Gets or inits the Direction
    /// </summary>
    public CutOrientation Direction { get; init; }

    /// <summary>
    /// Gets or inits the Offset
    /// </summary>
    public double Offset { get; init; }

    /// <summary>
    /// Gets or inits the ExtendBeforeCut
    /// </summary>
    public bool ExtendBeforeCut { get; init; }
    
    /// <summary>
    /// Gets the cutting object represented by the provided cut.
    /// </summary>
    public static Entity CuttingObjectOf(CutBase cut)
    {
        ArgumentNullException.ThrowIfNull(cut);

        return cut switch
        {
            CutByMember m => m.CuttingObject,
            CutByPlate p => p.CuttingObject,
            CutByWorkPlane w => w.CuttingObject,
            _ => null
        };
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CutBase"/> class from an existing record instance.
    /// </summary>
    /// <param name="original">Existing instance being copied.</param>
    [SetsRequiredMembers]
    protected CutBase(CutBase original) : base(original)
    {
        Name = original.Name;
        Direction = original.Direction;
        Offset = original.Offset;
        ExtendBeforeCut = original.ExtendBeforeCut;
    }
}
