/*
 * Checks that a geometric model goes through ModelSerializer and comes back equal, including
 * documents saved by older versions and a pre-release layout. Model builds a small but linked
 * graph: one member used twice in a connection, a cut between those two uses, a design operation
 * wrapper, a group and an unassigned weld. SavedModel saves it to JSON so a test can edit single
 * documents, which Document finds by $type and an optional match, before loading them again.
 * Loaded entities are looked up by id through a DataModelRoot repository.
 */
using System.Text.Json.Nodes;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using Member = PrideZa.DataModel.Geometric.Entities.Member;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using PrideZa.ModelCoordinator.Serialization.Host;
using Xunit;

namespace Backend.Tests;

public class Part094GeometricSerializationTests
{
    /// <summary>
    /// A new serializer per call, over all the slices of the serialized model.
    /// </summary>
    private static ModelSerializer Serializer() => new(SerializedModel.Slices());

    /// <summary>A geometric model of one member meeting itself in one designed connection, with a group and an
    /// unassigned weld.</summary>
    internal static GeometricModel Model()
    {
        var steel = new MaterialSteelHKG { Name = "S355", Fy = 355e6, Fu = 490e6, E = 210e9, Poisson = 0.3, GammaOVfy = 1.1 };
        var css = new SingleComponentCrossSection
        {
            UserName = "IPE300",
            Shape = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071, WebFlangeRadius = 0.015 },
            Material = steel,
        };
        var segment = new MemberSegment
        {
            BeginCss = css,
            EndCss = css,
            BeginEccentricity = new Vector3D(0, 0.1, 0),
            EndEccentricity = new Vector3D(0, 0, 0),
            EccentricityReference = EccentricityReference.Global,
            InsertionPoint = InsertionPoints.MiddleTop,
            ReferenceLine = new LineSegment3D { StartPoint = new Point3D(0, 0, 0), EndPoint = new Point3D(4, 0, 0) },
            Lcs = new LocalCoordinateSystem { Origin = new Point3D(0, 0, 0), XAxis = new Vector3D(1, 0, 0), YAxis = new Vector3D(0, 1, 0), ZAxis = new Vector3D(0, 0, 1) },
        };
        var member = new Member
        {
            Name = "B1",
            Segments = EntityList.Create(segment),
            RotationX = 0.25,
            EndNormalization = new MemberEndNormalization { Outcome = MemberEndNormalizationOutcome.Moved, Applied = true, Move = -0.02, CounterpartName = "C1", Limit = 0.05 },
        };
        // The same member appears twice, once bearing and once connected, and the connected use
        // points back at the bearing one as its force face.
        var bearing = new ConnectedMember { Member = member, IsBearing = true, OrderInTopology = 0, ModelType = MemberModelType.Column, TheoreticalLengthY = 3.5 };
        var connected = new ConnectedMember { Member = member, OrderInTopology = 1, ForcesFaceMember = bearing, AnalysisForcesPosition = 0.2 };
        // The cut refers to both uses of the member, so loading must resolve two references within
        // one connection.
        var cut = new CutOperation { Name = "CUT1", IsActive = true, Member = new MemberTarget { Member = connected }, CutBy = new MemberTarget { Member = bearing }, Offset = 0.01, WebsWeld = new WeldData { Size = 0.004, Type = WeldType.Fillet } };
        // The design wraps its cut with provenance, source 7, user edited and signature "sig",
        // which later tests strip out or rewrite.
        var connection = new PrideZa.DataModel.Geometric.Entities.Connection
        {
            Name = "CON1",
            ReferencePoint = new Point3D(4, 0, 0),
            Members = EntityList.Create(bearing, connected),
            Design = new ConnectionDesign { Operations = EntityList.Create(new ConnectionDesignOperation { Operation = cut, SourceId = 7, IsUserEdited = true, BaselineSignature = "sig" }) },
            TopologyCode = 42,
            UserParagraph = "P1",
        };
        // The weld targets the connected member and carries an array of edge indices, which needs
        // its own check in the round trip.
        var weld = new WeldOperation { Name = "W1", MemberOrPlate = new MemberTarget { Member = connected }, FirstPlateEdgeIndex = [1, 2], Weld = new WeldData { Size = 0.005, Type = WeldType.Fillet } };
        // Every collection is set, the unused ones as empty lists.
        return new GeometricModel
        {
            Members = EntityList.Create(member),
            Connections = EntityList.Create(connection),
            ConnectionGroups = EntityList.Create(new ConnectionGroup { Name = "G1", MasterConnection = connection, ChildConnections = EntityList.Create(connection) }),
            CrossSections = EntityList.Create<CrossSection>(css),
            SteelMaterials = EntityList.Create<MaterialSteel>(steel),
            UnassignedOperations = EntityList.Create(new ConnectionDesignOperation { Operation = weld, IsGenerated = true }),
            ConcreteMaterials = [],
            ReinforcementMaterials = [],
            WeldingMaterials = [],
            BoltGrades = [],
            BoltAssemblies = [],
            AnchorAssemblies = [],
            HeadedStudGrades = [],
            Pins = [],
        };
    }

    [Fact]
    public void Geometric_model_with_its_members_connections_and_operations_round_trips()
    {
        var model = Model();
        var serializer = Serializer();
        // GetAll gives both the entities to save and the list to compare against after loading.
        var saved = new DataModelRoot([model]).GetRepository().GetAll();

        // Save and then Load, with a new root over the loaded entities so they can be looked up by
        // id.
        var loaded = new DataModelRoot(serializer.Load(serializer.Save(saved))).GetRepository();

        // Same number of entities, then each compared with its loaded twin by id.
        Assert.Equal(saved.Count(), loaded.GetAll().Count());
        foreach (var entity in saved)
        {
            var read = loaded.GetById<Entity>(entity.Id);
            // A list held by a record compares by reference in the record's own equality.
            if (entity is WeldOperation weld)
            {
                Assert.Equal(weld.FirstPlateEdgeIndex, ((WeldOperation)read).FirstPlateEdgeIndex);
                // Once the contents match, the loaded record takes the original array so the
                // whole-record comparison can pass.
                read = (WeldOperation)read with { FirstPlateEdgeIndex = weld.FirstPlateEdgeIndex };
            }

            Assert.Equal(entity, read);
        }

        // The references resolve against the loaded model.
        var cut = (CutOperation)loaded.GetById<ConnectionDesign>(model.Connections[0].Design!.Id)!.Operations[0].Operation!;
        // The cut's member target must be the connected member, the second in the connection's
        // list, by id.
        Assert.Equal(("CUT1", model.Connections[0].Members[1].Id), (cut.Name, ((MemberTarget)cut.Member!).Member!.Id));
    }

    private static (GeometricModel Model, ModelSerializer Serializer, JsonNode Saved) SavedModel()
    {
        var model = Model();
        var serializer = Serializer();
        // Parsed so tests can edit documents as JSON nodes before loading.
        return (model, serializer, JsonNode.Parse(serializer.Save(new DataModelRoot([model]).GetRepository().GetAll())));
    }

    /// <summary>
    /// First throws when no document matches, so a missing type fails the test at once.
    /// </summary>
    private static JsonObject Document(JsonNode saved, string typeId, Func<JsonObject, bool> match = null) =>
        saved["documents"]!.AsArray().Select(d => d!.AsObject()).First(d => (string)d["$type"] == typeId && (match == null || match(d)));

    [Fact]
    public void Documents_of_older_versions_are_migrated_to_the_current_ones_on_load()
    {
        var (model, serializer, saved) = SavedModel();
        var connected = model.Connections[0].Members[1];
        // Version 1 of a connected member had no force positions or theoretical lengths.
        var connectedDocument = Document(saved, "connected-member", d => (Guid)d["Id"] == connected.Id);
        // Version 1 makes the loader run every migration from there.
        connectedDocument["$version"] = 1;
        foreach (var member in new[] { "ForcesIn", "ForcesPosition", "ForcesPositionBegin", "ForcesPositionPerSide", "AnalysisForcesPosition", "AnalysisForcesPositionBegin", "ForcesFaceMember", "TheoreticalLengthY", "TheoreticalLengthZ" })
        {
            connectedDocument.Remove(member);
        }

        // A member end normalization of version 1 goes to 2 and then to 3.
        Document(saved, "geometric-member")["EndNormalization"]!["$version"] = 1;

        // Loading from the edited text is what runs the migrations.
        var loaded = new DataModelRoot(serializer.Load(saved.ToJsonString())).GetRepository();

        // The force face member and the analysis position were set in the original and are lost at
        // version 1, so they compare as null; the other removed fields were unset in the original,
        // so the rest must compare equal.
        Assert.Equal(connected with { ForcesFaceMember = null, AnalysisForcesPosition = null }, loaded.GetById<ConnectedMember>(connected.Id));
        // The normalization migrated from version 1 must equal the current one field by field.
        Assert.Equal(model.Members[0].EndNormalization, loaded.GetById<Member>(model.Members[0].Id)!.EndNormalization);
    }

    [Fact]
    public void Operations_listed_by_their_owners_in_a_pre_release_document_are_wrapped_with_their_provenance()
    {
        var (model, serializer, saved) = SavedModel();
        var design = model.Connections[0].Design!;
        var cut = design.Operations[0].Operation!;
        var weld = model.UnassignedOperations[0].Operation!;
        // Before the wrappers, the design and the model listed the operations themselves.
        var documents = saved["documents"]!.AsArray();
        // ToList copies the matches first, so removing from the array does not disturb the
        // enumeration.
        foreach (var wrapper in documents.Where(d => (string)d!["$type"] == "connection-design-operation").ToList())
        {
            documents.Remove(wrapper);
        }

        // The design and the model now list operation ids as plain strings, the pre-release shape.
        Document(saved, "connection-design")["Operations"] = new JsonArray(cut.Id.ToString());
        Document(saved, "geometric-model")["UnassignedOperations"] = new JsonArray(weld.Id.ToString());
        // Read returns the documents for FindUnwrappedOperations and Wrap to work on before
        // Restore builds the model.
        var read = serializer.Read(saved.ToJsonString());

        // Both the cut under the design and the weld under the model are found; compared as sets,
        // since their order is not asserted.
        Assert.Equal(new[] { cut.Id, weld.Id }.ToHashSet(), OperationProvenanceRescue.FindUnwrappedOperations(read).ToHashSet());
        // Provenance per operation id; the cut gains an original model id it did not have before,
        // which the load must keep.
        var provenance = new Dictionary<Guid, PreReleaseOperationProvenance>
        {
            [cut.Id] = new() { SourceId = 7, OriginalModelId = "M1", IsUserEdited = true, BaselineSignature = "sig" },
            [weld.Id] = new() { SourceId = 8, IsGenerated = true },
        };
        // Wrap puts each listed operation inside a wrapper built from its provenance, and Restore
        // loads the wrapped set.
        var loaded = new DataModelRoot(serializer.Restore(OperationProvenanceRescue.Wrap(read, provenance))).GetRepository();

        var designed = Assert.Single(loaded.GetById<ConnectionDesign>(design.Id)!.Operations);
        Assert.Equal((cut.Id, 7, "M1", true, "sig"), (designed.Operation!.Id, designed.SourceId, designed.OriginalModelId, designed.IsUserEdited, designed.BaselineSignature));
        var unassigned = Assert.Single(loaded.GetById<GeometricModel>(model.Id)!.UnassignedOperations);
        // The weld comes back as the model's single unassigned operation, with source 8 and its
        // generated flag.
        Assert.Equal((weld.Id, 8, true), (unassigned.Operation!.Id, unassigned.SourceId, unassigned.IsGenerated));
    }

    [Fact]
    public void A_document_set_listing_both_wrappers_and_unwrapped_operations_is_refused()
    {
        var (model, serializer, saved) = SavedModel();
        // The model still lists its wrapper while the design lists its operation itself.
        Document(saved, "connection-design")["Operations"] = new JsonArray(model.Connections[0].Design!.Operations[0].Operation!.Id.ToString());

        // The mixed layout is refused while looking for unwrapped operations, before anything is
        // wrapped.
        Assert.Throws<DtoFormatException>(() => OperationProvenanceRescue.FindUnwrappedOperations(serializer.Read(saved.ToJsonString())));
    }
}
