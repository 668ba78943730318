/*
 * Tests how connected items are classified by the ids they carry and how distinct plates among
 * them are counted. It also tests the parametric shape catalog. The catalog lists shape names,
 * gives per-slot dimension names and enum options looked up by shape guid, builds default
 * templates by shape name, and reads slot names from a nested Param enum.
 */
using System;
using System.Linq;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.ConnectionRestApi.Mapping.CrossSections;
using PrideZa.ConnectionRestApi.Services;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests
{
	public class Part033ConnectionRestApiTests
	{
		/// <summary>
		/// Sets only the ids passed in; the rest stay null, so each row shows exactly which ids are
		/// present.
		/// </summary>
		private static ConConnectedItem Item(int? member = null, int? operation = null, int? plate = null, int? sub = null)
			=> new ConConnectedItem { MemberId = member, OperationId = operation, PlateId = plate, PlateSubIndex = sub };

		/// <summary>
		/// The rows trace the precedence: a member id beats an operation id, an operation id beats
		/// a plate id, and a sub-index with no id at all gives None.
		/// </summary>
		[Theory]
		[InlineData(1, null, null, null, ConnectedItemKind.Member)]
		[InlineData(1, 4, null, 2, ConnectedItemKind.MemberPlate)]   // the member id wins
		[InlineData(null, 4, 9, null, ConnectedItemKind.OperationPlate)]
		[InlineData(null, null, 9, 3, ConnectedItemKind.Plate)]
		[InlineData(null, null, null, 3, ConnectedItemKind.None)]
		public void KindOf_follows_which_id_is_present(int? member, int? operation, int? plate, int? sub, ConnectedItemKind expected)
		{
			Assert.Equal(expected, Item(member, operation, plate, sub).KindOf());
		}

		[Fact]
		public void CountDistinct_counts_plates_and_gives_null_with_a_whole_member()
		{
			// Operation 5 without a sub-index is its first plate; member 3's plate 0 is not plate 3.
			var items = new[] { Item(operation: 5), Item(operation: 5, sub: 1), Item(member: 3, sub: 0), Item(plate: 3), null };
			// The two operation-5 items collapse into one plate, member 3's plate and plate 3
			// count apart, and the null entry is skipped, giving 3.
			Assert.Equal(3, ConnectedItemPlates.CountDistinct(items));
			// Adding a whole member makes the plate count unknown, so the result is null rather
			// than a number.
			Assert.Null(ConnectedItemPlates.CountDistinct(items.Append(Item(member: 1)).ToArray()));
			Assert.Equal(0, ConnectedItemPlates.CountDistinct(null));
		}

		[Fact]
		public void Catalog_lists_shapes_dimension_names_and_enum_options()
		{
			Assert.Equal(26, ParametricShapeCatalog.ShapeNames.Count);
			Guid iw = ParametricCrossSectionBuilder.ResolveShapeGuid("Iw");
			Assert.Equal(new[] { "FlangeWidth", "FlangeThickness", "WebHeight", "WebThickness" },
				ParametricShapeCatalog.DimensionNamesFor(iw).OrderBy(p => p.Key).Select(p => p.Value));
			Guid delta = ParametricCrossSectionBuilder.ResolveShapeGuid("BoxDelta");
			var options = ParametricShapeCatalog.EnumOptionsFor(delta);
			// Options are keyed by the slot index of the shape's Param enum; Single confirms that
			// Alignment is BoxDelta's only enum slot.
			Assert.Equal(new[] { "Center", "Left", "Right" }, options[(int)CssBoxDelta.Param.Alignment]);
			Assert.Single(options);
			// An unknown guid yields an empty map, not an exception.
			Assert.Empty(ParametricShapeCatalog.DimensionNamesFor(Guid.NewGuid()));
		}

		[Fact]
		public void Template_gives_library_defaults_without_hidden_slots()
		{
			var tube = ParametricShapeCatalog.Template("SteelTubeShape");
			Assert.Equal("SteelTubeShape", tube.ShapeType);
			Assert.Equal(new[] { "Diameter", "InnerDiameter" }, tube.Dimensions.Keys.OrderBy(k => k));
			Assert.Equal(0.2, tube.Dimensions["Diameter"], 9);
			Assert.Equal("Center", ParametricShapeCatalog.Template("BoxDelta").Options["Alignment"]);
			// Template names are matched case-sensitively: "iw" is refused although "Iw" resolves.
			Assert.Throws<ArgumentException>(() => ParametricShapeCatalog.Template("iw"));
		}


		private class WithParam { public enum Param { X = 1, Y = 1, Z = 2 } public enum Side { L } }
		private class Derived : WithParam { }
		private class TwoWithoutParam { public enum A { P } public enum B { Q } }

		[Fact]
		public void SlotNamesOf_takes_Param_of_the_nearest_declaring_type()
		{
			// Inherited from the base; X and Y share slot 1, the first is reported.
			Assert.Equal(new[] { "X", "Z" }, ParametricShapeCatalog.SlotNamesOf(typeof(Derived)).OrderBy(p => p.Key).Select(p => p.Value));
			// Two enums, none named Param: no slot enum.
			Assert.Empty(ParametricShapeCatalog.SlotNamesOf(typeof(TwoWithoutParam)));
		}
	}
}
