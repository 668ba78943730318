/*
 * Builds an internal 2D analytical element from its interchange counterpart by resolving its
 * referenced region, inner lines, inner points and material to the expected types and passing each
 * to its own converter. Geometry goes through the point, polyline and region converters, the
 * element type through Element2DTypeConverter, and the material through the context's import.
 * Every reference is checked with a pattern match, and the first one of the wrong type throws
 * InvalidCastException naming the property, so no partial element is returned.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.Materials;
using System.Collections.Generic;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel.Model;
using RsOpenModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;
public class Element2DConverter : ModelItemConverter<RsModel.Element2D, RsOpenModel.OpenElementId, Element2D, OldEntities>
{
    private readonly PolyLine3DConverter _polyLine3DConverter;
    private readonly Point3DConverter _point3DConverter;
    private readonly Region3DConverter _region3DConverter;
    private readonly Element2DTypeConverter _element2DTypeConverter;
    private readonly ISourceElement2DConverterLogger _logger;

    public Element2DConverter(
        PolyLine3DConverter polyLine3DConverter,
        Point3DConverter point3DConverter,
        Region3DConverter region3DConverter,
        Element2DTypeConverter element2DTypeConverter,
        ISourceElement2DConverterLogger logger)
    {
        this._point3DConverter = point3DConverter;
        this._polyLine3DConverter = polyLine3DConverter;
        this._region3DConverter = region3DConverter;
        this._element2DTypeConverter = element2DTypeConverter;
        _logger = logger;
    }

    protected override OldEntities ConvertInternal(IConverterContext<RsOpenModel.OpenElementId, OldEntities> ctx,
        RsOpenModel.OpenElementId obj, object? additionalData = null)
    {
        // A source object that is not an Element2D throws InvalidCastException here.
        RsModel.Element2D rs = (RsModel.Element2D)obj;
        // The region is resolved before the initializer, so a wrong region type fails before any
        // converter runs; the message reads "GeometricRegion.Element is not a Region3D."
        Region3D rsRegion3D = ExtractRegion3D(rs.GeometricRegion.Element, "GeometricRegion");

        // Initializer properties are evaluated in the order written, so the material import
        // through the context happens last, only after all geometry converted without an
        // exception.
        var element2D = new Element2D()
        {
            Name = rs.Name,
            EccentricityZ = rs.EccentricityZ,
            ElementType = this._element2DTypeConverter.Convert(rs.ElementType),
            GeometricRegion = this._region3DConverter.Convert(rsRegion3D),
            Thickness = rs.Thickness,
            InnerLines = ConvertPolyLines(rs.InnerLines),
            InnerPoints = ConvertPoints(rs.InnerPoints),
            Material = ctx.Import<MaterialBase>(ExtractMaterial(rs.Material.Element, nameof(Element2D.Material)))
        };

        return element2D;
    }

    /// <summary>
    /// With the property name "Material" a wrong type gives "Material.Element is not a Material.";
    /// a null element fails the pattern match too and throws the same way.
    /// </summary>
    private RsOpenModel.Material.Material ExtractMaterial(object? element, string propertyName)
    {
        if (element is RsOpenModel.Material.Material material)
        {
            return material;
        }

        throw new System.InvalidCastException($"{propertyName}.{nameof(RsOpenModel.ReferenceElement.Element)} is not a Material.");
    }

    private static Region3D ExtractRegion3D(object? element, string propertyName)
    {
        if (element is Region3D region)
        {
            return region;
        }

        throw new System.InvalidCastException($"{propertyName}.{nameof(RsOpenModel.ReferenceElement.Element)} is not a {nameof(Region3D)}.");
    }

    /// <summary>
    /// Converts every point in list order and keeps that order; an empty list gives an empty
    /// result, and the first non-point stops the whole conversion, e.g. a polyline reports "... is
    /// not a Point but PolyLine3D."
    /// </summary>
    private IReadOnlyList<PrideZa.DataModel.Common.Geometry3D.Point3D> ConvertPoints(List<RsOpenModel.ReferenceElement> oldPoints)
    {
        var points = new List<PrideZa.DataModel.Common.Geometry3D.Point3D>();
        foreach (var item in oldPoints)
        {
            if (item.Element is Point3D point)
            {
                points.Add(ConvertPoint(point));
            }
            else
            {
                throw new System.InvalidCastException($"{nameof(RsOpenModel.ReferenceElement)}.{nameof(RsOpenModel.ReferenceElement.Element)} is not a Point but {item.Element?.GetType().Name ?? "null"}.");
            }
        }

        return points;
    }

    /// <summary>
    /// Same rule as ConvertPoints for polylines: order is kept, and a null element is reported by
    /// the name "null".
    /// </summary>
    private IReadOnlyList<PrideZa.DataModel.Common.Geometry3D.PolyLine3D> ConvertPolyLines(List<RsOpenModel.ReferenceElement> oldPolyLines)
    {
        var polyLines = new List<PrideZa.DataModel.Common.Geometry3D.PolyLine3D>();
        foreach (var item in oldPolyLines)
        {
            if (item.Element is PolyLine3D polyLine)
            {
                polyLines.Add(ConvertPolyLine(polyLine));
            }
            else
            {
                throw new System.InvalidCastException($"{nameof(RsOpenModel.ReferenceElement)}.{nameof(RsOpenModel.ReferenceElement.Element)} is not a PolyLine but {item.Element?.GetType().Name ?? "null"}.");
            }
        }

        return polyLines;
    }

    private PrideZa.DataModel.Common.Geometry3D.PolyLine3D ConvertPolyLine(PolyLine3D polyLine3D)
    {
        return this._polyLine3DConverter.Convert(polyLine3D);
    }

    private PrideZa.DataModel.Common.Geometry3D.Point3D ConvertPoint(Point3D point3D)
    {
        return this._point3DConverter.Convert(point3D);
    }
}
