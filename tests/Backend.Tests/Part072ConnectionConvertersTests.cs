using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using PrideZa.ConnectionChecks.IdeaProject.Models;
using PrideZa.ConnectionChecks.IdeaProject.Services;
using PrideZa.ConnectionChecks.Models;
using PrideZa.ConnectionChecks.Service;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Loading;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Connection;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using SyneLin.Connections;
using SyneLin.WsLibCssService;
using Xunit;
using Connection = PrideZa.DataModel.Connection.Connection;
using DataContractSide = PrideZa.DataModel.Converters.Connection.DataContract;
using DataModelSide = PrideZa.DataModel.Converters.Connection.DataModel;

namespace Backend.Tests;

public class Part072ConnectionConvertersTests
{
    /// <summary>
    /// One dictionary implements both provider interfaces. Members registered while converting to
    /// the legacy model are therefore looked up by the same beam id when converting back.
    /// </summary>
    private sealed class MemberMap : DataModelSide.IDataContractMemberMapProvider, IModelMemberMapProvider
    {
        private readonly Dictionary<int, MemberBase> members = new();

        /// <summary>
        /// A repeated beam id overwrites the earlier member rather than throwing.
        /// </summary>
        public void RegisterMember(int beamId, MemberBase member) => members[beamId] = member;

        /// <summary>
        /// On a miss, member is the default (null), and the memberMap built in the first test
        /// stores that null.
        /// </summary>
        public bool TryGetMember(int beamId, out MemberBase member) => members.TryGetValue(beamId, out member);
    }

    /// <summary>
    /// Each value becomes one layer with a repeat count of 1, so Rows(0.05, 0.1) gives two layers
    /// and Rows() gives an empty list.
    /// </summary>
    private static GridPositions Rows(params double[] values) =>
        new() { Values = ImmutableList.Create(values.Select(v => new RepeatedValue { Value = v, RepeatCount = 1 }).ToImmutableList()) };

    /// <summary>
    /// An active bar with zero offset and identity axes; tests derive variants with a with
    /// expression, so only the changed properties differ.
    /// </summary>
    private static Member Bar(string name, CrossSection css) => new()
    {
        Name = name, IsActive = true, CrossSection = css, ModelType = MemberModelType.BarNode, ForcesIn = MemberForcesIn.Start,
        DefinedBy = MemberDefinitionType.ByAngle, ConnectedBy = ConnectedBy.WorkingLine,
        Offset = new Vector3D(0, 0, 0), AxisX = new Vector3D(1, 0, 0), AxisY = new Vector3D(0, 1, 0), AxisZ = new Vector3D(0, 0, 1),
    };

    /// <summary>
    /// A legacy model built from the default data contract for the given code; the factory takes it
    /// as the base whose library data the converted project keeps.
    /// </summary>
    private static IIdeaProjectModel Original(CodeType code) =>
        new IdeaProjectModelManager(new IdeaProjectModelFactory()).CreateModel("P", ConDataContract.CreateDefault(code));

    [Fact]
    public void ProjectWithTwoMembersPlateAndBoltGridBecomesLegacyProjectAndPlateReadsBack()
    {
        // One steel material object is shared by the plate and both sections, so reference
        // equality on the way back proves the library returned the same instance.
        var steel = new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6 };
        var heb = new SingleComponentCrossSection { Material = steel, Shape = new SteelRolledI { Width = 0.3, Height = 0.3, FlangeThickness = 0.019, WebThickness = 0.011 } };
        var ipe = new SingleComponentCrossSection { Material = steel, Shape = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071 } };
        var bolt = new BoltAssembly { Name = "M20", Diameter = 0.02, Borehole = 0.022 };
        // The column and the beam use different sections, so the cross-section assert below can
        // tell which one the beam named B carries.
        Member column = Bar("C", heb), beam = Bar("B", ipe);
        var plate = new StiffeningPlateOperation
        {
            Name = "PL1", IsActive = true, PlateData = new Plate { Material = steel, Thickness = 0.02 },
            Shape = PlateShape.Rectangle, Width = 0.3, Height = 0.4, PlateType = StiffeningPlateType.VerticalStiffener,
            Positioning = new JointPositioning { Offset = new Point3D(0.1, 0, 0.2), Rotation = new Point3D(0, 0, 0) },
            Weld = new WeldData { Type = WeldType.Fillet, Size = 0.005, Material = new MaterialWeldingEN { Name = "E42" } },
        };
        // The grid connects the plate's first plate and the column; its top rows use two offsets,
        // the left row one, and the bottom and right rows none.
        var grid = new BoltGridOperation
        {
            Name = "BG1", IsActive = true,
            ConnectedItems = EntityList.Create<TargetBase>(new PlateTarget { Operation = plate, PlateIndex = 0 }, new MemberTarget { Member = column }),
            BoltGrid = new BoltGrid
            {
                BoltAssembly = bolt, ShearForceTransfer = BoltShearTransfer.BasicMaterial,
                Geometry = new OrthogonalGeometry { RowsGridLayout = GridLayout.Row, TopLayers = Rows(0.05, 0.1), LeftLayers = Rows(0.06), BottomLayers = Rows(), RightLayers = Rows(), HorizontalEdgeDistance = 0.04, VerticalEdgeDistance = 0.035 },
            },
        };
        var project = new Project
        {
            Name = "P",
            Connections = EntityList.Create(new Connection
            {
                Name = "CON1", DesignCode = DesignCode.EN, AnalysisType = AnalysisType.UltimateLimitState,
                Members = EntityList.Create(column, beam), Operations = EntityList.Create<Operation>(plate, grid),
                LoadEffects = EntityList.Create<AnalysisLoadEffects>(),
            }),
        };
        // The mock is passed as all three library sources and hands back the same objects it was
        // given, which the Assert.Same checks rely on.
        var library = new LibraryDataMock();
        var map = new MemberMap();

        // The set holds only the grid's id, and the asserts below expect the grid's command with
        // Imported false and the plate's command, which is left out of the set, with Imported
        // true.
        IIdeaProjectModel legacy = new DataModelSide.ConvertersFactory(Original(CodeType.EN), library, library, library, map)
            .CreateProjectConverter().Convert(project, new HashSet<Guid> { grid.Id });

        ConnData connection = Assert.Single(legacy.DataContract.Connections.Values);
        Assert.Equal(("CON1", CodeType.EN), (connection.Header.Name, connection.Header.DesignCode));
        Assert.Equal(2, connection.Beams.Count);
        // The beam's property item 1 resolves through the library to the IPE-like section object
        // itself, not a copy.
        Assert.Same(ipe, library.GetCrossSection(connection.Beams.Values.Single(b => b.Name == "B").Data.ReadObject<CssOpCmdProp>(1)));
        OpCommandData plateCommand = connection.OpCommands.Values.Single(c => c.Name == "PL1");
        OpCommandData gridCommand = connection.OpCommands.Values.Single(c => c.Name == "BG1");
        Assert.Equal((ConnectionCmdTypes.GeneralPlateCommandGuid, true), (plateCommand.CommandId, plateCommand.Imported));
        Assert.Equal((ConnectionCmdTypes.FastenerGridCommandGuid, false), (gridCommand.CommandId, gridCommand.Imported));
        // The bolt assembly is stored as a library reference under the connectors item id and
        // resolves back to the original object.
        Assert.Same(bolt, library.GetBoltAssembly(gridCommand.Data.ReadObject<BoltAssemblyOpCmdProp>((int)ConnectorsSubLibCmd3.myID.BoltAssembly)));
        Assert.Equal(2, gridCommand.Data.ReadInt(1));

        // Rebuilds the beam-id-to-member lookup from the map the outward conversion filled, which
        // the reverse operation converter needs to resolve member targets.
        var memberMap = connection.Beams.Keys.ToDictionary(id => id, id => map.TryGetMember(id, out MemberBase m) ? m : null);
        // The reverse converter reads from a data contract created for this connection's id, not
        // from the legacy model directly.
        var contract = new ConnectionDataModelService().CreateConnectionDataModel(connection.Header.ConnectionID, legacy).DataContract;
        var back = Assert.IsType<StiffeningPlateOperation>(new DataContractSide.OperationFromLibDataConverter()
            .Convert(contract.OpCommands[plateCommand.Id], memberMap, null, null, library, library, library));
        // Width, height, thickness and the material instance all survive the round trip.
        Assert.Equal((0.3, 0.4, 0.02, steel), (back.Width, back.Height, back.PlateData.Thickness, back.PlateData.Material));
        Assert.Equal(new Point3D(0.1, 0, 0.2), Assert.IsType<JointPositioning>(back.Positioning).Offset);
        Assert.Equal(0.005, back.Weld.Size);
    }

    [Fact]
    public void ProjectWithEndPlateGoesToLegacyAndBackWithMembersPlateAndShearTransfer()
    {
        var steel = new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6 };
        var css = new SingleComponentCrossSection { Material = steel, Shape = new SteelRolledI { Width = 0.3, Height = 0.3, FlangeThickness = 0.019, WebThickness = 0.011 } };
        var weld = new WeldData { Type = WeldType.Fillet, Size = 0.005, Material = new MaterialWeldingEN { Name = "E42" } };
        // The beam differs from the defaults in geometric type, definition and connection, so the
        // member assert can show that those three fields survive the round trip.
        Member column = Bar("C", css), beam = Bar("B", css) with { GeometricType = GeometricType.Centerline, DefinedBy = MemberDefinitionType.ByStartOffset, ConnectedBy = ConnectedBy.Weld };
        var endPlate = new EndPlateOperation
        {
            Name = "EP1", IsActive = true, Member1 = new MemberTarget { Member = beam }, Member2 = new MemberTarget { Member = column },
            PlateData = new Plate { Material = steel, Thickness = 0.02 }, ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType.Bolted,
            OriginDimensions = OriginDimensions.LeftTop, Width = 0.2, Height = 0.4, WebsWeld = weld, FlangesWeld = weld, PlateWeld = weld,
            BoltGrid = new BoltGrid
            {
                BoltAssembly = new BoltAssembly { Name = "M20", Diameter = 0.02, Borehole = 0.022 }, ShearForceTransfer = BoltShearTransfer.DetailedMaterial,
                Geometry = new RadialGeometry { PolarInput = PolarBoltInputType.Repeating, Radii = Rows(0.1), Counts = new PolarBoltCounts { Values = ImmutableList.Create(4) } },
            },
        };
        var project = new Project
        {
            Name = "P",
            Connections = EntityList.Create(new Connection
            {
                Name = "CON1", DesignCode = DesignCode.EN, AnalysisType = AnalysisType.UltimateLimitState,
                Members = EntityList.Create(column, beam), Operations = EntityList.Create<Operation>(endPlate), LoadEffects = EntityList.Create<AnalysisLoadEffects>(),
            }),
        };
        var library = new LibraryDataMock();
        var map = new MemberMap();
        // An empty id set is passed, so no operation is singled out as in the first test.
        IIdeaProjectModel legacy = new DataModelSide.ConvertersFactory(Original(CodeType.EN), library, library, library, map)
            .CreateProjectConverter().Convert(project, new HashSet<Guid>());

        // The reverse direction uses the same library and member map, so members and library
        // objects resolve to the instances created above.
        Connection back = Assert.Single(new DataContractSide.ConvertersFactory(library, library, library, map)
            .CreateProjectConverter().Convert(legacy, new ConnectionDataModelService()).Connections);

        var members = back.Members.OfType<Member>().Select(m => (m.Name, m.GeometricType, m.DefinedBy, m.ConnectedBy));
        // Compares name and the three settings per member in order, column first and then beam,
        // matching the order in which the members were listed.
        Assert.Equal(new[] { column, beam }.Select(m => (m.Name, m.GeometricType, m.DefinedBy, m.ConnectedBy)), members);
        var plate = Assert.IsType<EndPlateOperation>(Assert.Single(back.Operations));
        Assert.Equal((endPlate.ConnectionType, endPlate.OriginDimensions, 0.2, 0.4, 0.02, steel), (plate.ConnectionType, plate.OriginDimensions, plate.Width, plate.Height, plate.PlateData.Thickness, plate.PlateData.Material));
        // The detailed shear transfer setting and the single radial count of 4 come back
        // unchanged.
        Assert.Equal(BoltShearTransfer.DetailedMaterial, plate.BoltGrid.ShearForceTransfer);
        Assert.Equal([4], Assert.IsType<RadialGeometry>(plate.BoltGrid.Geometry).Counts.Values);
    }

    [Fact]
    public void CircularOpeningGoesToLegacyAsACircle()
    {
        var steel = new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6 };
        var css = new SingleComponentCrossSection { Material = steel, Shape = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071 } };
        Member beam = Bar("B", css);
        // The opening targets plate index 2 of the beam's section and is circular, so only the
        // diameter, not a width or height, sizes it.
        var opening = new OpeningOperation
        {
            Name = "OP1", IsActive = true, CrossSectionPart = new MemberPlateTarget { Member = beam, PlateIndex = 2 },
            Shape = OpeningShape.Circular, XPosition = 0.2, Diameter = 0.05, StiffenerPlateData = new Plate { Material = steel, Thickness = 0.01 },
        };
        var project = new Project
        {
            Name = "P",
            Connections = EntityList.Create(new Connection
            {
                Name = "CON1", DesignCode = DesignCode.EN, AnalysisType = AnalysisType.UltimateLimitState,
                Members = EntityList.Create(beam), Operations = EntityList.Create<Operation>(opening), LoadEffects = EntityList.Create<AnalysisLoadEffects>(),
            }),
        };
        var library = new LibraryDataMock();

        IIdeaProjectModel legacy = new DataModelSide.ConvertersFactory(Original(CodeType.EN), library, library, library, new MemberMap())
            .CreateProjectConverter().Convert(project, new HashSet<Guid>());

        OpCommandData command = Assert.Single(Assert.Single(legacy.DataContract.Connections.Values).OpCommands.Values);
        // The shape is read as an integer-typed enum and must come out as the legacy circle code.
        Assert.Equal(SyneLin.Connections.Data.PlateShapeCode.Circle, command.Data.ReadEnum<SyneLin.Connections.Data.PlateShapeCode>((int)OpeningLibCmd.OpeningCmdItemIds.Shape, SyneLin.WsLib.TypeValue.Int));
        Assert.Equal(0.05, command.Data.ReadDouble((int)OpeningLibCmd.OpeningCmdItemIds.Diameter));
    }

    /// <summary>
    /// Converts a one-beam project with no operations and returns the connection setting stored on
    /// the legacy beam, read as a local-typed enum.
    /// </summary>
    private static SegInsertPointType LegacyConnectedBy(ConnectedBy connectedBy)
    {
        var steel = new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6 };
        var css = new SingleComponentCrossSection { Material = steel, Shape = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071 } };
        var project = new Project
        {
            Name = "P",
            Connections = EntityList.Create(new Connection
            {
                Name = "CON1", DesignCode = DesignCode.EN, AnalysisType = AnalysisType.UltimateLimitState,
                Members = EntityList.Create(Bar("B", css) with { ConnectedBy = connectedBy }), Operations = EntityList.Create<Operation>(), LoadEffects = EntityList.Create<AnalysisLoadEffects>(),
            }),
        };
        var library = new LibraryDataMock();
        IIdeaProjectModel legacy = new DataModelSide.ConvertersFactory(Original(CodeType.EN), library, library, library, new MemberMap())
            .CreateProjectConverter().Convert(project, new HashSet<Guid>());
        return Assert.Single(Assert.Single(legacy.DataContract.Connections.Values).Beams.Values).Data
            .ReadEnum<SegInsertPointType>((int)SegmentLibCmd.PropertyType.ConnectedBy, SyneLin.WsLib.TypeValue.Local);
    }

    /// <summary>
    /// Each case checks that the setting maps to the legacy insert point of the same name.
    /// </summary>
    [Theory]
    [InlineData(ConnectedBy.WorkingLine, SegInsertPointType.WorkingLine)]
    [InlineData(ConnectedBy.Begin, SegInsertPointType.Begin)]
    public void MemberConnectedByGoesToLegacyAsTheInsertPointOfTheSameName(ConnectedBy connectedBy, SegInsertPointType expected) =>
        Assert.Equal(expected, LegacyConnectedBy(connectedBy));

    [Fact]
    public void ProjectWithoutConnectionsBecomesEurocodeProjectWithTheOriginalLibrary()
    {
        // The base model is for a different code and carries an extra material entry, so the
        // result can show which settings are replaced and which are kept.
        IIdeaProjectModel original = Original(CodeType.AISC);
        original.DataContract.Material.Add(1, new SyneLin.WsLib.WsLibData());

        // A project with no connections converts to a legacy model with none.
        IIdeaProjectModel legacy = new DataModelSide.ConvertersFactory(original, new LibraryDataMock(), new LibraryDataMock(), new LibraryDataMock(), new MemberMap())
            .CreateProjectConverter().Convert(new Project { Name = "E", Connections = EntityList.Create<Connection>() }, new HashSet<Guid>());

        // The design code comes out as EN even though the base model was created for AISC.
        Assert.Equal(CodeType.EN, legacy.DataContract.ProjectInfo.DesignCode);
        Assert.Empty(legacy.DataContract.Connections);
        // The material dictionary is the base model's own instance, not a copy.
        Assert.Same(original.DataContract.Material, legacy.DataContract.Material);
    }
}
