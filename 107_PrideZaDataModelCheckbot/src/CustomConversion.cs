using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The operator's conversion of a source item, named by its type and name, to a chosen library item.
/// </summary>
public record CustomConversion : Entity
{
    /// <summary>
    /// The kind of source item the conversion applies to.
    /// </summary>
    public string SourceTypeDiscriminator { get; init; } = string.Empty;

    /// <summary>
    /// The name of the source item the conversion applies to.
    /// </summary>
    public string SourceName { get; init; } = string.Empty;

    [Loose]
    public MaterialBase? MaterialTarget
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }

    [Loose]
    public CrossSection? CrossSectionTarget
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    [Loose]
    public MaterialBase? CrossSectionMaterial
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }

    [Loose]
    public MaterialBase? CrossSectionMaterialLibraryEntry
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }

    [Loose]
    public EntityList<MaterialWelding> CrossSectionWeldMaterials
    {
        get => GetRefList<MaterialWelding>();
        init => SetRefList(value);
    }

    [Loose]
    public BoltAssembly? BoltAssemblyTarget
    {
        get => GetRefNullable<BoltAssembly>();
        init => SetRef(value);
    }
}

/// <summary>
/// One use of a custom conversion in a check model: the source item it was applied to and the geometric item it
/// produced.
/// </summary>
public record CustomConversionApplication : Entity
{
    [Loose]
    public Entity? Source
    {
        get => GetRefNullable<Entity>();
        init => SetRef(value);
    }

    [Loose]
    public Entity? GeometricInstance
    {
        get => GetRefNullable<Entity>();
        init => SetRef(value);
    }
}
