/*
 * Builds the provider that turns OpenModel elements into DataModel entities for the analytical
 * model. Small converters for points, vectors, segments, polylines, regions, coordinate systems
 * and enum-like types are built first and passed by constructor to the larger converters that use
 * them. Only the converters placed in the list are registered on the provider, so the helpers take
 * part in a conversion only through the converters that hold them. Several helper instances are
 * shared, such as one Point3DConverter used by the coordinate-system, segment, polyline,
 * point-load and node converters. Every converter that takes a logger gets the one passed to
 * Create.
 */
namespace PrideZa.DataModel.Converters.Source;

using System.Collections.Generic;
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Analytical;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.CrossSection;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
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
public class IomToAnalyticalConvProviderFactory
{
    /// <summary>
    /// Creates and configures a converter provider that converts OpenModel to DataModel.
    /// </summary>
    /// <returns>A <see cref="ConverterProvider{IomId,ModelType}"/>> of Data Model.</returns>
    public static ConverterProvider<OpenElementId, Entity> Create(IAnalyticalSourceConvertersLoggers analyticalLogger)
    {
        // Holds only the converters that end up registered on the provider; helpers built below
        // stay out of it unless added explicitly.
        List<IAbstractConverter<OpenElementId, Entity>> converters = [];

        // Common converters
        var point2DConverter = new Point2DConverter();
        // The 2D chain builds on itself: segments reuse the point converter, polylines reuse both,
        // and regions reuse the polyline converter; none of them is registered on its own.
        var segment2DConverter = new Segment2DConverter(point2DConverter);
        var polyLine2DConverter = new PolyLine2DConverter(point2DConverter, segment2DConverter);
        var region2DConverter = new Region2DConverter(polyLine2DConverter);

        // Material converters come from a separate factory and receive the same logger, so their
        // diagnostics go through the analytical logger as well.
        converters.AddRange(MaterialConvProviderFactory.CreateSourceConverters(analyticalLogger));

        // The cross-section converter is the only registered converter here that uses the 2D
        // polyline and region chain.
        var crossSectionConverter = new CrossSectionConverter(polyLine2DConverter, region2DConverter);
        converters.Add(crossSectionConverter);
        var point3DConverter = new Point3DConverter();
        var vector3DConverter = new Vector3DConverter();
        // This coordinate-system converter is shared by the 1D element converter and the 3D region
        // converter below.
        var lcsConverter = new LocalCoordinateSystemConverter(vector3DConverter, point3DConverter);
        var segment3DConverter = new Segment3DConverter(point3DConverter);
        var eccentricityRefConverter = new EccentricityReferenceConverter();
        var insertionPointConverter = new InsertionPointsConverter();
        var alignmentConverter = new AlignmentConverter();

        // Geometry 3D converters
        var element3Dconverter = new Element1DConverter(lcsConverter);
        converters.Add(element3Dconverter);

        // 3. Create a span converter to convert SourceSpan to DataModel Span.
        var spanConverter = new SpanConverter(alignmentConverter, analyticalLogger);
        converters.Add(spanConverter);

        // 4. Create a taper converter to convert SourceTaper to DataModel Taper.
        var taperConverter = new TaperConverter(spanConverter, analyticalLogger);
        converters.Add(taperConverter);

        // Analytical converters
        var member1DConverter = new Member1DConverter(vector3DConverter, eccentricityRefConverter, insertionPointConverter, analyticalLogger);
        // The member converter gets the vector, eccentricity and insertion-point helpers; the
        // alignment helper only reaches the span converter.
        converters.Add(member1DConverter);
        var polyLine3DConverter = new PolyLine3DConverter(point3DConverter, segment3DConverter);
        // One Region3DConverter is shared by the 2D element converter and the surface-load
        // converter further down.
        var region3DConverter = new Region3DConverter(polyLine3DConverter, lcsConverter);
        var element2DTypeConverter = new Element2DTypeConverter();
        var element2DConverter = new Element2DConverter(polyLine3DConverter, point3DConverter, region3DConverter, element2DTypeConverter, analyticalLogger);
        converters.Add(element2DConverter);
        var member2DConverter = new Member2DConverter(analyticalLogger);
        converters.Add(member2DConverter);

        // Not used by the load group converter; it is kept for the load case converter built in
        // the load section.
        var variableTypeConverter = new VariableTypeConverter();
        var loadGroupTypeConverter = new LoadGroupTypeConverter();
        var loadGroupRelationConverter = new LoadGroupRelationConverter();
        var loadGroupConverter = new LoadGroupConverter(loadGroupTypeConverter, loadGroupRelationConverter);
        converters.Add(loadGroupConverter);

        // Load converters
        var loadCoordSystemConverter = new LoadCoordSystemConverter();
        var loadLcsConverter = new LocalCoordinateSystemConverter(vector3DConverter, point3DConverter);
        // The point-load and surface-load converters share one LoadCoordSystemConverter.
        var loadInPointConverter = new LoadInPointConverter(point3DConverter, loadCoordSystemConverter);
        converters.Add(loadInPointConverter);
        var loadOnSurfaceConverter = new LoadOnSurfaceConverter(region3DConverter, loadCoordSystemConverter);
        converters.Add(loadOnSurfaceConverter);
        var loadCaseTypeConverter = new LoadCaseTypeConverter();
        var loadCaseSubTypeConverter = new LoadCaseSubTypeConverter();
        var loadCaseConverter = new LoadCaseConverter(loadCaseTypeConverter, loadCaseSubTypeConverter, variableTypeConverter, analyticalLogger);
        converters.Add(loadCaseConverter);
        var loadCombiTypeConverter = new LoadCombinationTypeConverter();
        var loadCombCalcTypeConverter = new LoadCombinationCalcTypeConverter();
        var loadCombiItemConverter = new LoadCombiItemConverter();
        var loadCombinationConverter = new LoadCombinationConverter(loadCombiTypeConverter, loadCombCalcTypeConverter, loadCombiItemConverter, analyticalLogger);
        converters.Add(loadCombinationConverter);

        // Common converters
        var nodeConverter = new NodeConverter(point3DConverter, analyticalLogger);
        converters.Add(nodeConverter);

        // All listed converters are registered in one call; the caller gets only the provider and
        // no handle on the helpers.
        var factory = new ConverterProvider<OpenElementId, Entity>();
        factory.RegisterConverters(converters);
        return factory;
    }
}
