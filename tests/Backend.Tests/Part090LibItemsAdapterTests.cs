/*
 * Tests the conversion between data-model cross sections and the section editor's shapes and
 * models. DataModelShapeConverter maps single shapes in both directions, taking a weld material
 * for each welding slot on the way back. DataModelCrossSectionConverter builds an ICssModel from a
 * section through a DataModelMaterialSource, which hands out integer material ids. It then writes
 * an edited model back onto the original section, or creates a new section from a default model.
 * Editor shapes are compared by their JSON serialization, so two shapes match when every
 * serialized property matches. Two private doubles stand in for the general-section editor and the
 * defaults service, and record what they were asked.
 */
using System.Text.Json;
using CI;
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using Xunit;
using Dm2D = PrideZa.DataModel.Common.Geometry2D;
using DmWeldType = PrideZa.DataModel.Common.Enums.WeldType;

namespace Backend.Tests;

public class Part090LibItemsAdapterTests
{
    /// <summary>
    /// These materials are shared by all tests and only read, so the ids a material source gives
    /// them are comparable within a test.
    /// </summary>
    private static readonly MaterialSteelEN S355 = new() { Name = "S355", Fy = 355e6 };
    private static readonly MaterialSteelEN S235 = new() { Name = "S235", Fy = 235e6 };
    private static readonly MaterialWeldingEN Weld = new() { Name = "E42" };

    /// <summary>
    /// The method returns a new shape on each call, so a test that edits one shape cannot affect
    /// another.
    /// </summary>
    private static SteelRolledI Ipe300() => new() { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071, WebFlangeRadius = 0.015 };

    /// <summary>
    /// The formatter factory's 1000 shows up as the DefaultNameLengthScale of sections whose name
    /// is rescaled by the current formatter.
    /// </summary>
    private static DataModelCrossSectionConverter Converter() =>
        new(new DataModelShapeConverter(), () => new CssStringFormatter(1000, 1));

    private static string Json(ICssShape shape) => JsonSerializer.Serialize(shape);

    /// <summary>
    /// Each row pairs one data-model shape family with the editor shape type it must convert to.
    /// </summary>
    public static TheoryData<Shape, Type> Families => new()
    {
        { Ipe300(), typeof(ShapeSteelI) },
        { new SteelRolledCircularHollowSection { Radius = 0.05, Thickness = 0.004 }, typeof(ShapeSteelCircularHollow) },
        { new ConcreteL { Height = 0.6, Width = 0.4, FlangeThickness = 0.15, WebThickness = 0.2 }, typeof(ShapeConcreteL) },
        { new SteelWeldedI { FlangeWidth = 0.3, FlangeThickness = 0.02, WebHeight = 0.5, WebThickness = 0.01, TopFlangeWeld = new WeldData { Type = DmWeldType.Fillet, Size = 0.005, Material = Weld } }, typeof(ShapeSteelWeldedI) },
        { new SteelComposedBox2I { Subshape = Ipe300() }, typeof(ShapeSteelBox2I) },
        { new SteelRolledDoubleU { Distance = 0.1, OpenSideInward = true, Subshape = new SteelRolledChannel { Height = 0.2, Width = 0.075, WebThickness = 0.0085, FlangeThickness = 0.0115 } }, typeof(ShapeSteelPairUc) },
        { new SteelColdFormedC { Width = 0.06, Height = 0.15, Thickness = 0.002, Radius = 0.003, Lip = 0.02, MirrorZ = true }, typeof(ShapeThinWalledC) },
        { new GeneralColdFormed { Thickness = 0.003, Radius = 0.004, Centerline = new Dm2D.PolyLine2D { StartPoint = new(0, 0), Segments = [new Dm2D.LineSegment2D { EndPoint = new(0, 0.1) }, new Dm2D.LineSegment2D { EndPoint = new(0.05, 0.1) }] } }, typeof(ShapeThinWalledGeneral) },
    };

    [Theory]
    [MemberData(nameof(Families))]
    public void Shapes_of_each_family_go_to_editor_shapes_and_back(Shape shape, Type editorType)
    {
        var converter = new DataModelShapeConverter();
        ICssShape css = converter.ToCssShape(shape);
        Assert.IsType(editorType, css);
        // This builds one entry per material slot of the editor shape: the weld material for a
        // welding slot and null for any other. The null-forgiving operator only silences
        // nullability.
        MaterialWelding?[] welds = ShapeId.GetMaterialSlots(css).Select(slot => slot == MaterialSlotType.Welding ? Weld : null).ToArray();

        // Onto the original and onto a blank of the type, the editor values come back unchanged.
        Shape onOriginal = converter.ToDataModelShape(css, shape, welds!);
        // The overload without an original builds the shape onto a blank of the type.
        Shape onBlank = converter.ToDataModelShape(css, welds!);
        Assert.Equal(shape.GetType(), onOriginal.GetType());
        // Converting the round-tripped shape again must give the same serialized editor shape;
        // this is how the test shows the editor values came back unchanged.
        Assert.Equal(Json(css), Json(converter.ToCssShape(onOriginal)));
        Assert.Equal(Json(css), Json(converter.ToCssShape(onBlank)));
    }

    [Fact]
    public void Editor_shapes_keep_the_units_welds_and_arcs_of_the_data_model()
    {
        // A radius of 0.05 must reach the editor as a diameter of 0.1.
        var converter = new DataModelShapeConverter();

        // A hollow section stores a radius, the editor a diameter.
        Assert.Equal(0.1, ((ShapeSteelCircularHollow)converter.ToCssShape(new SteelRolledCircularHollowSection { Radius = 0.05, Thickness = 0.004 })).Diameter);

        // A weld without type goes away on the way back; a set weld takes the slot's weld material.
        var welded = new SteelWeldedI { FlangeWidth = 0.3, FlangeThickness = 0.02, WebHeight = 0.5, WebThickness = 0.01, TopFlangeWeld = new WeldData { Type = DmWeldType.ContactWeld, Size = 0.004 } };
        var css = (ShapeSteelWeldedI)converter.ToCssShape(welded);
        // A ContactWeld becomes ContactWeldB, and the flange that had no weld reads as Undefined.
        Assert.Equal((WeldType.ContactWeldB, WeldType.Undefined), (css.TopFlange.Type, css.BottomFlange.Type));
        // The array is indexed by material slot: slot 0 is the section material and is left null,
        // while slots 1 and 2 carry the weld metal.
        var back = (SteelWeldedI)converter.ToDataModelShape(css, welded, [null!, Weld, Weld]);
        Assert.Equal(Weld.Id, back.TopFlangeWeld!.Material.Id);
        // An Undefined weld in the editor removes the weld from the data model.
        Assert.Null(back.BottomFlangeWeld);

        // A region arc through (0, 1) from (1, 0) to (-1, 0) becomes a half circle and comes back
        // through the same point.
        var region = new GeneralRegion
        {
            Region = new Dm2D.Region2D
            {
                Outline = new Dm2D.PolyLine2D
                {
                    StartPoint = new(1, 0),
                    Segments = [new Dm2D.ArcSegment2D { Point = new(0, 1), EndPoint = new(-1, 0) }, new Dm2D.LineSegment2D { EndPoint = new(1, 0) }]
                }
            }
        };
        // The arc's three points (1, 0), (0, 1) and (-1, 0) lie on the unit circle about the
        // origin, so the editor arc must have radius 1.
        var regionCss = (ShapeGeneralCrossSectionComponent)converter.ToCssShape(region);
        var arc = Assert.IsType<CircularArcSegment>(regionCss.Region.Outline.Segments[0]);
        // The third argument compares to 9 decimal places, which allows for floating-point error
        // in the radius computation.
        Assert.Equal(1, arc.Radius, 9);
        var regionBack = (GeneralRegion)converter.ToDataModelShape(regionCss, region, []);
        var arcBack = Assert.IsType<Dm2D.ArcSegment2D>(regionBack.Region.Outline.Segments[0]);
        // The through-point is recomputed from the circular arc, so it is rounded to 9 places
        // before comparison.
        Assert.Equal((0.0, 1.0), (Math.Round(arcBack.Point.X, 9), Math.Round(arcBack.Point.Y, 9)));
        Assert.IsType<Dm2D.LineSegment2D>(regionBack.Region.Outline.Segments[1]);
    }

    [Fact]
    public void A_single_component_section_edited_in_the_editor_model_comes_back_in_its_place()
    {
        var tableId = Guid.NewGuid();
        var materials = new DataModelMaterialSource([S355, S235, Weld], CountryCode.ECEN);
        var converter = Converter();
        var original = new SingleComponentCrossSection { UserName = "IPE300", Shape = Ipe300(), Material = S355, LibraryReference = new NameTableMprlReference { DatabaseTableUniqueId = tableId, Name = "IPE300" } };

        // The cast selects the single-section overload of ToModel.
        ICssModel model = converter.ToModel((CrossSection)original, materials);
        // The library reference becomes the model's parent as an MPRL reference with the same
        // table id and name.
        Assert.Equal(new CssRefNamed(new CssRef.Mprl(tableId, "IPE300")), model.Parent);
        Assert.Equal([materials.GetId(S355)!.Value], model.Materials);

        // Unchanged, the stored name scale (none) is kept.
        var unchanged = (SingleComponentCrossSection)converter.ToEditedCrossSection(model, original, materials);
        // An unchanged model keeps the original's id and its null name scale.
        Assert.Equal((original.Id, (double?)null), (unchanged.Id, unchanged.DefaultNameLengthScale));

        // A taller I in S235 keeps the library link; its name now scales by the current formatter.
        model.ShapeObj = (ShapeSteelI)model.ShapeObj with { Height = 0.31 };
        model.Materials = [materials.GetId(S235)!.Value];
        model.UserName = "I310";
        var edited = (SingleComponentCrossSection)converter.ToEditedCrossSection(model, original, materials);
        // Height, material and user name follow the model, and the scale becomes the formatter's
        // 1000.
        Assert.Equal((original.Id, 0.31, "S235", "I310", (double?)1000), (edited.Id, ((SteelRolledI)edited.Shape).Height, edited.Material.Name, edited.UserName, edited.DefaultNameLengthScale));
        // The library link still names IPE300 even though the height now differs.
        Assert.Equal("IPE300", Assert.IsType<NameTableMprlReference>(edited.LibraryReference).Name);

        // Another shape type is built anew in the original's place.
        model.ShapeObj = new ShapeSteelRectangle(0.1, 0.2);
        var rebuilt = Assert.IsType<SingleComponentCrossSection>(converter.ToEditedCrossSection(model, original, materials));
        Assert.Equal((original.Id, 0.2), (rebuilt.Id, Assert.IsType<SteelRolledRectangle>(rebuilt.Shape).Height));

        // Weld slots carry the weld metal; a weld the editor adds takes its slot's material.
        var welded = new SingleComponentCrossSection { Shape = new SteelWeldedI { FlangeWidth = 0.3, FlangeThickness = 0.02, WebHeight = 0.5, WebThickness = 0.01, TopFlangeWeld = new WeldData { Type = DmWeldType.Fillet, Size = 0.005, Material = Weld } }, Material = S355 };
        ICssModel weldedModel = converter.ToModel((CrossSection)welded, materials);
        int weldId = materials.GetId(Weld)!.Value;
        // The material list holds the section material, then one weld-metal entry for each weld
        // slot.
        Assert.Equal([materials.GetId(S355)!.Value, weldId, weldId], weldedModel.Materials);
        // The editor adds a bottom flange weld of size 0.006 without a material; the assertion
        // expects it to take the weld metal of its slot.
        weldedModel.ShapeObj = (ShapeSteelWeldedI)weldedModel.ShapeObj with { BottomFlange = new PrideZa.CssData.Shapes.Weld(WeldType.Fillet, 0.006) };
        var weldedBack = (SteelWeldedI)((SingleComponentCrossSection)converter.ToEditedCrossSection(weldedModel, welded, materials)).Shape;
        Assert.Equal((0.006, Weld.Id), (weldedBack.BottomFlangeWeld!.Size, weldedBack.BottomFlangeWeld.Material.Id));
    }

    [Fact]
    public void A_composed_section_linked_to_a_library_table_keeps_its_link_when_saved()
    {
        var tableId = Guid.NewGuid();
        var materials = new DataModelMaterialSource([S355], CountryCode.ECEN);
        var converter = Converter();
        var original = new SingleComponentCrossSection { UserName = "2IPE300", Shape = new SteelComposedBox2I { Subshape = Ipe300() }, Material = S355, LibraryReference = new NameTableMprlReference { DatabaseTableUniqueId = tableId, Name = "IPE300" } };

        ICssModel model = converter.ToModel((CrossSection)original, materials);
        var saved = (SingleComponentCrossSection)converter.ToEditedCrossSection(model, original, materials);

        // Saving an unchanged composed section must keep the same table id and name in its library
        // link.
        var link = Assert.IsType<NameTableMprlReference>(saved.LibraryReference);
        Assert.Equal((tableId, "IPE300"), (link.DatabaseTableUniqueId, link.Name));
    }

    [Fact]
    public void A_general_section_edited_by_the_general_editor_takes_its_new_part_materials()
    {
        var userId = Guid.NewGuid();
        var original = new MultiComponentCrossSection
        {
            UserName = "built-up",
            Parts = EntityList.Create(
                new CrossSectionPart { PartId = 1, Name = "web", Shape = new SteelRolledRectangle { Width = 0.01, Height = 0.2 }, Material = S355 },
                new CrossSectionPart { PartId = 2, Name = "flange", Shape = new SteelRolledRectangle { Width = 0.2, Height = 0.01 }, Material = S235, OffsetZ = 0.105 }),
            StressPoints = [new CrossSectionStressPoint { Id = 7, PartId = 1, OffsetZ = 0.1 }],
            LibraryReference = new UserCssReference { UniqueElementId = userId, IsGeneralCss = true },
        };
        var materials = new DataModelMaterialSource([S355, S235], CountryCode.ECEN);
        var converter = Converter();
        // A multi-component section converts to a general model, with one material id per part in
        // part order.
        var model = Assert.IsType<GeneralCrossSectionModel>(converter.ToModel(original, materials));
        Assert.Equal([materials.GetId(S355)!.Value, materials.GetId(S235)!.Value], model.Materials);

        var s460 = new MaterialSteelEN { Name = "S460" };
        // The editor double moves part 2 and assigns S460 to it, a steel the material source does
        // not contain.
        var editor = new GeneralEditor(data =>
        {
            data.Components[2].OffsetZ = 0.2;
            return new Dictionary<int, MaterialBase> { [1] = S355, [2] = s460 };
        });
        // Edit returns a nullable result; .Value assumes the editor produced one.
        var edit = DataModelGeneralCrossSectionEditing.Edit(editor, model.Shape.Data, model.Materials, materials)!.Value;
        // The editor is offered only the source's steels, and each part's current material is
        // keyed by PartId.
        Assert.Equal(["S355", "S235"], editor.Offered.Select(m => m.Name));
        Assert.Equal("S235", editor.Current[2].Name);
        // An editor that returns null makes Edit return null.
        Assert.Null(DataModelGeneralCrossSectionEditing.Edit(new GeneralEditor(null), model.Shape.Data, model.Materials, materials));

        model.ShapeObj = new ShapeSteelGcss(edit.Shape);
        model.Materials = edit.MaterialIds;
        var result = Assert.IsType<MultiComponentCrossSection>(converter.ToEditedCrossSection(model, original, materials));
        Assert.Equal(original.Id, result.Id);
        // The web keeps S355 and offset 0, and the flange takes S460 with the new offset 0.2.
        Assert.Equal([("web", "S355", 0.0), ("flange", "S460", 0.2)], result.Parts.Select(p => (p.Name, p.Material.Name, p.OffsetZ)));
        // Stress points and the user library reference survive the rebuild.
        Assert.Equal(7, Assert.Single(result.StressPoints).Id);
        Assert.Equal(userId, Assert.IsType<UserCssReference>(result.LibraryReference).UniqueElementId);
    }

    [Fact]
    public void A_new_section_starts_from_the_default_shape_and_material_of_its_kind()
    {
        var tableId = Guid.NewGuid();
        var converter = Converter();
        var materials = new DataModelMaterialSource([Weld, S235], CountryCode.ECEN);
        var defaults = new Defaults(new ShapeSteelI(0.1, 0.2, 0.0085, 0.0056, 0, 0.012, 0), new CssRef.Mprl(tableId, "IPE200"));

        // The defaults service is asked for the shape type and country.
        ICssModel model = converter.CreateDefaultModel(ShapeSteelI.Id, CountryCode.ECEN, materials, defaults, materialsVisible: false);
        Assert.Equal(typeof(ShapeSteelI), defaults.Asked?.Item1);
        Assert.False(model.MaterialsVisible);
        var created = Assert.IsType<SingleComponentCrossSection>(converter.CreateCrossSection(model, materials));
        // The source holds a weld material and S235, and the new section gets S235 as its
        // material.
        Assert.Equal((0.2, "S235", (double?)1000), (((SteelRolledI)created.Shape).Height, created.Material.Name, created.DefaultNameLengthScale));
        Assert.Equal(tableId, Assert.IsType<NameTableMprlReference>(created.LibraryReference).DatabaseTableUniqueId);

        // Without defaults the shape is blank, and without a steel the section gets the placeholder steel.
        ICssModel bare = converter.CreateDefaultModel(ShapeSteelRectangle.Id, CountryCode.ECEN, new DataModelMaterialSource([], CountryCode.ECEN), null);
        // The bare model was built from an empty material source, so even though creation is given
        // a source with S235, the section gets PlaceholderMaterialSteel.
        var bareCreated = Assert.IsType<SingleComponentCrossSection>(converter.CreateCrossSection(bare, materials));
        Assert.IsType<PlaceholderMaterialSteel>(bareCreated.Material);
        // Without a defaults service the shape keeps its blank values, so the width is 0.
        Assert.Equal(0, Assert.IsType<SteelRolledRectangle>(bareCreated.Shape).Width);
    }

    /// <summary>
    /// This double records the part materials and steels it was given; a null callback makes it
    /// return null, as a cancelled edit would.
    /// </summary>
    private sealed class GeneralEditor(Func<GeneralCrossSectionShapeData, Dictionary<int, MaterialBase>>? edit) : IDataModelGeneralCrossSectionEditor
    {
        public IReadOnlyDictionary<int, MaterialBase> Current { get; private set; } = new Dictionary<int, MaterialBase>();
        public IReadOnlyList<MaterialBase> Offered { get; private set; } = [];

        public DataModelGeneralCrossSectionEdit Edit(GeneralCrossSectionShapeData shape, IReadOnlyDictionary<int, MaterialBase> partMaterials, IReadOnlyList<MaterialBase> steels, CountryCode countryCode)
        {
            Current = partMaterials;
            Offered = steels;
            return edit is null ? null! : new DataModelGeneralCrossSectionEdit(shape, edit(shape));
        }
    }

    /// <summary>
    /// This double records the last shape type and country it was asked for and always returns the
    /// same default.
    /// </summary>
    private sealed class Defaults(ICssShape shape, CssRef reference) : ICssDefaultsService
    {
        public (Type, CountryCode)? Asked { get; private set; }

        public CssDefault GetDefault(Type shapeType, CountryCode countryCode)
        {
            Asked = (shapeType, countryCode);
            return new CssDefault(shape, reference);
        }
    }
}
