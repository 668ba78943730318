/*
 * Builds one check model in memory and stores it through a single repository transaction. The
 * model holds a geometric beam and connection, a map from them to physical members, and a
 * connection check with one stress-strain result. The project adds member role and split
 * decisions. After reading the project back by id, the test checks the stored values, the lookups
 * in both directions across the geometric-to-physical map, and the effective role of each physical
 * member. Last, it checks that clearing the decisions keeps the rest of the project.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Source.Physical.Entities;
using Xunit;
using GeoEntities = PrideZa.DataModel.Geometric.Entities;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace Backend.Tests;

public class Part107CheckbotTests
{
    [Fact]
    public async Task Check_model_with_its_mappings_checks_and_decisions_reads_back_through_the_data_model()
    {
        // B1 is the only geometric member in the map, so every lookup from a physical member leads
        // back to it or to nothing.
        var beam = new GeoEntities.Member { Name = "B1", Segments = EntityList.Create(new GeoEntities.MemberSegment()) };
        var connection = new GeoEntities.Connection { Name = "C1", ReferencePoint = new Point3D(0, 0, 0), Members = EntityList<GeoEntities.ConnectedMember>.Empty };
        var geometry = new GeometricModel { Members = EntityList.Create(beam), Connections = EntityList.Create(connection) };
        // The column's source id of 0 is the one StableSourceId passes over. The beam maps to the
        // column first and then to the rafter, and the lookup below expects the rafter's 17.
        var column = new PhysicalMember { Name = "C", SourceId = 0, ConnectedMemberType = ConnectedElementRole.Main, MemberSegments = EntityList<MemberSegment>.Empty };
        var rafter = new PhysicalMember { Name = "R", SourceId = 17, ConnectedMemberType = ConnectedElementRole.Bar, MemberSegments = EntityList<MemberSegment>.Empty };
        // The brace is in no mapping, so GeometricMemberOf gives null for it, and with no decision
        // its Bar role comes through unchanged.
        var brace = new PhysicalMember { Name = "X", SourceId = 23, ConnectedMemberType = ConnectedElementRole.Bar, MemberSegments = EntityList<MemberSegment>.Empty };

        // Both the column and the rafter are listed as members of the connection, but only the
        // column is listed as structural. That split is what makes the column Analyzed and leaves
        // the rafter to its decision.
        var map = new EntitiesMapping
        {
            Members = new Dictionary<GeoEntities.Member, MemberMappingBase>
            {
                [beam] = new MemberToMembers { GeometricMember = beam, PhysicalMembers = EntityList.Create(column, rafter) },
            }.ToEntityDictionary(),
            Connections = new Dictionary<GeoEntities.Connection, ConnectionToConnections>
            {
                [connection] = new ConnectionToConnections { GeometricConnection = connection, MemberIds = [column.Id, rafter.Id], StructuralMemberIds = [column.Id] },
            }.ToEntityDictionary(),
        };
        var result = new ConnectionCheckResult
        {
            AnalysisType = ConnectionAnalysisType.StressStrain,
            Passed = true,
            InputVersion = "7",
            Checks = EntityList.Create(new ConnectionCheckResultItem { Name = "Plates", Passed = true, UtilizationPercent = 42 }),
        };
        var check = new ConnectionCheck
        {
            Connection = connection,
            Results = new Dictionary<ConnectionAnalysisType, ConnectionCheckResult> { [ConnectionAnalysisType.StressStrain] = result }.ToEntityDictionary(),
            IdentificationName = "Joint C1",
        };
        var checkModel = new CheckModel
        {
            CheckGeometry = geometry,
            GeometricToPhysicalMap = map,
            ConnectionChecks = new Dictionary<GeoEntities.Connection, ConnectionCheck> { [connection] = check }.ToEntityDictionary(),
            ResultClasses = EntityList.Create(new ResultClass { Name = "ULS", Items = EntityList<ResultClassItem>.Empty }),
            CustomConversionApplications = EntityList<CustomConversionApplication>.Empty,
            Alignment = new ModelAlignmentSettings(1, 2, 3, 0.5),
        };
        // Set is given an existing decision for source id 17 plus a new one for 17, and Add is
        // given a duplicate split. The read-back expects one entry in each list, with the rafter's
        // role being Switched.
        var project = new Project
        {
            ProjectName = "Hall",
            Geometry = geometry,
            CheckModels = EntityList.Create(checkModel),
            CustomConversions = EntityList<CustomConversion>.Empty,
            MemberRoleDecisions = MemberRoleDecisions.Set([new MemberRoleDecision(17, ConnectedElementRole.Analyzed)], new MemberRoleDecision(17, ConnectedElementRole.Switched)),
            MemberSplitDecisions = MemberSplitDecisions.Add([new MemberSplitDecision(17, 0.5, false)], new MemberSplitDecision(17, 0.5, false)),
        };

        // The root is seeded with the geometry and all three physical members, including the brace
        // that nothing maps.
        var root = new DataModelRoot([geometry, column, rafter, brace]);
        var repository = root.GetRepository();
        // Update runs inside the transaction; everything asserted afterwards goes through the
        // object read back by id.
        await root.ExecuteInTransactionAsync(() => repository.Update(project));

        var read = repository.GetById<Project>(project.Id);
        var readModel = read.CheckModels.Single();
        Assert.Equal(("Hall", geometry.Id), (read.ProjectName, read.Geometry!.Id));
        Assert.Equal(new ModelAlignmentSettings(1, 2, 3, 0.5), readModel.Alignment);
        var readCheck = readModel.ConnectionChecks.Values.Single();
        Assert.Equal(("Joint C1", connection.Id), (readCheck.IdentificationName, readCheck.Connection.Id));
        var readResult = readCheck.Results[ConnectionAnalysisType.StressStrain];
        Assert.Equal(("7", 42.0), (readResult.InputVersion, readResult.Checks.Single().UtilizationPercent));

        // Lookups across the geometric-to-physical map: the first non-zero source id, and the way back.
        var readBeam = readModel.CheckGeometry!.Members.Single();
        // The beam's physical members are walked in map order: the column has 0, the rafter has
        // 17, so the result is 17.
        Assert.Equal(17, MemberMap.StableSourceId(readModel, readBeam));
        Assert.Equal(beam.Id, MemberMap.GeometricMemberOf(readModel, rafter)!.Id);
        Assert.Null(MemberMap.GeometricMemberOf(readModel, brace));

        // A decision wins; otherwise structural in a connection is Analyzed, a bar stays a bar.
        Assert.Single(read.MemberRoleDecisions);
        Assert.Single(read.MemberSplitDecisions);
        // EffectiveRoles returns a function from physical member to role. Column: no decision and
        // structural in a connection, so Analyzed. Rafter: its decision, Switched. Brace: no
        // decision and not mapped, so Bar.
        var roles = MemberRoleDecisions.EffectiveRoles(read.MemberRoleDecisions, readModel.GeometricToPhysicalMap);
        Assert.Equal(
            new[] { ConnectedElementRole.Analyzed, ConnectedElementRole.Switched, ConnectedElementRole.Bar },
            new[] { roles(column), roles(rafter), roles(brace) });

        // Clearing drops the model-modifying decisions and keeps the rest of the project.
        var cleared = ModelDecisions.Cleared(read);
        // Only the role and split decisions are emptied; the project name and its single check
        // model remain.
        Assert.Empty(cleared.MemberRoleDecisions);
        Assert.Empty(cleared.MemberSplitDecisions);
        Assert.Equal(("Hall", 1), (cleared.ProjectName, cleared.CheckModels.Count));
    }
}
