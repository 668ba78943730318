namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;

/// <summary>
/// The loggers of the structural-model-to-physical converters in one object. The provider factory
/// also casts it to the member, cross-section and material loggers, which it does not include.
/// </summary>
public interface IPhysicalConvertersLoggers :
    IPhysicalModelConverterLogger,
    ISmMemberSegmentConverterLogger
{
}
