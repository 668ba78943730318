/*
 * Stores an analytical source model in one repository transaction and checks the links and values
 * after reading it back. The model contains nodes, a material, cross-sections, a line element
 * carrying results, a tapered and offset member, a wall, a load group and load cases. A shared
 * helper builds results for two loadings over three sections, with an axial force that encodes
 * both the loading and the section. The remaining tests look up forces by loading id and section
 * index, including an index outside the sections and an unknown id.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Steel;
using Xunit;

namespace Backend.Tests;

public class Part109SourceAnalyticalTests
{
    /// <summary>
    /// Only N and Mz are set: N is n and Mz is n / 10. For example, Forces(12) gives N 12 and Mz
    /// 1.2.
    /// </summary>
    private static InternalForces Forces(float n) => new(n, 0, 0, 0, 0, n / 10);

    /// <summary>Two loadings over three sections: loading 0 has N = 1..3, loading 1 has N = 11..13.</summary>
    private static (ResultsOnElement Results, LoadCase First, LoadCase Second) TwoLoadingsOverThreeSections()
    {
        var first = new LoadCase { Name = "LC1", LoadsInPoint = EntityList<LoadInPoint>.Empty, LoadsOnSurface = EntityList<LoadOnSurface>.Empty };
        var second = new LoadCase { Name = "LC2", LoadsInPoint = EntityList<LoadInPoint>.Empty, LoadsOnSurface = EntityList<LoadOnSurface>.Empty };
        // Values are flat and loading-major: index = loading × SectionCount + section. Loading 1,
        // section 1 is therefore index 4, with N 12.
        var results = new ResultsOnElement
        {
            Loadings = EntityList.Create<Loading>(first, second),
            SectionCount = 3,
            PositionsOnElement = [0, 0.5, 1],
            Values = [Forces(1), Forces(2), Forces(3), Forces(11), Forces(12), Forces(13)],
        };
        return (results, first, second);
    }

    [Fact]
    public async Task Analytical_source_model_with_members_elements_and_load_cases_reads_back()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var steel = new SteelENMaterialByName { Name = "S355" };
        var ipe = new SingleMaterialCrossSection { Name = "IPE300", Material = steel };
        var hea = new SingleMaterialCrossSection { Name = "HEA300", Material = steel };
        var a = new Node { Name = "N1", Position = new Point3D(0, 0, 0) };
        var b = new Node { Name = "N2", Position = new Point3D(6, 0, 0) };
        var group = new LoadGroup();
        // deadLoad is the first loading in the results, and liveLoad is the second.
        var (results, deadLoad, liveLoad) = TwoLoadingsOverThreeSections();
        // The element carries the results, so reading back the element reads back the forces too.
        var element = new LineElement { Name = "E1", StartNode = a, EndNode = b, ResultsOnElement = results };
        var member = new Member1D
        {
            Name = "B1",
            Elements = EntityList.Create<Element1D>(element),
            CrossSection = ipe,
            InsertionPoint = InsertionPoints.MiddleTop,
            EccentricityBegin = new Vector3D(0, 0, 0.15),
            EccentricityEnd = new Vector3D(0, 0, 0.15),
            Taper = new Taper
            {
                Spans = EntityList.Create(new Span { StartPosition = 0, EndPosition = 1, StartCrossSection = ipe, EndCrossSection = hea, Alignment = Alignment.AboveAxis }),
            },
        };
        var shell = new Element2D { Name = "S1", ElementType = Element2DType.Wall, Thickness = 0.2, Material = steel };
        var wall = new Member2D
        {
            Name = "W1",
            Elements2D = EntityList.Create(shell),
            Members1D = EntityList<Member1D>.Empty,
        };
        // The with-expression makes a copy with the extra settings, and that copy is what goes
        // into LoadCases, while the results keep the original. The lookup by readCase.Id below
        // still finds loading 0, so the copy keeps the same id.
        deadLoad = deadLoad with { LoadCaseSubType = LoadCaseSubType.Permanent, Variable = VariableType.Uniform, LoadGroup = group };
        // The dictionary keys are chosen numbers, and the reads below use them: element 1, member
        // 2 for the wall, load case 1.
        var model = new SourceModelAnalytical
        {
            Nodes = new Dictionary<int, Node> { [1] = a, [2] = b }.ToEntityDictionary(),
            Materials = new Dictionary<int, MaterialBase> { [1] = steel }.ToEntityDictionary(),
            CrossSections = new Dictionary<int, CrossSection> { [1] = ipe, [2] = hea }.ToEntityDictionary(),
            Elements1D = new Dictionary<int, Element1D> { [1] = element }.ToEntityDictionary(),
            Members1D = new Dictionary<int, Member1D> { [1] = member }.ToEntityDictionary(),
            Elements2D = new Dictionary<int, Element2D> { [3] = shell }.ToEntityDictionary(),
            Members2D = new Dictionary<int, Member2D> { [2] = wall }.ToEntityDictionary(),
            LoadGroups = new Dictionary<int, LoadGroup> { [1] = group }.ToEntityDictionary(),
            LoadCases = new Dictionary<int, LoadCase> { [1] = deadLoad, [2] = liveLoad }.ToEntityDictionary(),
            LoadCombinations = EntityDictionary<int, LoadCombination>.Empty,
        };

        await root.ExecuteInTransactionAsync(() => repository.Update(model));

        var read = repository.GetById<SourceModelAnalytical>(model.Id)!;
        var readMember = read.Members1D[1];
        var readElement = Assert.IsType<LineElement>(Assert.Single(readMember.Elements));
        Assert.Equal(read.Elements1D[1].Id, readElement.Id);
        // End node N2 was placed at x = 6.
        Assert.Equal(6, readElement.EndNode.Position.X);
        Assert.Equal(("IPE300", InsertionPoints.MiddleTop, 0.15), (readMember.CrossSection.Name, readMember.InsertionPoint, readMember.EccentricityEnd.Z));
        var span = Assert.Single(readMember.Taper!.Spans);
        Assert.Equal(("IPE300", "HEA300"), (span.StartCrossSection.Name, span.EndCrossSection.Name));
        Assert.Equal(Element2DType.Wall, Assert.Single(read.Members2D[2].Elements2D).ElementType);

        var readCase = read.LoadCases[1];
        Assert.Equal(("LC1", LoadCaseSubType.Permanent, group.Id), (readCase.Name, readCase.LoadCaseSubType, readCase.LoadGroup!.Id));
        // The last loading id is the second loading; at section 1 this gives N = 12.
        Assert.Equal(12f, readElement.ResultsOnElement!.GetInternalForces(readElement.ResultsOnElement.GetLoadingIds().Last(), 1)!.Value.N);
        // readCase is the first loading, so section 1 gives N = 2.
        Assert.Equal(2f, readElement.ResultsOnElement.GetInternalForces(readCase.Id, 1)!.Value.N);
    }

    [Theory]
    [InlineData(0, 0, 1f)]
    [InlineData(0, 2, 3f)]
    [InlineData(1, 0, 11f)]
    [InlineData(1, 2, 13f)]
    [InlineData(1, 3, null)]
    [InlineData(0, -1, null)]
    [InlineData(2, 0, null)]
    public void Forces_are_found_by_loading_and_section_and_none_outside_them(int loading, int section, float? expectedN)
    {
        var (results, first, second) = TwoLoadingsOverThreeSections();
        // Loading 2 maps to a fresh Guid that matches neither loading.
        Guid loadingId = loading switch { 0 => first.Id, 1 => second.Id, _ => Guid.NewGuid() };

        // ?.N turns a null result into a null expected value: sections 3 and -1 lie outside 0..2,
        // and the fresh id matches no loading.
        Assert.Equal(expectedN, results.GetInternalForces(loadingId, section)?.N);
    }

    [Fact]
    public void All_sections_of_a_loading_are_read_in_order_and_an_unknown_loading_gives_none()
    {
        var (results, first, second) = TwoLoadingsOverThreeSections();

        // The loading ids come back in the order of the Loadings list.
        Assert.Equal(new[] { first.Id, second.Id }, results.GetLoadingIds());
        Assert.Equal(new[] { 11f, 12f, 13f }, results.GetInternalForces(second.Id).Select(forces => forces.N));
        // The six components are deconstructed in the order N, Qy, Qz, Mx, My, Mz; section 1 of
        // the second loading gives 12 and 12 / 10.
        var (n, _, _, _, _, mz) = results.GetInternalForces(second.Id)[1];
        Assert.Equal((12f, 1.2f), (n, mz));
        // For an unknown loading the whole-loading overload gives null rather than an empty list.
        Assert.Null(results.GetInternalForces(Guid.NewGuid()));
    }
}
