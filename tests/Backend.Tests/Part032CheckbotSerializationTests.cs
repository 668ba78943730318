/*
 * Tests the serializer slice for the checkbot data. A project with a check model, a connection
 * check and its result, three mappings and operator decisions is saved to JSON, loaded back
 * together with the geometric and physical members another slice owns, and compared. Helpers build
 * the project, split the repository's entities by namespace, and edit typed DTO objects in the
 * saved JSON at any depth, so the tests can lower versions, drop members and plant bad values.
 * Older documents must migrate on load, while newer versions, unknown type ids and a missing input
 * version must be refused with a matching cause.
 */
using System.Text.Json.Nodes;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Collections;
using DesignCode = PrideZa.DataModel.Connection.DesignCode;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using Xunit;
using G2P = PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using P2A = PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using Geometric = PrideZa.DataModel.Geometric.Entities;
using Physical = PrideZa.DataModel.Source.Physical.Entities;

namespace Backend.Tests;

public class Part032CheckbotSerializationTests
{
    /// <summary>
    /// With only the checkbot slice registered, the save writes only the checkbot entities; the
    /// others are handed to the load in memory.
    /// </summary>
    private static ModelSerializer Serializer() => new([new CheckbotSerializationSlice()]);

    /// <summary>
    /// Kept static so the migration test can compare the loaded decision with this exact one.
    /// </summary>
    private static readonly MappingDecision Decision = new()
    {
        Kind = MappingDecisionKind.EndpointPrediction,
        Stage = "ends",
        End = MappingDecisionEnd.Start,
        Subjects = [new() { Kind = MappingDecisionSubjectKind.AnalyticalNode, Id = Guid.NewGuid(), Key = "N4", Role = MappingDecisionSubjectRole.Chosen }],
        Metrics = [new() { Kind = MappingDecisionMetricKind.Distance, Value = 0.012, SubjectKey = "N4" }, new() { Kind = MappingDecisionMetricKind.Score, Value = 0.9 }],
    };

    /// <summary>
    /// The role decision carries an array of connection point ids; records compare arrays by
    /// reference, so the tests compare it with Assert.Equivalent.
    /// </summary>
    private static readonly MemberRoleDecision[] RoleDecisions = [new(12, PrideZa.DataModel.Source.Physical.Entities.ConnectedElementRole.Bar) { SwitchedConnectionPointIds = [3, 5] }];

    /// <summary>
    /// A checkbot project with its check model, a connection check with a result, the three mappings and
    /// operator decisions, together with the geometric and physical members they point at (which other slices save).
    /// </summary>
    private static Project Model()
    {
        // The mappings point at these members and this connection, but other slices save them.
        var geometricMember = new Geometric.Member();
        var connection = new Geometric.Connection();
        var physicalMember = new Physical.Member { Name = "B1" };
        // The element covers portion 0.25 to 1 over CAD 0 to 2.5; the physical map gets a copy
        // with a new id, so the two maps hold distinct entities.
        var element = new AnalyticalElementReference { PortionStart = 0.25, PortionEnd = 1, CadStart = 0, CadEnd = 2.5 };
        // Fields are set to non-default values so that a member lost on save or load shows up in
        // the comparisons.
        var memberMapping = new MemberMapping
        {
            GeometricMember = geometricMember,
            Type = MemberMappingType.OneToMany,
            SplitMode = MemberSplitMode.AtNodes,
            Signals = new MappingSignals { StartNodeFound = true, StartValidEndNodeCount = 2, Coverage = 0.75, EndEndType = AnalyticalEndpointCandidateConnectivity.Branching },
            Category = MappingCategory.Inferred,
            ReasonCodes = MappingReasonCodes.Gap | MappingReasonCodes.Overhang,
            EndEndMode = MemberEndMode.Trimmed,
            Decisions = [Decision],
            DroppedDecisionCount = 3,
            ConnectionReadPoints = [new() { Connection = connection.Id, ConnectionName = "C1", TCad = 0.5, Node = "N4", Source = ConnectionReadPointSource.Projection }],
            SegmentsToElements = EntityList.Create(new MemberSegmentToElements { Elements = EntityList.Create(element) }),
        };
        // InputVersion is set here; the refusal test sets it to null to make the result malformed.
        var result = new ConnectionCheckResult
        {
            AnalysisType = ConnectionAnalysisType.Buckling,
            MaxUtilizationPercent = 87.5,
            InputVersion = "7",
            Checks = EntityList.Create(new ConnectionCheckResultItem { Name = "Plates", Passed = true, UtilizationPercent = 87.5, LoadCase = "LC2" }),
        };
        var resultClass = new ResultClass { Name = "ULS", Items = EntityList.Create(new ResultClassItem()) };
        // The check refers to the same result class object the check model lists, so both resolve
        // to one entity.
        var check = new ConnectionCheck
        {
            Connection = connection,
            Results = EntityDictionary.Create(ConnectionAnalysisType.Buckling, result),
            ResultClass = resultClass,
            DeselectedLoadEffects = ["LE3"],
            IdentificationName = "C1",
        };
        // The dictionaries are keyed by the connection and member objects, which must resolve to
        // the loaded entities after load.
        var checkModel = new CheckModel
        {
            ConnectionChecks = EntityDictionary.Create(connection, check),
            ResultClasses = EntityList.Create(resultClass),
            CustomConversionApplications = EntityList<CustomConversionApplication>.Empty,
            GeometricToAnalyticalMap = new EntitiesMapping { Members = EntityDictionary.Create<Geometric.Member, MemberMappingBase>(geometricMember, memberMapping) },
            GeometricToPhysicalMap = new G2P.EntitiesMapping
            {
                Members = EntityDictionary.Create<Geometric.Member, G2P.MemberMappingBase>(geometricMember, new G2P.MemberToMembers { GeometricMember = geometricMember, PhysicalMembers = EntityList.Create(physicalMember) }),
                Connections = EntityDictionary.Create(connection, new G2P.ConnectionToConnections { GeometricConnection = connection, MemberIds = [physicalMember.Id], OriginalConnectionPointNodeId = 4 }),
            },
            PhysicalToAnalyticalMap = new P2A.EntitiesMapping
            {
                Members = EntityDictionary.Create(physicalMember, new P2A.MemberToMember1D { PhysicalMember = physicalMember, SegmentsToElements = EntityList.Create(new P2A.MemberSegmentToElements { Elements = EntityList.Create(element with { Id = Guid.NewGuid() }) }) }),
            },
            Alignment = new ModelAlignmentSettings(1, 2, 0, 0.5),
        };
        // The decision arrays are positional records keyed by member source id 12.
        return new Project
        {
            CheckModels = EntityList.Create(checkModel),
            CustomConversions = EntityList<CustomConversion>.Empty,
            ProjectName = "Hall",
            MemberRoleDecisions = RoleDecisions,
            MemberCrossSectionDecisions = [new(12, "IPE300")],
            MemberSplitDecisions = [new(12, 1.5, true)],
            MemberEndNormalizationDecisions = [new(12, false, PrideZa.DataModel.Geometric.Entities.MemberEndNormalizationChoice.Nearest)],
            DesignCode = DesignCode.AUS,
            SteelEdition = "2020",
            McSettingsSerialization = "{}",
        };
    }

    /// <summary>
    /// The model's entities: the checkbot ones, which this slice saves, and the geometric and physical members, which
    /// another slice saves and which are handed over as they are.
    /// </summary>
    private static (List<Entity> Saved, List<Entity> Others) Entities(Project project)
    {
        // A root over the project collects every entity reachable from it; the checkbot namespace
        // prefix decides which ones this slice saves.
        var all = new DataModelRoot([project]).GetRepository().GetAll().ToList();
        var saved = all.Where(e => e.GetType().Namespace!.StartsWith("PrideZa.DataModel.Checkbot")).ToList();
        return (saved, all.Except(saved).ToList());
    }

    /// <summary>Edits every DTO object of <paramref name="typeId"/> in the JSON, at any depth; returns how many it edited.</summary>
    private static int Rewrite(JsonNode node, string typeId, Action<JsonObject> edit)
    {
        int edited = 0;
        // A DTO object is recognised by its "$type" value; objects without it and plain values are
        // not edited.
        if (node is JsonObject dto && dto["$type"]?.GetValue<string>() == typeId)
        {
            edit(dto);
            edited++;
        }

        // Objects yield their property values, arrays their elements and anything else nothing; a
        // matched object is searched too, so nested DTOs of the same type are counted as well.
        foreach (var child in node switch { JsonObject o => o.Select(p => p.Value), JsonArray a => a, _ => [] })
        {
            // JSON null children are skipped.
            edited += child == null ? 0 : Rewrite(child, typeId, edit);
        }

        return edited;
    }

    /// <summary>Makes the DTOs of <paramref name="typeId"/> an older version by taking out the members it lacks.</summary>
    private static void Downgrade(JsonNode node, string typeId, int version, params string[] missing) =>
        Assert.Equal(1, Rewrite(node, typeId, dto =>
        {
            // Sets the version number the loader reads to pick its migration.
            dto["$version"] = version;
            // Remove must find each listed member, so a misspelled name fails the test instead of
            // passing silently.
            Array.ForEach(missing, member => Assert.True(dto.Remove(member)));
        }));

    [Fact]
    public void Project_with_mappings_decisions_and_check_results_round_trips()
    {
        var project = Model();
        var (saved, others) = Entities(project);
        var serializer = Serializer();

        string json = serializer.Save(saved);
        // The loaded entities are combined with the unsaved members in one root so the mapping
        // references resolve.
        var loaded = new DataModelRoot(serializer.Load(json).Concat(others)).GetRepository();

        // Every entity saves again to the same document.
        Assert.Equal(json, serializer.Save(saved.Select(e => loaded.GetById(e.Id))));
        // Entities without plain lists or entity dictionaries (which compare by reference) compare whole.
        Assert.All(saved.Where(e => e is ResultClass or ResultClassItem or ConnectionCheckResult or ConnectionCheckResultItem
            or AnalyticalElementReference or MemberSegmentToElements or P2A.MemberSegmentToElements or P2A.MemberToMember1D or G2P.MemberToMembers),
            e => Assert.Equal(e, loaded.GetById(e.Id)));

        var readProject = loaded.GetById<Project>(project.Id);
        // Role decisions hold an array, so equivalence compares their contents rather than
        // references.
        Assert.Equivalent(project.MemberRoleDecisions, readProject.MemberRoleDecisions, strict: true);
        Assert.Equal(project.MemberSplitDecisions, readProject.MemberSplitDecisions);
        Assert.Equal(project.MemberEndNormalizationDecisions, readProject.MemberEndNormalizationDecisions);
        // The read project's decision arrays are copied into the original, so record equality
        // checks every other member exactly.
        Assert.Equal(project with
        {
            MemberRoleDecisions = readProject.MemberRoleDecisions, MemberCrossSectionDecisions = readProject.MemberCrossSectionDecisions,
            MemberSplitDecisions = readProject.MemberSplitDecisions, MemberEndNormalizationDecisions = readProject.MemberEndNormalizationDecisions,
            ConnectionMemberSetDecisions = readProject.ConnectionMemberSetDecisions, ConnectedMemberModelTypeDecisions = readProject.ConnectedMemberModelTypeDecisions,
            ConnectedMemberSettingsDecisions = readProject.ConnectedMemberSettingsDecisions, MemberPositionDecisions = readProject.MemberPositionDecisions,
        }, readProject);

        var checkModel = readProject.CheckModels.Single();
        // ModelAlignmentSettings compares by value.
        Assert.Equal(new ModelAlignmentSettings(1, 2, 0, 0.5), checkModel.Alignment);
        var (connection, check) = checkModel.ConnectionChecks.Single();
        var result = check.Results[ConnectionAnalysisType.Buckling];
        Assert.Equal(("LE3", "ULS", (double?)87.5, "7", "Plates"), (check.DeselectedLoadEffects.Single(), check.ResultClass.Name, result.MaxUtilizationPercent, result.InputVersion, result.Checks.Single().Name));

        var (member, mapping) = checkModel.GeometricToAnalyticalMap.Members.Single();
        var readMapping = Assert.IsType<MemberMapping>(mapping);
        var original = (MemberMapping)project.CheckModels[0].GeometricToAnalyticalMap.Members[member];
        Assert.Equivalent(original.Decisions, readMapping.Decisions, strict: true);
        // Decisions and read points are taken from the original because they hold collections that
        // compare by reference; everything else must match exactly.
        Assert.Equal(original, readMapping with { Decisions = original.Decisions, ConnectionReadPoints = original.ConnectionReadPoints });
        // The references come back with the same ids as the originals.
        Assert.Equal((member.Id, connection.Id), (readMapping.GeometricMember.Id, checkModel.GeometricToPhysicalMap.Connections[connection].GeometricConnection.Id));
    }

    [Fact]
    public void Older_project_mapping_decision_signals_and_connection_mapping_are_migrated_on_load()
    {
        var project = Model();
        var (saved, others) = Entities(project);
        var serializer = Serializer();
        var document = JsonNode.Parse(serializer.Save(saved));
        // Version 1 of the project lacks these four members, which must load as their defaults.
        Downgrade(document, "checkbot-project", 1, "ConnectedMemberSettingsDecisions", "MemberSplitDecisions", "MemberPositionDecisions", "McSettingsSerialization");
        Downgrade(document, "mapping-decision", 1);
        // The model's signals have no path found and no scores, which are left out when written, as version 1 has them.
        Downgrade(document, "mapping-signals", 1);
        // Version 1 of the connection mapping lacks MergedByFeaNode.
        Downgrade(document, "connection-to-connections", 1, "MergedByFeaNode");

        var loaded = new DataModelRoot(serializer.Load(document.ToJsonString()).Concat(others)).GetRepository();

        var readProject = loaded.GetById<Project>(project.Id);
        // McSettingsSerialization was removed and reads as null; the other project fields survive
        // the downgrade.
        Assert.Equal(("Hall", DesignCode.AUS, "2020", null), (readProject.ProjectName, readProject.DesignCode, readProject.SteelEdition, readProject.McSettingsSerialization));
        Assert.Equivalent(RoleDecisions, readProject.MemberRoleDecisions, strict: true);
        // The removed split decisions load as an empty list, not null.
        Assert.Empty(readProject.MemberSplitDecisions);
        var mapping = loaded.GetAll<MemberMapping>().Single();
        // Version 1 decisions reach version 3 in two steps; version 1 signals had no PathFound, derived from the coverage.
        Assert.Equivalent(Decision, mapping.Decisions.Single(), strict: true);
        Assert.Equal(((MemberMapping)project.CheckModels[0].GeometricToAnalyticalMap.Members.Values.Single()).Signals with { PathFound = true }, mapping.Signals);
        var connection = loaded.GetAll<G2P.ConnectionToConnections>().Single();
        // The older connection mapping keeps its node id 4 and its member reference.
        Assert.Equal((4, others.OfType<Physical.Member>().Single().Id), (connection.OriginalConnectionPointNodeId, connection.MemberIds.Single()));
    }

    /// <summary>
    /// Each case edits one member of the single DTO of a type and names the cause the loader must
    /// report.
    /// </summary>
    [Theory]
    [InlineData("mapping-decision", "$version", "4", DtoFormatCause.VersionAboveCurrent)]
    [InlineData("mapping-signals", "$type", "\"mapping-verdict\"", DtoFormatCause.UnknownTypeId)]
    [InlineData("connection-check-result", "InputVersion", "null", DtoFormatCause.Malformed)]
    public void Nested_newer_version_unknown_type_id_or_missing_input_version_is_refused(string typeId, string member, string value, DtoFormatCause cause)
    {
        var serializer = Serializer();
        var document = JsonNode.Parse(serializer.Save(Entities(Model()).Saved));
        // Exactly one DTO of the type is edited; in the type case it gets an id the serializer
        // does not know.
        Assert.Equal(1, Rewrite(document, typeId, dto => dto[member] = JsonNode.Parse(value)));

        // The load throws DtoFormatException, whose Cause tells which check refused the document.
        Assert.Equal(cause, Assert.Throws<DtoFormatException>(() => serializer.Load(document.ToJsonString())).Cause);
    }
}
