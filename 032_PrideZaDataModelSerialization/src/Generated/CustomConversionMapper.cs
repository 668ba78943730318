using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class CustomConversionMapper : IEntityDtoMapper<CustomConversion, CustomConversionDto_v1>
{
    public string TypeId => "custom-conversion";
    public int Version => 1;
    public Type DomainType => typeof(CustomConversion);
    public Type DtoType => typeof(CustomConversionDto_v1);

    public CustomConversionDto_v1 ToDto(CustomConversion source, IDtoCaptureContext context)
    {
        // Every optional target is stored as a nullable id, so an unset target round-trips as
        // null; the weld materials become their ids in list order.
        return new CustomConversionDto_v1
        {
            Id = source.Id,
            SourceTypeDiscriminator = source.SourceTypeDiscriminator,
            SourceName = source.SourceName,
            MaterialTarget = source.MaterialTarget?.Id,
            CrossSectionTarget = source.CrossSectionTarget?.Id,
            CrossSectionMaterial = source.CrossSectionMaterial?.Id,
            CrossSectionMaterialLibraryEntry = source.CrossSectionMaterialLibraryEntry?.Id,
            CrossSectionWeldMaterials = source.CrossSectionWeldMaterials.Select(e => e.Id).ToList(),
            BoltAssemblyTarget = source.BoltAssemblyTarget?.Id,
        };
    }

    public CustomConversion ToDomain(CustomConversionDto_v1 source, IDtoRestoreContext context)
    {
        // Weld materials are restored here as typed id references, while the single targets wait
        // for WireReferences.
        var list = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Materials.Welding.MaterialWelding>.Empty;
        // A null id list gives an empty weld material list.
        if (source.CrossSectionWeldMaterials is not null)
        {
            foreach (var id in source.CrossSectionWeldMaterials)
            {
                list = list.AddReference(id, typeof(PrideZa.DataModel.Materials.Welding.MaterialWelding));
            }
        }

        return new CustomConversion
        {
            Id = source.Id,
            SourceTypeDiscriminator = source.SourceTypeDiscriminator ?? string.Empty,
            SourceName = source.SourceName ?? string.Empty,
            CrossSectionWeldMaterials = list,
        };
    }

    /// <summary>
    /// Each target is set only when its id was saved. MaterialTarget, CrossSectionMaterial and
    /// CrossSectionMaterialLibraryEntry all resolve as MaterialBase, CrossSectionTarget resolves as
    /// CrossSection, and BoltAssemblyTarget resolves as BoltAssembly.
    /// </summary>
    public void WireReferences(CustomConversion entity, CustomConversionDto_v1 source)
    {
        if (source.MaterialTarget.HasValue)
        {
            // The string names the property to set, so it has to keep matching the
            // CustomConversion property name if that property is renamed.
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "MaterialTarget", source.MaterialTarget.Value, typeof(PrideZa.DataModel.Materials.MaterialBase));
        }
        if (source.CrossSectionTarget.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "CrossSectionTarget", source.CrossSectionTarget.Value, typeof(PrideZa.DataModel.CrossSections.CrossSection));
        }
        if (source.CrossSectionMaterial.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "CrossSectionMaterial", source.CrossSectionMaterial.Value, typeof(PrideZa.DataModel.Materials.MaterialBase));
        }
        if (source.CrossSectionMaterialLibraryEntry.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "CrossSectionMaterialLibraryEntry", source.CrossSectionMaterialLibraryEntry.Value, typeof(PrideZa.DataModel.Materials.MaterialBase));
        }
        if (source.BoltAssemblyTarget.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "BoltAssemblyTarget", source.BoltAssemblyTarget.Value, typeof(PrideZa.DataModel.Connection.Fasteners.BoltAssembly));
        }
    }
}
