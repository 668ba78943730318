using Autodesk.AdvanceSteel;
using PrideZa.AdvanceSteelBIMApiLinkPlugin;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers;
using SyneLin.OpenModel.CrossSection;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The Advance Steel link plug-in (067) loaded by the Advance Steel stand-in (stubs/AdvanceSteel) on its
/// frame model: two columns, a beam between them with an end plate, bolts and a weld at one end, a plate
/// and a beam standing apart, and a long plate over the beam (in millimetres).
/// </summary>
public class Part067AdvanceSteelLinkTests
{
    private static readonly string Model = Path.Combine(AppContext.BaseDirectory, "models", "advancesteel-frame.json");

    [Theory]
    [InlineData("1A,2B,3C,4D,5E,6A,7G,8H",
        "Joint at (0, 0, 3850): members 2B, 1A; parts 3C, 5E, 4D",
        "Joint at (6000, 0, 3850): members 2B, 6A; parts ",
        "No joint took 2 Advance Steel objects: Plate 7G; StraightBeam 8H")]
    [InlineData("1A,2B,3C,4D,5E,6A,9M",
        "Merged 2 joints at (3000, 0, 3850): member 2B, member 1A + member 2B, member 6A, joined by plate 9M",
        "Joint at (3000, 0, 3850): members 2B, 1A, 6A; parts 3C, 9M, 5E, 4D")]
    public void Command_finds_the_joints_of_the_selection_and_reports_the_objects_left_out(string selection, params string[] expected)
    {
        using var host = AdvanceSteelHost.Open(Model);
        host.Select(selection.Split(','));
        host.Load(typeof(AdvanceSteelPlugin).Assembly.Location);

        Assert.Equal(expected, host.Run("PRIDEZA_FINDJOINTS"));
    }

    [Fact]
    public void Cross_section_importer_reads_a_catalogue_profile_by_its_class_and_refuses_an_id_without_a_material()
    {
        using var host = AdvanceSteelHost.Open(Model);
        var importer = new CrossSectionImporter(new AsKernelAccess());

        // By a profile's name and by the handle of a beam of it.
        foreach (var id in new[] { "IPE300;2", "2B;2" })
        {
            var ipe = Assert.IsType<CrossSectionByParameters>(importer.Create(id));
            Assert.Equal((CrossSectionType.I, "2", "IPE300"), (ipe.Type, ipe.MaterialNo, ipe.Name));
            Assert.Contains(ipe.Parameters, p => p is ParameterDouble { Name: "Height", Value: 0.3 });
        }

        var unknown = Assert.IsType<CrossSectionByName>(importer.Create("UB 305x165x40;2"));
        Assert.Equal("UB 305x165x40", unknown.Name);
        Assert.Throws<IndexOutOfRangeException>(() => importer.Create("IPE300"));
    }
}
