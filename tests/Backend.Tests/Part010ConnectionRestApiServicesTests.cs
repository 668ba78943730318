/*
 * Tests the connection REST services: which anchor types each design code offers, how an anchor
 * type is read from a raw operation command, how a new operation reaches a disk-backed project
 * cache through the legacy persistence, and how the weld validator judges sizes and edge indexes.
 * Operation builds bare command data for the anchor tests, and Weld with the three shared
 * connected items builds the rows of WeldCases. The persistence test must run in order: connect a
 * client, create a project, add the operation, then read it back from the same cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ConModeler.ConnectionPlugIn;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Operations;
using CastInPlaceAnchorType = PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems.CastInPlaceAnchorType;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionRestApi.Mapping.Models;
using PrideZa.ConnectionRestApi.Services;
using PrideZa.ConnectionRestApi.Services.Operations;
using PrideZa.ConnectionRestApi.Services.Operations.Validators;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.Diagnostics;
using PrideZa.IOM.VersionManager;
using PrideZa.SharedSettings.Providers;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using AnchorType = SyneLin.Connections.Data.AnchorType;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using Xunit;
using DataModel = PrideZa.DataModel.Connection;

namespace Backend.Tests
{
	public class Part010ConnectionRestApiServicesTests
	{
		/// <summary>
		/// Builds a command with the given CommandId and the name OP, whose data holds one
		/// Enum-typed record per pair, written through WriteEnum. With no pairs the dictionary
		/// stays empty, which the default base plate below relies on. A repeated key gets a fresh
		/// record in place of the earlier one.
		/// </summary>
		private static OpCommandData Operation(Guid command, params (int Key, object Value)[] records)
		{
			var data = new LibItemData { Data = new Dictionary<int, DataRec>() };
			foreach (var (key, value) in records)
			{
				data.Data[key] = new DataRec { Id = key, Type = nameof(TypeValue.Enum) };
				data.WriteEnum(key, value);
			}

			return new OpCommandData(data) { CommandId = command, Name = "OP" };
		}

		/// <summary>
		/// Each row checks IsOffered, and for a refused type also expects Validate to throw
		/// ArgumentException; offered rows never call Validate. HookedBar, for example, is offered
		/// under AISC but refused under EN.
		/// </summary>
		[Theory]
		[InlineData(ConAnchorType.HookedBar, CodeType.AISC, true)]
		[InlineData(ConAnchorType.HookedBar, CodeType.EN, false)]
		[InlineData(ConAnchorType.Reinforcement, CodeType.AISC, false)]
		[InlineData(ConAnchorType.HeadedStud, CodeType.CHINA, false)]
		[InlineData(ConAnchorType.GeneralAnchor, CodeType.CHINA, true)]
		[InlineData(ConAnchorType.Standard, CodeType.CHINA, true)]   // unlisted types are always offered
		public void Anchor_types_are_offered_per_design_code(ConAnchorType type, CodeType code, bool offered)
		{
			Assert.Equal(offered, AnchorTypeAvailability.IsOffered(type, code));
			if (!offered)
			{
				Assert.Throws<ArgumentException>(() => AnchorTypeAvailability.Validate(type, code));
			}
		}

		[Fact]
		public void NotOffered_names_each_left_out_type_once()
		{
			// HookedBar is listed twice but expected once, in order of first appearance, so all
			// three types are refused under AUS.
			var types = new[] { ConAnchorType.HookedBar, ConAnchorType.HeadedStud, ConAnchorType.HookedBar, ConAnchorType.Reinforcement };
			Assert.Equal(new[] { ConAnchorType.HookedBar, ConAnchorType.HeadedStud, ConAnchorType.Reinforcement }, AnchorTypeAvailability.NotOffered(types, CodeType.AUS));
		}

		[Fact]
		public void ValidateOperations_reads_the_anchor_type_each_operation_holds()
		{
			OpCommandData hookedBasePlate = Operation(ConnectionCmdTypes.CreateBasePlateCommandGuid,
				(ConnectionMemberKeys.CastInPlaceAnchor, CastInPlaceAnchorType.HookedAnchor));
			OpCommandData defaultBasePlate = Operation(ConnectionCmdTypes.CreateBasePlateCommandGuid);   // cast in situ, reinforcement
			OpCommandData drilledGeneral = Operation(ConnectionCmdTypes.FastenerGridCommandGuid,
				(ConnectionMemberKeys.ItemType, Fastener.Anchor), (ConnectionMemberKeys.Installation, InstallationProcessType.SetInDrilledHole),
				(ConnectionMemberKeys.Anchor, AnchorType.GeneralAnchor));
			OpCommandData drilledStandard = Operation(ConnectionCmdTypes.ConnectorGridCommandGuid,
				(ConnectionMemberKeys.ItemType, Fastener.Anchor), (ConnectionMemberKeys.Installation, InstallationProcessType.SetInDrilledHole));
			OpCommandData boltGrid = Operation(ConnectionCmdTypes.FastenerGridCommandGuid, (ConnectionMemberKeys.ItemType, Fastener.Bolt));

			// A hooked cast-in-place base plate reads as HookedBar and a base plate with no
			// records as Reinforcement. A drilled anchor yields its stored AnchorType, while a
			// drilled anchor without one, or a bolt grid, yields null.
			Assert.Equal(ConAnchorType.HookedBar, AnchorTypeAvailability.AnchorTypeOf(hookedBasePlate));
			Assert.Equal(ConAnchorType.Reinforcement, AnchorTypeAvailability.AnchorTypeOf(defaultBasePlate));
			Assert.Equal(ConAnchorType.GeneralAnchor, AnchorTypeAvailability.AnchorTypeOf(drilledGeneral));
			Assert.Null(AnchorTypeAvailability.AnchorTypeOf(drilledStandard));
			Assert.Null(AnchorTypeAvailability.AnchorTypeOf(boltGrid));

			// Under AISC the null bolt grid is skipped and GeneralAnchor and HookedBar pass; under
			// EN the hooked plate is refused as in the theory above, and the message names
			// HookedBar.
			AnchorTypeAvailability.ValidateOperations(new[] { boltGrid, drilledGeneral, hookedBasePlate }, CodeType.AISC);
			var refused = Assert.Throws<ArgumentException>(() =>
				AnchorTypeAvailability.ValidateOperations(new[] { defaultBasePlate, hookedBasePlate }, CodeType.EN));
			Assert.Contains("HookedBar", refused.Message);
		}

		[Fact]
		public async Task An_operation_added_through_the_persistence_lands_in_the_cached_connections_commands()
		{
			// The cache gets a settings factory that resolves an in-memory provider, and null for
			// the other services.
			using var cache = new ConProjectDataCacheOnDisk(null,
				new SharedSettingsProviderFactory(() => new ServiceCollection().AddSingleton<InMemoryProvider>().BuildServiceProvider()),
				null, new IOMVersionManager(), new ConnectionChecksFactory(), null, null);
			Guid client = cache.ConnectClient();
			var (projectId, project, _) = await cache.CreateProjectAsync(CodeType.EN, client);
			// Single also asserts that a new project starts with exactly one connection.
			int connectionId = project.GetProjectInfo().Connections.Single().Id;
			var plate = new DataModel.Operations.StiffeningPlateOperation
			{
				Name = "PL1", IsActive = true, PlateData = new DataModel.Geometry.Plate { Thickness = 0.02, Material = new PrideZa.DataModel.Materials.Steel.MaterialSteelEN { Name = "S355" } }, Width = 0.3, Height = 0.4,
				Shape = DataModel.Operations.PlateShape.Rectangle, PlateType = DataModel.Operations.StiffeningPlateType.VerticalStiffener,
				Positioning = new DataModel.Positioning.JointPositioning { Offset = new Point3D(0.1, 0, 0.2), Rotation = new Point3D(0, 0, 0) },
				Weld = new PrideZa.DataModel.Materials.Welding.WeldData { Type = PrideZa.DataModel.Common.Enums.WeldType.Fillet, Size = 0.005, Material = new PrideZa.DataModel.Materials.Welding.MaterialWeldingEN { Name = "E42" } },
			};

			var persistence = new LegacyOperationPersistence(cache, new DataMappingService(), IdeaDiagnostics.GetLogger("tests.010"));
			// Id 5 and an empty map are passed; slot 5 of that connection's OpCommands is then
			// read back from the cache.
			ConAddOperationResult result = await persistence.AddOperationAsync(client, projectId, connectionId, plate, 5, new Dictionary<Guid, int>());

			OpCommandData stored = (await cache.GetProjectAsync(client, projectId)).GetDataContract().Connections[connectionId].OpCommands[5];
			// The stiffening plate is stored under the general plate command guid and keeps its
			// name.
			Assert.Equal((ConnectionCmdTypes.GeneralPlateCommandGuid, "PL1"), (stored.CommandId, stored.Name));
			Assert.Equal((5, "PL1", true), (result.Operation.Id, result.Operation.Name, result.AddedWithoutIssues));
			// The same call with a non-empty map keyed by a fresh Guid throws ArgumentException.
			await Assert.ThrowsAsync<ArgumentException>(() => persistence.AddOperationAsync(client, projectId, connectionId, plate, 6, new Dictionary<Guid, int> { [Guid.NewGuid()] = 9 }));
		}

		/// <summary>
		/// Builds a weld with a 0.005 fillet, automatic placement and second edge index 0 unless
		/// overridden; edges may be null.
		/// </summary>
		private static ConWeldOperation Weld(ConConnectedItem first, ConConnectedItem second, List<int> edges,
			ConWeldType type = ConWeldType.Fillet, double size = 0.005, ConWeldPlacement placement = ConWeldPlacement.Automatic, int secondEdge = 0)
			=> new ConWeldOperation
			{
				FirstMemberOrPlate = first,
				SecondMemberOrPlate = second,
				FirstPlateEdgeIndex = edges,
				SecondPlateEdgeIndex = secondEdge,
				Placement = placement,
				Weld = new ConWeld { Type = type, Size = size }
			};

		/// <summary>
		/// The items differ only by which id they set: PlateId, OperationId or MemberId.
		/// </summary>
		private static readonly ConConnectedItem Plate = new ConConnectedItem { PlateId = 3 };
		private static readonly ConConnectedItem OtherPlate = new ConConnectedItem { OperationId = 7 };
		private static readonly ConConnectedItem Member = new ConConnectedItem { MemberId = 1 };

		/// <summary>
		/// A null property means the weld must validate; otherwise it names the property an error
		/// must point at. Edge list [0] passes against a member but not against OtherPlate, an
		/// empty list fails, and OnEdge with the default second edge 0 fails on
		/// SecondPlateEdgeIndex.
		/// </summary>
		public static IEnumerable<object[]> WeldCases => new[]
		{
			new object[] { Weld(Plate, Member, new List<int> { 1, 2 }), null },
			new object[] { Weld(Plate, Member, new List<int> { 0 }), null },                       // all edges to a member
			new object[] { Weld(Member, Member, null), null },                                      // a member needs no edges
			new object[] { Weld(Plate, Member, new List<int> { 1 }, size: 0), "Weld.Size" },
			new object[] { Weld(Plate, OtherPlate, new List<int> { 0 }), "FirstPlateEdgeIndex" },  // [0] only to a member
			new object[] { Weld(Plate, Member, new List<int>()), "FirstPlateEdgeIndex" },
			new object[] { Weld(Plate, OtherPlate, new List<int> { 2 }, placement: ConWeldPlacement.OnEdge), "SecondPlateEdgeIndex" },
		};

		[Theory]
		[MemberData(nameof(WeldCases))]
		public void Weld_validator_refuses_zero_sizes_and_bad_edge_indexes(ConWeldOperation weld, string failingProperty)
		{
			var result = new ConWeldOperationValidator().Validate(weld);
			if (failingProperty == null)
			{
				// Joining the errors into the message shows why an expected-valid row failed.
				Assert.True(result.IsValid, string.Join("; ", result.Errors));
			}
			else
			{
				// Contains rather than Single, so other errors may come with the named one.
				Assert.Contains(result.Errors, error => error.PropertyName == failingProperty);
			}
		}
	}
}
