/*
 * Builds the converter sets that turn physical model entities into geometric entities.
 * BuildConvProviderSmToGeometric creates the element, section, shape, operation, fastener and
 * material converters, hands shared helper converters to the ones that need them, and registers
 * the list with a new ConverterProvider. BuildConvProviderForMaterials registers only the material
 * set, which comes from the same MaterialConverters helper as in the full provider.
 * BuildConnectionConverter repeats the connection wiring used inside the full provider. Every
 * converter constructed here is new on each call; only the loggers and library manager passed in
 * are shared.
 */
using SyneLin.MPRL;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Geometric.CrossSection;
using PrideZa.DataModel.Converters.Geometric.CrossSection.Shape;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Fastener;
using PrideZa.DataModel.Converters.Geometric.Material;
using PrideZa.DataModel.Converters.Geometric.Material.Common;
using PrideZa.DataModel.Converters.Geometric.Material.Welding;
using PrideZa.DataModel.Converters.Geometric.Operations;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Converters.Geometric.Position;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.Geometric
{
  public class PhysToGeomConvProviderFactory
  {
    /// <summary>
    /// Create a Converter for conversion between Physical and Geometric types
    /// </summary>
    /// <param name="positions">Positions attached to physical model members</param>
    public static ConnectionConverter BuildConnectionConverter(
      IGeomModelConvertersLoggers geometricConverterLoggers,
      SegmentPositionSource positions = null)
    {
      // positions is passed through as given and may stay null here.
      var connectedMemberConverter = new ConnectedMemberConverter(geometricConverterLoggers, positions);
      return new ConnectionConverter(geometricConverterLoggers, connectedMemberConverter);
    }

    /// <summary>
    /// Create a ConversionProvider for conversion between Physical and Geometric types
    /// </summary>
    /// <param name="mprlManager">Manager of Material library</param>
    /// <param name="endNormalization">End normalization by fabrication type.</param>
    /// <param name="positions">Positions attached to physical model members</param>
    public static ConverterProvider<Entity, Entity> BuildConvProviderSmToGeometric(
      IGeomModelConvertersLoggers geometricConverterLoggers,
      IMprlManager mprlManager,
      MemberEndNormalizationSource endNormalization = null,
      SegmentPositionSource positions = null)
    {
      // These helpers are created once and handed to several operation converters below, so
      // CutByPlateConverter and CutByMemberConverter share the same cutMethodConverter, and those
      // two plus CutByWorkPlaneConverter share one cutOrientationConverter.
      var cutMethodConverter = new CutMethodConverter();
      var cutOrientationConverter = new CutOrientationConverter();
      var distanceComparisonConverter = new DistanceComparisonConverter();
      var connectedElementRoleConverter = new ConnectedElementRoleConverter();
      var boltShearTypeConverter = new BoltShearTypeConverter();

      // This is the same wiring as BuildConnectionConverter. ConnectionConverter is not added to
      // the list itself; it is reachable only through GeometricModelConverter.
      var connectedMemberConverter = new ConnectedMemberConverter(geometricConverterLoggers, positions);
      var connectionConverter = new ConnectionConverter(geometricConverterLoggers, connectedMemberConverter);

      var converters = new List<IAbstractConverter<Entity, Entity>>()
            {
                new GeometricModelConverter(geometricConverterLoggers, connectionConverter),
                new MemberConverter(geometricConverterLoggers, endNormalization ?? new MemberEndNormalizationSource(), positions ?? new SegmentPositionSource()),
                new MemberSegmentConverter(geometricConverterLoggers),
                new WeldDataConverter(),

                //sections
                new CrossSectionConverter(geometricConverterLoggers),

                //cross-section component
                new CrossSectionComponentConverter(geometricConverterLoggers),
                new CustomTargetWeldMaterialConverter(),

                //cross-section parts
                new SteelWeldedIConverter(),
                new SteelWeldedTConverter(),
                new SteelWeldedAsymIConverter(),
                new SteelWeldedBoxFlangeConverter(),
                new SteelWeldedBoxWebConverter(),
                new SteelWeldedBoxDeltaConverter(),
                new SteelWeldedBoxTriangleConverter(),
                new UniqueNameShapeConverter(mprlManager),
                new PreferredByNameShapeConverter(mprlManager),
                new ShapeConverter(geometricConverterLoggers),

                //operations
                new BoltAssemblyConverter(),
                new AnchorAssemblyConverter(),
                new ThreadedRodConverter(),
                new HeadedStudConverter(),
                new PinConverter(),
                new PlateConverter(geometricConverterLoggers, connectedElementRoleConverter),
                new WorkPlaneConverter(geometricConverterLoggers),
                new CutByWorkPlaneConverter(geometricConverterLoggers, cutOrientationConverter),
                new CutByPlateConverter(geometricConverterLoggers, cutMethodConverter, cutOrientationConverter),
                new CutByMemberConverter(geometricConverterLoggers, cutMethodConverter, cutOrientationConverter, distanceComparisonConverter),
                new WeldConverter(geometricConverterLoggers),
                new AnchorGridConverter(geometricConverterLoggers),
                new BoltGridConverter(geometricConverterLoggers, boltShearTypeConverter),
                new PinGridConverter(geometricConverterLoggers),
                new FoundationBlockConverter(geometricConverterLoggers),
            };

      // Fastener converters by name and the material converters are appended after the inline
      // list, and they use the same mprlManager as the shape converters by name.
      converters.AddRange(FastenerByNameConverters.Create(mprlManager));
      // geometricConverterLoggers is passed where an IMaterialConverterLogger is expected, so
      // material converters log through the same object as the other converters.
      converters.AddRange(MaterialConverters(geometricConverterLoggers, mprlManager));

      // The whole list, including converters created by the factory sets, is registered with a
      // fresh provider in one call.
      var converterProvider = new ConverterProvider<Entity, Entity>();
      converterProvider.RegisterConverters(converters);
      return converterProvider;
    }

    /// <summary>
    /// Registers only the material converters, for callers that need material conversion without
    /// the geometric model converters, and takes the narrower material logger.
    /// </summary>
    public static ConverterProvider<Entity, Entity> BuildConvProviderForMaterials(
      IMaterialConverterLogger logger,
      IMprlManager mprlManager)
    {
      var converterProvider = new ConverterProvider<Entity, Entity>();
      converterProvider.RegisterConverters(MaterialConverters(logger, mprlManager));
      return converterProvider;
    }

    /// <summary>
    /// Returns MaterialStrengthOnThicknessConverter first, followed by the converters from eight
    /// factory sets, all created with the same logger and library manager. Both provider builders
    /// use it.
    /// </summary>
    private static IAbstractConverter<Entity, Entity>[] MaterialConverters(IMaterialConverterLogger logger, IMprlManager mprlManager)
    {
      var converters = new List<IAbstractConverter<Entity, Entity>>()
            {
                new MaterialStrengthOnThicknessConverter()
            };
      converters.AddRange(ENMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(USAMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(AUSMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(CANMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(HKGMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(INDMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(CHNMaterialConverters.Create(logger, mprlManager));
      converters.AddRange(RUSMaterialConverters.Create(logger, mprlManager));

      return converters.ToArray();
    }
  }
}
