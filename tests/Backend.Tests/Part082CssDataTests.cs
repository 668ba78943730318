/*
 * Round-trips a CssInfo of each of three kinds, parametric, composed and general. Each is turned
 * into CssObjectData, written and read with System.Text.Json, then written and read with the XML
 * serializer, and finally turned back into a CssInfo. The result is compared with the original by
 * subtype, shape JSON, material slots, rotation and references. Further tests check that storing
 * without user references drops only the custom parent, and that unknown shape type ids or foreign
 * types are refused on read. They also check arc geometry through three points, and default names
 * and copies of shapes.
 */
using System.Text.Json;
using System.Xml;
using PrideZa.CssData;
using PrideZa.CssData.Data;
using PrideZa.CssData.Serialization;
using PrideZa.CssData.Shapes;
using Xunit;

namespace Backend.Tests;

public class Part082CssDataTests
{
    /// <summary>
    /// The one value converter writes a Guid as its ToString text and reads it with Guid.Parse;
    /// every XML write and read in this class passes these same settings, so the pair matches.
    /// </summary>
    private static readonly ActualXmlSerializerSettings XmlSettings = new()
    {
        ValueConverters = [ActualXmlValueConverter.From<Guid>(g => g.ToString(), Guid.Parse)]
    };

    private static readonly Guid IpeTable = Guid.Parse("0b7d0a7c-4c55-4f61-9c8e-3f7f25a1b6a1");

    /// <summary>
    /// Reused as the composed box's component, as the second part of the general section and as the
    /// source of the T cut.
    /// </summary>
    private static ShapeSteelI Ipe300() => new(0.15, 0.3, 0.0107, 0.0071, 0, 0.015, 0);

    private static ShapeSteelGcss TwoPartGeneral()
    {
        var plate = new ShapeGeneralCrossSectionComponent(new Region(
            new Polyline(new Point2D(0, 0), [new LineSegment(new Point2D(0.2, 0)), new CircularArcSegment(0.1, 0, 1, new Point2D(0.2, 0.2)), new LineSegment(new Point2D(0, 0))]),
            [],
            0.2617993877991494));
        var data = new GeneralCrossSectionShapeData(
            [
                new GeneralCrossSectionShapeData.Component { Id = 1, Name = "Plate", Shape = plate, OffsetY = 0.05, MirrorZ = true },
                new GeneralCrossSectionShapeData.Component { Id = 2, Name = "Beam", Shape = Ipe300(), Rotation = 1.5, InsertPointID = 3 }
            ],
            new GeneralCrossSectionShapeData.GcssCharacteristics { A = 0.012, Iy = 3.2e-4, x0 = 0.01 },
            [new GeneralCrossSectionShapeData.StressPoint { Id = 7, CssPartId = 2, PointType = "Corner", OffsetZ = 0.1 }]);
        return new ShapeSteelGcss(data);
    }

    public static TheoryData<string> Kinds => new() { "parametric", "composed", "general" };

    /// <summary>
    /// Each kind pairs its shape with its own CssInfo subtype and references. Parametric has a
    /// library (Mprl) parent, and composed has a custom parent plus a library component. General
    /// has no parent and two Body slots, one per part.
    /// </summary>
    private static CssInfo Create(string kind) => kind switch
    {
        "parametric" => new CssInfo(new ShapeConcreteRectangle(0.4, 0.6), [new MaterialSlot(MaterialSlotType.Concrete, 4)], "R", new CssRef.Mprl(IpeTable, "R400x600"), 0.25),
        "composed" => new CssInfoComposed(new ShapeSteelBox2I(Ipe300()), [new MaterialSlot(MaterialSlotType.Steel, 4)], "Box", new CssRef.Custom(Guid.NewGuid(), false), new CssRef.Mprl(IpeTable, "IPE300")),
        _ => new CssInfoGeneral(TwoPartGeneral(), [new MaterialSlot(MaterialSlotType.Body, 4), new MaterialSlot(MaterialSlotType.Body, 5)], "G", null, 0.5),
    };

    private static string Json(ICssShape shape) => JsonSerializer.Serialize(shape);

    [Theory]
    [MemberData(nameof(Kinds))]
    public void Cross_section_stored_as_json_and_xml_reads_back_as_the_same_kind(string kind)
    {
        CssInfo info = Create(kind);
        // IncludeUserRef keeps the composed kind's custom parent, so its references can be
        // compared after reading.
        CssObjectData stored = CssInfoSerializer.ToObjectData(info, new SerializationSettings { IncludeUserRef = true });

        CssObjectData fromJson = JsonSerializer.Deserialize<CssObjectData>(JsonSerializer.Serialize(stored));
        var text = new StringWriter();
        using (XmlWriter xml = XmlWriter.Create(text))
            ActualXmlSerializer.Serialize(fromJson, xml, XmlSettings);
        // The XML pass serializes the JSON result rather than the original, so a field lost by
        // either format fails the comparisons below.
        CssObjectData fromXml = ActualXmlSerializer.Deserialize<CssObjectData>(XmlReader.Create(new StringReader(text.ToString())), XmlSettings);

        Assert.Equal(ShapeId.GetId(info.Shape), fromXml.ShapeType);
        // The list [4, 5] holds the same slot numbers used in Create.
        CssInfo read = CssInfoSerializer.ToCssInfo(fromXml, [4, 5]);
        Assert.Equal(info.GetType(), read.GetType());
        // Shapes are compared through their JSON text because the read shape is a new object.
        Assert.Equal(Json(info.Shape), Json(read.Shape));
        Assert.Equal(info.MaterialSlots, read.MaterialSlots);
        Assert.Equal(info.Rotation, read.Rotation);
        if (kind == "general")
        {
            // The general path restores no references.
            Assert.Null(read.Parent);
            var parts = ((ShapeSteelGcss)read.Shape).Data;
            Assert.Equal(["Plate", "Beam"], parts.Components.Values.Select(c => c.Name));
            // Components is keyed by component id, so [1] is the plate (the Beam is a ShapeSteelI
            // and would fail the cast); its second outline segment must still be an arc after both
            // passes.
            Assert.IsType<CircularArcSegment>(((ShapeGeneralCrossSectionComponent)parts.Components[1].Shape).Region.Outline.Segments[1]);
        }
        else
        {
            Assert.Equal(info.Parent, read.Parent);
            Assert.Equal((info as CssInfoComposed)?.Component, (read as CssInfoComposed)?.Component);
        }
    }

    [Fact]
    public void Without_user_references_only_custom_references_are_dropped()
    {
        var composed = (CssInfoComposed)Create("composed");

        // Default settings: the custom parent becomes null, while the library component is kept as
        // a CssObjectDataRef.Mprl.
        CssObjectData stored = CssInfoSerializer.ToObjectData(composed);

        Assert.Null(stored.Parent);
        Assert.Equal(new CssObjectDataRef.Mprl(IpeTable, "IPE300"), stored.Component);
    }

    [Fact]
    public void Unknown_shape_ids_and_types_from_other_assemblies_are_refused()
    {
        // A fresh Guid as TypeId matches no known shape, so reading throws instead of building an
        // empty shape.
        var json = $"{{\"TypeId\":\"{Guid.NewGuid()}\",\"Data\":{{}}}}";
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<ICssShape>(json));

        // The type attribute names assembly and full type name; System.Object is not a shape type,
        // so reading throws XmlException.
        var xml = "<CssObjectData><Shape type=\"System.Private.CoreLib::System.Object\"/></CssObjectData>";
        Assert.Throws<XmlException>(() => ActualXmlSerializer.Deserialize<CssObjectData>(XmlReader.Create(new StringReader(xml)), XmlSettings));
    }

    [Fact]
    public void An_arc_through_three_points_gives_back_its_midpoint()
    {
        // Points (0,0), (1,1) and (2,0) all lie at distance 1 from (1,0), so the arc's radius is 1
        // and its point midway from (0,0) is (1,1).
        CircularArcSegment arc = CircularArcSegmentGeometry.Through(new Point2D(0, 0), new Point2D(1, 1), new Point2D(2, 0));

        Assert.Equal(1, arc.Radius, 9);
        Point2D mid = CircularArcSegmentGeometry.PointOnArc(new Point2D(0, 0), arc);
        Assert.Equal(1, mid.X, 9);
        Assert.Equal(1, mid.Y, 9);
        // Three collinear points define no circle, so Through returns null.
        Assert.Null(CircularArcSegmentGeometry.Through(new Point2D(0, 0), new Point2D(1, 1), new Point2D(2, 2)));
    }

    [Fact]
    public void Default_names_scale_lengths_and_a_copy_is_a_new_equal_record()
    {
        var formatter = new CssStringFormatter(1000, 1);
        ICssShape cut = new ShapeSteelTICut(Ipe300(), 0.15, false);

        Assert.Equal("Rectangle 600, 400", new ShapeConcreteRectangle(0.4, 0.6).GetDefaultName(formatter));
        Assert.Equal("T(I300x150)", cut.GetDefaultName(formatter));
        ICssShape copy = cut.Copy();
        Assert.NotSame(cut, copy);
        // Copy returns a different instance that still compares equal, so shape equality is by
        // value.
        Assert.Equal(cut, copy);
    }
}
