/*
 * Builds a property grid from the structural-model registrations, adding one resource for a small
 * host type. The tests check how material objects are grouped, locked, recalculated and validated,
 * and how the material selector works with a data feed and an add command. CreateGrid is the
 * shared entry point. It registers the grid, adds the toolkit mutators and validators, creates the
 * grid and sets the objects on it. Find and State locate a property by its display name, and Shown
 * lists the visible display names of one layout group in layout order.
 */
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.CHN;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.SIA;
using PrideZa.IoC;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Toolkit.ConditionalEditability;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.UI.StructuralModel;
using PrideZa.PropertyGrid.UI.StructuralModel.Controls;
using SyneLin.MprlModel.Material;
using Xunit;

namespace Backend.Tests
{
	public class Part108StructuralMaterialGridTests
	{
		/// <summary>
		/// A host object with a material slot, as the program's own resources declare one.
		/// </summary>
		public class Member
		{
			public IMaterial Material { get; set; }
			public IMaterial Other { get; set; }
		}

		/// <summary>
		/// Material is tied to the material selector editor, with a filter parameter of concrete.
		/// Other is added with no editor id, and the selector test shows it ends up with a
		/// MaterialControl.
		/// </summary>
		private sealed class MemberResource : IPropertyGridResource<Member>
		{
			public void Setup(PGBuilder<Member> builder, IPropertyGridRepository repository)
			{
				builder.AddProperty(x => x.Material, SMPropertyGridIdentifiers.MaterialSelector).WithName("Material")
					.WithParameter(SMPropertyGridIdentifiers.MaterialFilter, MaterialType.cmmConcrete);
				builder.AddProperty(x => x.Other).WithName("Other");
			}
		}

		private static IPropertyGrid CreateGrid(params object[] objects)
		{
			using var container = new IdeaContainer();
			container.RegisterStructuralModelPropertyGrid();
			container.Resolve<IPropertyGridLibrary>().Add(new MemberResource());
			// The toolkit rules behind the resources' hidden-when, editable-when and range set-ups.
			var repository = container.Resolve<IPropertyGridRepository>();
			// The mutators and validators are added to the repository before Create is called, so
			// the grid is created with them present.
			repository.Add(new ConditionalVisibilityObjectMutator());
			repository.Add(new ConditionalEditabilityObjectMutator());
			repository.Add(new PositiveNumberValidator());
			repository.Add(new RangeValidator());
			IPropertyGrid grid = container.Resolve<IPropertyGridCreator>().Create();
			grid.SetObjects(objects);
			return grid;
		}

		/// <summary>
		/// Single throws if no property, or more than one, carries the name. The names used by the
		/// tests must therefore be unique across the objects set on the grid.
		/// </summary>
		private static Property Find(IPropertyGrid grid, string name) =>
			grid.Context.Properties.Single(x => x.Value.Parameters.Get(PropertyParameter.DisplayName, "") == name).Key;

		private static PropertyState State(IPropertyGrid grid, string name) => grid.Context.Properties[Find(grid, name)];

		/// <summary>
		/// Only properties whose state is visible are kept, in the order of the layout. An expected
		/// list therefore encodes both what is hidden and the order of the rows.
		/// </summary>
		private static string[] Shown(IPropertyGrid grid, string groupId) =>
			grid.Controller.CurrentLayout.OfType<LayoutGroup>().Single(x => x.Group.Id == groupId).OfType<LayoutProperty>()
				.Select(x => grid.Context.Properties[x.Property]).Where(x => x.IsVisible)
				.Select(x => x.Parameters.Get(PropertyParameter.DisplayName, "")).ToArray();

		[Theory]
		[InlineData("steel", "material_steel_ecen", "f_u|f_y|f_(u,4o)|f_(y,4o)|γ_(ov,fu)|γ_(ov,fy)|F_(u), F_(y)", "m|E|v|G|α|λ|c")]
		[InlineData("concrete", "material_concrete_ecen_2023", "f_(ck)|f_(ck, cube)|Calculate dependent values|E_(cm)|f_(cm)|f_(ctm)|f_(ctk,0.05)|f_(ctk,0.95)|ε_(c2)|ε_(cu2)|Aggregate size|Aggregate type|Strength development class", "m|E|v|G|α|λ|c")]
		[InlineData("reinforcement", "reinforcement_sia", "f_sk|k|ε_uk|ε_ud|f_tk|Class|Type|Fabrication|Diagram type", "m|E|v|G|α|λ|c")]
		[InlineData("welding", "material_weld_chn", "Ffw|Loading", "m|E|v|G")]
		public void Each_material_kind_is_laid_out_in_its_code_group_beside_the_physical_properties(string kind, string group, string names, string physical)
		{
			// The reinforcement and welding objects get explicit Class, Fabrication and Loading
			// values, so the combo assertions below have a chosen value to read back.
			object material = kind switch
			{
				"steel" => new MatSteelECEN(),
				"concrete" => new MatConcreteEN2023(),
				"reinforcement" => new MatReinforcementSIA { Class = ReinfClassSIA.B, Fabrication = ReinfFabricationSIA.ColdWorked },
				_ => new WeldingMaterialCHN { Loading = WeldLoadTypeCHN.Dynamic },
			};
			var grid = CreateGrid(material);

			// names lists the code group's visible rows in order; physical lists the rows of the
			// shared physical group.
			Assert.Equal(names.Split('|'), Shown(grid, group));
			// Welding fillers show no thermal values.
			Assert.Equal(physical.Split('|'), Shown(grid, "material_physicalproperties"));
			// The combo boxes start on the material's own value.
			if (material is MatReinforcementSIA)
				Assert.Equal("B", State(grid, "Class").Value.ToTyped<ComboboxPropertyValue<object, string>>().SingleValue.SelectedOption.DisplayValue);
			// The combo's selected option shows the enum value's name as its display text.
			if (material is WeldingMaterialCHN)
				Assert.Equal("Dynamic", State(grid, "Loading").Value.ToTyped<ComboboxPropertyValue<object, string>>().SingleValue.SelectedOption.DisplayValue);
		}

		[Fact]
		public void Strength_table_hides_single_strengths_and_a_default_material_locks_every_row()
		{
			// With a MaterialStrength table set, the single strengths leave the group and only the
			// three rows listed below stay visible.
			var table = new MatSteelECEN { MaterialStrength = new MaterialStrengthProperty() };
			var grid = CreateGrid(table);
			Assert.Equal(new[] { "γ_(ov,fu)", "γ_(ov,fy)", "F_(u), F_(y)" }, Shown(grid, "material_steel_ecen"));
			Assert.False(State(grid, "γ_(ov,fu)").IsReadOnly);

			// One default material among the selection locks all rows of all of them.
			grid.SetObjects(new MatSteelECEN(), new MatSteelECEN { IsDefaultMaterial = true });
			// The second SetObjects replaces the selection. Because one of the two materials has
			// IsDefaultMaterial set, every property state becomes read-only.
			Assert.All(grid.Context.Properties.Values, x => Assert.True(x.IsReadOnly));
		}

		[Fact]
		public void Dependent_concrete_values_are_locked_and_recalculated_from_fck_and_aggregate()
		{
			var concrete = new MatConcreteEN2023 { Fck = 30e6 };
			var grid = CreateGrid(concrete);
			// Before the calculate flag is turned on, f_(cm) can be edited.
			Assert.False(State(grid, "f_(cm)").IsReadOnly);

			// Turning the flag on locks f_(cm) and leaves f_(ck) editable, since f_(ck) is the
			// input of the calculation.
			Assert.True(grid.SetValue(Find(grid, "Calculate dependent values"), true));
			Assert.True(State(grid, "f_(cm)").IsReadOnly);
			Assert.False(State(grid, "f_(ck)").IsReadOnly);

			Assert.True(grid.SetValue(Find(grid, "f_(ck)"), 40e6));
			// Setting f_(ck) to 40e6 recalculates Fcm to 48e6, which is 8e6 above f_(ck).
			Assert.Equal(48e6, concrete.Fcm, 3);

			// The aggregate combo writes the picked option back and recalculates again.
			concrete.Fcm = 1;
			var aggregate = State(grid, "Aggregate type").Value.ToTyped<ComboboxPropertyValue<object, string>>().SingleValue;
			var other = aggregate.Options.Single(x => x.Value.Equals(ConcAggregateTypeEN2023.Other));
			// CreateCopyWithSelectedOption builds a combo value with Other picked, and SetValue
			// writes it back to the material.
			Assert.True(grid.SetValue(Find(grid, "Aggregate type"), aggregate.CreateCopyWithSelectedOption(other)));
			Assert.Equal(ConcAggregateTypeEN2023.Other, concrete.AggregateType);
			Assert.Equal(48e6, concrete.Fcm, 3);
		}

		[Theory]
		[InlineData("v", 0.7, false)]
		[InlineData("v", 0.25, true)]
		[InlineData("f_u", -235e6, false)]
		[InlineData("α", 0.0, true)]
		public void Validators_refuse_values_out_of_their_range(string name, double value, bool accepted)
		{
			// The starting fu, Poisson and expansion values all differ from the tested values. The
			// second assertion therefore tells apart a written value from a refused one: v 0.7 and
			// a negative f_u are refused, while v 0.25 and α 0 are accepted.
			var grid = CreateGrid(new MatSteelECEN { fu = 360e6, Poisson = 0.3, ThermalExpansion = 1.2e-5 });
			Assert.Equal(accepted, grid.SetValue(Find(grid, name), value));
			Assert.Equal(accepted, State(grid, name).Value.ToTyped<double>().SingleValue == value);
		}

		[Fact]
		public void Material_selector_offers_the_filtered_materials_and_selects_the_added_one()
		{
			var member = new Member();
			var grid = CreateGrid(member);
			var materials = new List<IMaterial> { new MatSteelECEN(), new MatConcreteECEN() };
			// ToList hands the feed a copy, so materials added to the list stay out of the feed
			// until SetValue pushes a new copy.
			var feed = new ValueDataFeed<IEnumerable<IMaterial>>(materials.ToList());
			grid.RegisterDataFeed(SMPropertyGridIdentifiers.SMMaterialFeed, feed);
			// The add command's payload carries the selector's concrete filter. The handler adds a
			// material, updates the feed, and reports the material back through OnMaterialAdded.
			grid.DelegateCommandHandler.Register(SMPropertyGridIdentifiers.AddSMMaterial, payload =>
			{
				Assert.Equal(MaterialType.cmmConcrete, payload.MaterialType);
				var added = new MatConcreteEN2023();
				materials.Add(added);
				feed.SetValue(materials.ToList());
				payload.OnMaterialAdded(added);
			});

			Assert.IsType<MaterialControl>(grid.Controller.PresenterFactory.Create(Find(grid, "Other")));
			var selector = Assert.IsType<MaterialSelector>(grid.Controller.PresenterFactory.Create(Find(grid, "Material")));
			// The concrete filter leaves only the second material out of the two offered.
			Assert.Same(materials[1], Assert.Single(selector.Materials));

			// Add runs the registered handler, after which the new material is written to the
			// member and selected.
			selector.Add();
			Assert.Same(materials[2], member.Material);
			Assert.Same(materials[2], selector.SelectedMaterial);
			Assert.Equal(2, selector.Materials.Count);
		}
	}
}
