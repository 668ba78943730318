/*
 * Value converters shared by the physical and analytical sides: insertion (cardinal) points,
 * eccentricity references, the alignment of tapered spans, and nodes.
 */
using System;
using CI.StructModel.Structure;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using Enums = PrideZa.DataModel.Common.Enums;
using Node = PrideZa.DataModel.Common.Entities.Node;

namespace PrideZa.DataModel.Converters.StructuralModel.Common;

public class InsertionPointsConverter
{
    /// <summary>Each cardinal point maps to the insertion point of the same name.</summary>
    public Enums.InsertionPoints Convert(CardinalPoints source) => source switch
    {
        CardinalPoints.CenterMiddle => Enums.InsertionPoints.CenterMiddle,
        CardinalPoints.LeftBottom => Enums.InsertionPoints.LeftBottom,
        CardinalPoints.LeftMiddle => Enums.InsertionPoints.LeftMiddle,
        CardinalPoints.LeftTop => Enums.InsertionPoints.LeftTop,
        CardinalPoints.MiddleBottom => Enums.InsertionPoints.MiddleBottom,
        CardinalPoints.MiddleTop => Enums.InsertionPoints.MiddleTop,
        CardinalPoints.RightBottom => Enums.InsertionPoints.RightBottom,
        CardinalPoints.RightMiddle => Enums.InsertionPoints.RightMiddle,
        CardinalPoints.RightTop => Enums.InsertionPoints.RightTop,
        CardinalPoints.Top21 => Enums.InsertionPoints.Top21,
        CardinalPoints.Top22 => Enums.InsertionPoints.Top22,
        CardinalPoints.Top23 => Enums.InsertionPoints.Top23,
        CardinalPoints.Top31 => Enums.InsertionPoints.Top31,
        CardinalPoints.Top32 => Enums.InsertionPoints.Top32,
        _ => throw new NotImplementedException("Unsupported value of CardinalPoints detected."),
    };
}

public class EccentricityReferenceConverter
{
    /// <summary>The section's own system is the nodal point's; the other two keep their meaning.</summary>
    public Enums.EccentricityReference Convert(EccentricityReference source) => source switch
    {
        EccentricityReference.SectionLocalSystem => Enums.EccentricityReference.NodalPoint,
        EccentricityReference.MemberSpecificationSystem => Enums.EccentricityReference.MemberSpecificationSystem,
        EccentricityReference.GlobalCoordinateSystem => Enums.EccentricityReference.Global,
        _ => throw new NotImplementedException("Unsupported value of EccentricityReference detected."),
    };
}

/// <summary>
/// The alignment of a tapered span's sections to the member axis, from the cardinal point that lies
/// on the axis: a section hung from its top middle point lies below the axis, and so on.
/// </summary>
public class AlignmentConverter
{
    public Enums.Alignment Convert(CardinalPoints source) => source switch
    {
        CardinalPoints.CenterMiddle => Enums.Alignment.CenterOfGravity,
        CardinalPoints.MiddleTop => Enums.Alignment.BelowAxis,
        CardinalPoints.MiddleBottom => Enums.Alignment.AboveAxis,
        CardinalPoints.LeftMiddle => Enums.Alignment.MidLeft,
        CardinalPoints.RightMiddle => Enums.Alignment.MidRight,
        CardinalPoints.LeftTop => Enums.Alignment.LeftTopCorner,
        CardinalPoints.RightTop => Enums.Alignment.RightTopCorner,
        _ => throw new NotImplementedException($"Cardinal point {source} has no span alignment."),
    };
}

/// <summary>
/// Kept by the cross-section converter for the welds of welded sections; the source cross-sections
/// hold no welds, so it converts nothing yet.
/// </summary>
public class WeldTypeConverter
{
}

/// <summary>A point of the structural model becomes a node with its name and position.</summary>
public class NodeConverter : ModelItemConverter<CI.Geometry3D.Point3D, CI.DataModel.IModelItem, Node, Entity>
{
    private readonly Point3DConverter _point3DConverter;

    public NodeConverter(Point3DConverter point3DConverter)
    {
        _point3DConverter = point3DConverter;
    }

    protected override Entity ConvertInternal(IConverterContext<CI.DataModel.IModelItem, Entity> ctx, CI.DataModel.IModelItem obj, object additionalData = null)
    {
        var source = obj as CI.Geometry3D.Point3D ?? throw new ArgumentNullException(nameof(obj));
        return new Node
        {
            Name = source.Name,
            Position = _point3DConverter.Convert(source),
        };
    }
}
