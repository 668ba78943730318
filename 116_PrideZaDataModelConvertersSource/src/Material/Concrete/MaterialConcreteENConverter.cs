/*
 * Converts Eurocode concrete sources (MatConcreteEc2) into a ConcreteENMaterialByName reference or
 * a full MaterialConcreteEN. Unlike the other concrete converters, it uses three injected helpers
 * to map the source's aggregate type, cement class and diagram type into the target's values. The
 * strengths, strain limits and remaining properties are copied one to one. The helpers and the
 * logger are set once in the constructor and are only read during conversion.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Concrete;
using System.Runtime.InteropServices;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

[Guid("D4C663A8-F8FD-4C3C-9F36-D97D6580D5FE")]
public sealed class MaterialConcreteENConverter : ModelItemConverter<MatConcreteEc2, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    /// <summary>
    /// Maps the source cement class into CementClass and is used only on the parametric path.
    /// </summary>
    private CementClassConverter _cementClassConverter;

    private AggregateTypeConverter _aggregateTypeConverter;

    /// <summary>
    /// Maps the source DiagramType; together with the other two helpers, this is the only place
    /// where a value is translated rather than copied.
    /// </summary>
    private ConcreteDiagramTypeConverter _diagramTypeConverter;
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialConcreteENConverter(CementClassConverter cementClassConverter, AggregateTypeConverter aggregateTypeConverter, ConcreteDiagramTypeConverter diagramTypeConverter, PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _cementClassConverter = cementClassConverter;
        _aggregateTypeConverter = aggregateTypeConverter;
        _diagramTypeConverter = diagramTypeConverter;
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null item or any type other than MatConcreteEc2 raises ArgumentNullException named
        // source.
        MatConcreteEc2 matConcreteEc = obj as MatConcreteEc2 ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(matConcreteEc.Id);
        // The library path never calls the three helpers, so only Name and OriginalId reach the
        // result.
        if (matConcreteEc.LoadFromLibrary)
        {
            ConcreteENMaterialByName concreteENMaterialByName = new ConcreteENMaterialByName
            {
                Name = matConcreteEc.Name,
                OriginalId = matConcreteEc.Id,
            };
            _logger.MaterialSucceeded(concreteENMaterialByName.Id);
            return concreteENMaterialByName;
        }
        MaterialConcreteEN materialConcreteEN = new MaterialConcreteEN
        {
            OriginalId = matConcreteEc.Id,
            Name = matConcreteEc.Name,
            E = matConcreteEc.E,
            Poisson = matConcreteEc.Poisson,
            UnitMass = matConcreteEc.UnitMass,
            SpecificHeatCapacity = matConcreteEc.SpecificHeat,
            ThermalExpansion = matConcreteEc.ThermalExpansion,
            ThermalConductivity = matConcreteEc.ThermalConductivity,
            IsDefaultMaterial = matConcreteEc.IsDefaultMaterial,
            // NFactor and the CalculateDependentValues flag are copied as given, and nothing here
            // derives Fcm, Fctm or the strains from Fck, whatever the flag says.
            NFactor = matConcreteEc.NFactor,
            CalculateDependentValues = matConcreteEc.CalculateDependentValues,
            // The strain values Epsc1 to Epsc3 and Epscu1 to Epscu3 map to target fields with the same
            // numbers.
            Epsc1 = matConcreteEc.Epsc1,
            Epsc2 = matConcreteEc.Epsc2,
            Epsc3 = matConcreteEc.Epsc3,
            Epscu1 = matConcreteEc.Epscu1,
            Epscu2 = matConcreteEc.Epscu2,
            Epscu3 = matConcreteEc.Epscu3,
            Fck = matConcreteEc.Fck,
            Fcm = matConcreteEc.Fcm,
            Fctm = matConcreteEc.Fctm,
            Fctk_0_05 = matConcreteEc.Fctk_0_05,
            Fctk_0_95 = matConcreteEc.Fctk_0_95,
            StoneDiameter = matConcreteEc.StoneDiameter,
            // Each helper is called once per material, only after all the numeric fields above are
            // set, and its result is stored exactly as returned.
            AggregateType = _aggregateTypeConverter.Convert(matConcreteEc.AggregateType),
            CementClass = _cementClassConverter.Convert(matConcreteEc.CementClass),
            SilicaFume = matConcreteEc.SilicaFume,
            // PlainConcreteDiagram is copied directly, while DiagramType, the next value, goes through
            // the helper.
            PlainConcreteDiagram = matConcreteEc.PlainConcreteDiagram,
            DiagramType = _diagramTypeConverter.Convert(matConcreteEc.DiagramType),
        };
        // Fck fills both strength slots in the log, and Fcm and Fctm are not logged.
        _logger.Properties(materialConcreteEN.Name, materialConcreteEN.Fck, materialConcreteEN.Fck);
        _logger.MaterialSucceeded(materialConcreteEN.Id);
        return materialConcreteEN;
    }
}
