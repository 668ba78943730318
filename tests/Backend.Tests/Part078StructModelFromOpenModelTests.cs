/*
 * Tests IDEAOpenFormatModelGenerator, which converts an OpenModel, read from model.xml or passed
 * in memory, into a structural model project. Frame builds a two-member frame with one material,
 * cross-section, point load, load case, combination and connection. WriteModel serializes the
 * frame with XmlSerializer, and Forces builds a result set for given member and load case ids. The
 * tests cover a file import with results and a missing file. They also cover country code mapping,
 * in-memory imports that need a project or a library known from an earlier import, and scopes that
 * share library items and hold back commits. The last two tests build sub-structures from selected
 * members and connections.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CI.Common.CheckMember;
using CI.Imports;
using CI.ProjectData;
using CI.Services.Common;
using CI.StructModel;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using SyneLin.StucturalModelFromOpenModel;
using Xunit;
using Om = SyneLin.OpenModel;

namespace Backend.Tests;

public class Part078StructModelFromOpenModelTests
{
    /// <summary>
    /// Only the country code is set; the other tests pass null settings.
    /// </summary>
    private sealed class Settings : IIOMSettings
    {
        public Om.CountryCode CountryCode { get; set; }
    }

    private static string NewDirectory()
    {
        // A random name gives each test its own directory, so model.xml and result files never
        // collide between tests.
        string dir = Path.Combine(Path.GetTempPath(), "p078-" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// A frame of a column (nodes 1-2) and a beam (nodes 2-3) of one material, meeting in connection
    /// 1 at node 2; load case 1 (group 1) puts 10 kN down at node 3, combination 1 takes it 1.35 times.
    /// </summary>
    private static Om.OpenModel Frame(Om.Material.Material material)
    {
        var om = new Om.OpenModel();
        var n1 = new Om.Geometry3D.Point3D { Name = "N1", X = 0, Y = 0, Z = 0 };
        var n2 = new Om.Geometry3D.Point3D { Name = "N2", X = 0, Y = 0, Z = 3 };
        var n3 = new Om.Geometry3D.Point3D { Name = "N3", X = 5, Y = 0, Z = 3 };
        om.AddObject(n1);
        om.AddObject(n2);
        om.AddObject(n3);
        om.AddObject(material);
        // The UniqueName value comes back in the first test as the element's MPRLName.
        var css = new CrossSectionParameter { Name = "HEB200", CrossSectionType = Om.CrossSection.CrossSectionType.I, Material = new ReferenceElement(material) };
        css.Parameters.Add(new ParameterString { Name = "UniqueName", Value = "HEB200" });
        om.AddObject(css);

        // Adds a segment from a to b, an element on it and a member holding that element, all with
        // cross-section css, and returns the member.
        Member1D Member(string name, Om.Geometry3D.Point3D a, Om.Geometry3D.Point3D b)
        {
            var segment = new Om.Geometry3D.LineSegment3D { StartPoint = new ReferenceElement(a), EndPoint = new ReferenceElement(b) };
            om.AddObject(segment);
            var element = new Element1D { Name = name, Segment = new ReferenceElement(segment), CrossSectionBegin = new ReferenceElement(css) };
            om.AddObject(element);
            var member = new Member1D { Name = name, Elements1D = { new ReferenceElement(element) }, CrossSection = new ReferenceElement(css) };
            om.AddObject(member);
            return member;
        }

        // The tests treat the beam as member 2 and the column as member 1, as Forces(2, 1) and the
        // BIMItemId 2 selection show.
        Member1D column = Member("C1", n1, n2);
        Member1D beam = Member("B1", n2, n3);

        var group = new Om.Loading.LoadGroup { Name = "LG1", GroupType = Om.Loading.LoadGroupType.Variable, GammaQ = 1.5 };
        om.AddObject(group);
        // Newtons: -10000 is 10 kN acting down along Z.
        var load = new LoadInPoint { Name = "F1", ReferencePoint = new ReferenceElement(n3), Fz = -10000 };
        om.AddObject(load);
        var loadCase = new Om.Loading.LoadCase { Name = "LC1", LoadType = Om.Loading.LoadCaseType.typeVariable, LoadGroup = new ReferenceElement(group), LoadsInPoint = { new ReferenceElement(load) } };
        om.AddObject(loadCase);
        var combination = new Om.Loading.CombiInput { Name = "CO1", Items = { new Om.Loading.CombiItem { LoadCase = new ReferenceElement(loadCase), Coeff = 1.35 } } };
        om.AddObject(combination);

        om.AddObject(new ConnectionPoint
        {
            Name = "CON1",
            Node = new ReferenceElement(n2),
            ConnectedMembers = { new Om.Connection.ConnectedMember { MemberId = new ReferenceElement(column) }, new Om.Connection.ConnectedMember { MemberId = new ReferenceElement(beam) } },
        });
        return om;
    }

    /// <summary>
    /// SI values in pascals; the first test reads fy back from the imported material.
    /// </summary>
    private static MatSteelEc2 Steel() => new() { Name = "S355", E = 210e9, Poisson = 0.3, fy = 355e6, fu = 490e6 };

    private static string WriteModel(string dir, Om.OpenModel om)
    {
        string file = Path.Combine(dir, "model.xml");
        using var stream = File.Create(file);
        new XmlSerializer(typeof(Om.OpenModel)).Serialize(stream, om);
        return file;
    }

    /// <summary>
    /// One result at mid-span, AbsoluteRelative 0.5, with My = 25000 for the given member and load
    /// case ids.
    /// </summary>
    private static OpenModelResult Forces(int memberId, int loadCaseId) => new()
    {
        ResultOnMembers =
        {
            new ResultOnMembers
            {
                Members =
                {
                    new ResultOnMember
                    {
                        Member = new ResultMember { Id = memberId, MemberType = Om.Result.MemberType.Member1D },
                        Results = { new ResultOnSection { AbsoluteRelative = 0.5, Results = { new ResultOfInternalForces { Loading = new ResultOfLoading { Id = loadCaseId }, My = 25000 } } } },
                    },
                },
            },
        },
    };

    [Fact]
    public void Import_of_an_open_model_file_builds_nodes_members_loads_connections_and_results()
    {
        string dir = NewDirectory();
        string file = WriteModel(dir, Frame(Steel()));
        var results = Forces(2, 1);
        // Adds results for member 99, which the frame lacks, so the test can check that the import
        // keeps only member 2.
        results.ResultOnMembers[0].Members.AddRange(Forces(99, 1).ResultOnMembers[0].Members);
        // The results go beside the model under the model's file name with R appended.
        using (var stream = File.Create(file + "R"))
        {
            new XmlSerializer(typeof(OpenModelResult)).Serialize(stream, results);
        }

        // The import framework's call.
        IStructModelGenerator generator = new IDEAOpenFormatModelGenerator();
        // Starts null and is filled by Import through ref.
        IServiceInputParam project = null;
        // The third argument takes a library, an MprlManager in a later test, and the fourth the
        // settings; both are null here.
        IImportResult imported = generator.Import(dir, file, null, null, ref project);

        Assert.Equal(ImportStatus.Ok, imported.Status);
        // The project name is expected to be the full path of the imported file.
        Assert.Equal(file, project.ProjectName);
        var storage = project.StructuralModel.ContainerStorage;
        Assert.Equal(new[] { "N1", "N2", "N3" }, storage.GetContainer<CI.Geometry3D.Point3D>().Select(p => p.Name));

        var members = storage.GetContainer<IMember1D>().ToList();
        Assert.Equal(new[] { "C1", "B1" }, members.Select(m => m.Name));
        // members[1] is B1, whose single element runs from N2 to N3, so its end is (5, 3) in X and
        // Z.
        IElement1D beamElement = members[1].Elements1D.Single();
        Assert.Equal((5.0, 3.0), (beamElement.LineSegment.EndPoint.X, beamElement.LineSegment.EndPoint.Z));
        Assert.Equal("HEB200", beamElement.CrossSectionBegin.MPRLName);
        Assert.Equal(355e6, Assert.IsAssignableFrom<IMatSteel>(beamElement.CrossSectionBegin.Components.Items.Single().Material).fy);

        ILoadInPoint load = storage.GetContainer<ILoadInPoint>().Single();
        Assert.Equal((-10000.0, "LC1", "LG1"), (load.Fz, load.LoadCase.Name, load.LoadCase.LoadGroup.Name));
        Assert.Equal("N3", ((CI.Geometry3D.Point3D)load.Geometry).Name);
        Assert.Equal(1.35, storage.GetContainer<ICombiInput>().Single().Items.Single().Coeff);

        IConnectionPoint connection = storage.GetContainer<IConnectionPoint>().Single();
        Assert.Equal("N2", ((CI.Geometry3D.Point3D)connection.Node).Name);
        Assert.Equal(new[] { "C1", "B1" }, connection.ConnectedMembers.Select(c => c.DesignMember.Name));

        // The generator records itself by full type name under the key "ModelGenerator".
        var origin = Assert.IsType<StructuralModelOrigin>(storage.NamedInstanceMap["ModelGenerator"]);
        Assert.Equal("SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", origin.TypeName);

        // Only the results of the model's members are kept, in the standard solver's directory.
        string forcesFile = Path.Combine(dir, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation, StructuralModelTools.Creator.ResultsToSMCreator.InternalForcesFileName);
        using (var stream = File.OpenRead(forcesFile))
        {
            var kept = (OpenModelResult)new XmlSerializer(typeof(OpenModelResult)).Deserialize(stream);
            Assert.Equal(2, kept.ResultOnMembers.Single().Members.Single().Member.Id);
        }
        // The import adds one analysis descriptor, set to the standard solver type.
        Assert.Equal(GALVENO.Results.SolverType.K2D3DStandard, ((IAnalysisModelManagerProvider)project.StructuralModel).AnalysisModelManagerData.Descriptors.Single().AnalysisSolverType);
    }

    [Fact]
    public void Import_of_a_missing_file_reports_an_error()
    {
        IServiceInputParam project = null;
        // A file that does not exist yields an Error status instead of an exception.
        IImportResult imported = new IDEAOpenFormatModelGenerator().Import(NewDirectory(), "missing.xml", null, null, ref project);
        Assert.Equal(ImportStatus.Error, imported.Status);
    }

    /// <summary>
    /// France maps to the generic ECEN code and None to DEFAULT; CHN and India map to codes of the
    /// same name.
    /// </summary>
    [Theory]
    [InlineData(Om.CountryCode.CHN, CI.CountryCode.CHN)]
    [InlineData(Om.CountryCode.India, CI.CountryCode.India)]
    [InlineData(Om.CountryCode.France, CI.CountryCode.ECEN)]
    [InlineData(Om.CountryCode.None, CI.CountryCode.DEFAULT)]
    public void The_design_code_of_the_settings_is_taken_by_name(Om.CountryCode setting, CI.CountryCode expected)
    {
        string dir = NewDirectory();
        string file = WriteModel(dir, Frame(Steel()));
        IServiceInputParam project = null;

        new IDEAOpenFormatModelGenerator().Import(dir, file, null, new Settings { CountryCode = setting }, ref project);

        Assert.Equal(expected, project.StructuralModel.ContainerStorage.GetContainer<IProjectData>().Single().Code);
    }

    [Fact]
    public void Open_model_import_needs_a_project_or_a_known_library_and_scopes_share_items_and_defer_commits()
    {
        var generator = new IDEAOpenFormatModelGenerator();
        IServiceInputParam none = null;
        // With no project passed and no library known yet, the in-memory import returns false.
        Assert.False(generator.Import(Frame(Steel()), null, ref none, skipResults: true));

        // After a file import the generator knows a library and converts into that import's project.
        string dir = NewDirectory();
        IServiceInputParam imported = null;
        generator.Import(dir, WriteModel(dir, Frame(Steel())), new SyneLin.MprlManager.MprlManager(), null, ref imported);
        // none is still null, yet the call succeeds and adds the frame to the file import's
        // project, which then holds 2 + 2 = 4 members.
        Assert.True(generator.Import(Frame(Steel()), null, ref none, skipResults: true));
        Assert.Equal(4, imported.StructuralModel.ContainerStorage.GetContainer<IMember1D>().Count);

        generator = new IDEAOpenFormatModelGenerator();
        IServiceInputParam project = new StructModelFactory().Create(NewDirectory(), null, false);
        int commits = 0;
        // Counts Committed events, to check that DeferCommits holds them back.
        project.StructuralModel.Committed += (_, _) => commits++;
        // Both scopes end at the closing brace, where their disposal ends library reuse and the
        // deferral.
        using (generator.ReuseLibraryItems())
        using (generator.DeferCommits())
        {
            Assert.True(generator.Import(Frame(Steel()), null, ref project, skipResults: true));
            Assert.True(generator.Import(Frame(Steel()), null, ref project, skipResults: true));
            // Two imports ran inside the scopes, yet no commit was raised.
            Assert.Equal(0, commits);
        }

        var storage = project.StructuralModel.ContainerStorage;
        // Both frames are present (2 + 2 members) but share one material and one cross-section,
        // through ReuseLibraryItems.
        Assert.Equal(4, storage.GetContainer<IMember1D>().Count);
        Assert.Single(storage.GetContainer<IMaterial>());
        Assert.Single(storage.GetContainer<CI.StructModel.Libraries.CrossSection.ICrossSection>());

        generator.Import(Frame(Steel()), null, ref project, skipResults: true);
        // 2 counts every commit raised from the end of the scopes through this third import.
        Assert.Equal(2, commits);
    }

    [Fact]
    public void A_sub_structure_of_a_beam_and_its_connection_sorts_connections_and_classifies_concrete()
    {
        var generator = new IDEAOpenFormatModelGenerator();
        IServiceInputParam project = new StructModelFactory().Create(NewDirectory(), null, false);
        // Concrete instead of steel, so the sub-structure has concrete members to classify.
        generator.Import(Frame(new MatConcreteEc2 { Name = "C30/37", E = 33e9, Fck = 30e6 }), null, ref project, skipResults: true);

        // Selects member 2, the beam B1, and connection 1, CON1.
        ISubStructure subStructure = generator.SubStructureGenerator(
            [new PrideZa.Plugin.BIMItemId { Id = 2, Type = PrideZa.Plugin.BIMItemType.Member }, new PrideZa.Plugin.BIMItemId { Id = 1, Type = PrideZa.Plugin.BIMItemType.Connection }],
            project, isStabilityProject: false);

        IDesignMemberInSubStructure beam = subStructure.Geometry.RealMembers.Single();
        Assert.Equal("B1", beam.DesignMember.Name);
        Assert.Equal("CON1", beam.SortedConnections.Single().Name);
        // The column was not selected but meets the beam at CON1, so it appears among the near
        // members.
        Assert.Equal("C1", subStructure.Geometry.NearMembers.Single().Name);
        Assert.Equal(CI.StructModel.Structure.MemberType.Beam, beam.MemberData.MemberType);
        // The beam runs along X at constant Z, so it is classified as horizontal.
        Assert.Equal(CI.StructModel.Structure.Member1DType.Horizontal, ((IMember1D)beam.DesignMember.Members[0]).Member1DType);
    }

    [Fact]
    public void A_sub_structure_leaves_out_selected_items_that_the_model_does_not_hold()
    {
        var generator = new IDEAOpenFormatModelGenerator();
        IServiceInputParam project = new StructModelFactory().Create(NewDirectory(), null, false);
        generator.Import(Frame(Steel()), null, ref project, skipResults: true);

        // Member 99 and connection 99 match nothing in the frame.
        ISubStructure subStructure = generator.SubStructureGenerator(
            [new PrideZa.Plugin.BIMItemId { Id = 2, Type = PrideZa.Plugin.BIMItemType.Member }, new PrideZa.Plugin.BIMItemId { Id = 99, Type = PrideZa.Plugin.BIMItemType.Member },
             new PrideZa.Plugin.BIMItemId { Id = 1, Type = PrideZa.Plugin.BIMItemType.Connection }, new PrideZa.Plugin.BIMItemId { Id = 99, Type = PrideZa.Plugin.BIMItemType.Connection }],
            project, isStabilityProject: true);

        // Only the items the model holds end up in the sub-structure; the unknown ids drop out
        // without an error.
        Assert.Equal("B1", subStructure.Geometry.RealMembers.Single().DesignMember.Name);
        Assert.Equal("CON1", subStructure.Geometry.ConnectionPoints.Single().Name);
    }
}
