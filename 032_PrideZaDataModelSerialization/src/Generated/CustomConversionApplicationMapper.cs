using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class CustomConversionApplicationMapper : IEntityDtoMapper<CustomConversionApplication, CustomConversionApplicationDto_v1>
{
    public string TypeId => "custom-conversion-application";
    public int Version => 1;
    public Type DomainType => typeof(CustomConversionApplication);
    public Type DtoType => typeof(CustomConversionApplicationDto_v1);

    public CustomConversionApplicationDto_v1 ToDto(CustomConversionApplication source, IDtoCaptureContext context)
    {
        // A missing Source or GeometricInstance is saved as a null id.
        return new CustomConversionApplicationDto_v1
        {
            Id = source.Id,
            Source = source.Source?.Id,
            GeometricInstance = source.GeometricInstance?.Id,
        };
    }

    public CustomConversionApplication ToDomain(CustomConversionApplicationDto_v1 source, IDtoRestoreContext context)
    {
        return new CustomConversionApplication
        {
            Id = source.Id,
        };
    }

    public void WireReferences(CustomConversionApplication entity, CustomConversionApplicationDto_v1 source)
    {
        // Both references are resolved as the general Entity type, so the saved id is not tied to
        // a narrower type here, and an absent id leaves its property unset.
        if (source.Source.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "Source", source.Source.Value, typeof(PrideZa.DataModel.Entity));
        }
        if (source.GeometricInstance.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "GeometricInstance", source.GeometricInstance.Value, typeof(PrideZa.DataModel.Entity));
        }
    }
}
