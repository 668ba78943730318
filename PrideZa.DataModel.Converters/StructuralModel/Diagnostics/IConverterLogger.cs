using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics;

/// <summary>
/// Every converter logger of a project conversion in one object, from the structural model through
/// the source models to the geometric model, so one logger serves each converter and provider
/// factory of the chain.
/// </summary>
public interface IConverterLogger :
    IIdeaExporterLogger,
    IIdeaProjConverterLogger,
    IGeomModelConvertersLoggers,
    ISourceModelConversionValidatorLogger,
    IAnalyticalConvertersLoggers,
    IPhysicalConvertersLoggers,
    ISmMemberConverterLogger
{
}
