/*
 * Builds the converters for the physical model, from OpenModel elements to DataModel entities, and
 * returns them as a set. As in the analytical variant, small geometry, coordinate-system and
 * enum-like helpers are built first and injected into larger converters, and only the converters
 * in the list are registered on the provider. The weld and cut converters are built but left out
 * of that list; they are returned next to the provider so the caller can use them directly. One
 * ConnectedPartConverter is shared by the grid, weld and cut converters, and one
 * LocalCoordinateSystemConverter by the member-segment, plate, solid-block and grid converters.
 */
namespace PrideZa.DataModel.Converters.Source;

using System.Collections.Generic;
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.CrossSection;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry2D;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Materials;
using PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Factory class to create converter provider to convert OpenModel to DataModel.
/// It orchestrates the creation of multiple converters for different geometries and sizes.
/// </summary>
/// <returns>
/// A <see cref="ConverterProvider{IomId,ModelType}"/> of DataModel.
/// </returns>
public class IomToPhysicalConvProviderFactory
{
    /// <summary>
    /// Pairs the registered provider with the weld and cut converters, which are not registered on
    /// it and can only be reached through these properties.
    /// </summary>
    public record PhysicalConverterSet(
        ConverterProvider<OpenElementId, Entity> Provider,
        WeldConverter WeldConverter,
        CutConverter CutConverter);

    /// <summary>
    /// Creates and configures a converter provider that converts OpenModel to DataModel.
    /// </summary>
    /// <returns>A <see cref="ConverterProvider{IomId,ModelType}"/>> of Data Model.</returns>
    public static PhysicalConverterSet Create(IPhysicalSourceConvertersLoggers physicalLogger)
    {
        List<IAbstractConverter<OpenElementId, Entity>> converters = [];

        // Common converters
        var point2DConverter = new Point2DConverter();
        var point3DConverter = new Point3DConverter();
        var vector3DConverter = new Vector3DConverter();

        // 2D geometry converters
        var segment2DConverter = new Segment2DConverter(point2DConverter);
        var polyLine2DConverter = new PolyLine2DConverter(point2DConverter, segment2DConverter);
        // The region converter is built on its own new point, segment and polyline converters, so
        // it shares no instances with the polyline converter given to the cross-section converter.
        var region2DConverter = new Region2DConverter(new PolyLine2DConverter(new Point2DConverter(), new Segment2DConverter(new Point2DConverter())));

        // Material converters come from a separate factory and receive the physical logger.
        converters.AddRange(MaterialConvProviderFactory.CreateSourceConverters(physicalLogger));

        // 5. Cross section converters
        var crossSectionConverter = new CrossSectionConverter(polyLine2DConverter, region2DConverter);
        converters.Add(crossSectionConverter);

        // Member converters
        var lcsConverter = new LocalCoordinateSystemConverter(vector3DConverter, point3DConverter);
        var segment3DConverter = new Segment3DConverter(point3DConverter);
        var insertionPointConverter = new InsertionPointsConverter();
        var eccentricityRefConverter = new EccentricityReferenceConverter();
        // Member segments need the coordinate-system, 3D segment, insertion-point, vector and
        // eccentricity helpers; only the segment converter itself is registered.
        var memberSegmentConverter = new MemberSegmentConverter(lcsConverter, segment3DConverter, insertionPointConverter, vector3DConverter, eccentricityRefConverter, physicalLogger);
        converters.Add(memberSegmentConverter);
        var connectedElementRoleConverter = new ConnectedElementRoleConverter();
        var memberConverter = new MemberConverter(connectedElementRoleConverter, physicalLogger);
        converters.Add(memberConverter);

        // Plate converter
        var plateConverter = new PlateConverter(region2DConverter, lcsConverter, physicalLogger);
        converters.Add(plateConverter);

        // Bolt converters
        var partConverter = new ConnectedPartConverter();
        var anchorAssemblyConverter = new AnchorAssemblyConverter();
        // This anchor assembly converter is used only inside the bolt assembly converter and is
        // not registered itself.
        var boltAssemblyConverter = new BoltAssemblyConverter(anchorAssemblyConverter, physicalLogger);
        converters.Add(boltAssemblyConverter);
        var boltInteractionConverter = new BoltInteractionConverter();
        var boltGridConverter = new BoltGridConverter(lcsConverter, point3DConverter, boltInteractionConverter, partConverter, physicalLogger);
        converters.Add(boltGridConverter);

        // Pin grid converter
        var pinConverter = new PinConverter(physicalLogger);
        converters.Add(pinConverter);
        var pinGridConverter = new PinGridConverter(lcsConverter, point3DConverter, partConverter, physicalLogger);
        converters.Add(pinGridConverter);

        // Anchor grid converter
        var solidBlockConverter = new SolidBlockConverter(lcsConverter, physicalLogger);
        var anchorGridConverter = new AnchorGridConverter(new AnchorAssemblyConverter(), lcsConverter, point3DConverter, solidBlockConverter, partConverter, physicalLogger);
        converters.Add(anchorGridConverter);

        // Weld converter
        var weldTypeConverter = new WeldTypeConverter();
        // Not added to the list; it is handed back in PhysicalConverterSet and shares its weld
        // type and part helpers with the cut converter.
        var weldConverter = new WeldConverter(point3DConverter, weldTypeConverter, partConverter, physicalLogger);

        // Cut converter
        var workPlaneConverter = new WorkPlaneConverter(point3DConverter, vector3DConverter, physicalLogger);
        var cutPartConverter = new CutPartConverter();
        var cutMethodConverter = new CutMethodConverter();
        var cutOrientationConverter = new CutOrientationConverter();
        var distanceComparisonConverter = new DistanceComparisonConverter();
        // Like the weld converter, the cut converter is not registered and is returned through
        // PhysicalConverterSet.
        var cutConverter = new CutConverter(
            cutPartConverter,
            cutMethodConverter,
            cutOrientationConverter,
            distanceComparisonConverter,
            workPlaneConverter,
            partConverter,
            weldTypeConverter,
            physicalLogger);

        var factory = new ConverterProvider<OpenElementId, Entity>();
        factory.RegisterConverters(converters);
        // Registers the listed converters and bundles the provider with the two unregistered
        // converters.
        return new PhysicalConverterSet(factory, weldConverter, cutConverter);
    }
}
