/*
 * Builds a property grid for one settings section whose properties carry the toolkit's conditional
 * visibility, editability and tooltip rules and its range validators, then edits values through
 * SetValue and reads back each property's state. CreateGrid registers the grid in a container,
 * adds the resource and a mutator or validator for each rule kind the resource uses, and only then
 * creates the grid and hands it one or more roots; with several roots the grid shows them
 * together. Find and State look a property up by the end of its id, so each suffix used must match
 * exactly one property.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.IoC;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Toolkit.ConditionalEditability;
using PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using Xunit;

namespace Backend.Tests
{
	public class Part025PropertyGridToolkitTests
	{
		/// <summary>
		/// The defaults lie inside the ranges the resource sets: 10 increments is at least 1,
		/// friction 0.3 is in (0, 1], and both numbers of "0.5 1" are in (0, 1].
		/// </summary>
		public class AnalysisSection
		{
			public bool Irregular { get; set; }
			public int Increments { get; set; } = 10;
			public string Loads { get; set; } = "0.5 1";
			public bool FrictionByCode { get; set; }
			public double Friction { get; set; } = 0.3;
			public double Gamma { get; set; } = 1.25;
		}

		public class TestRoot : IRoot
		{
			public AnalysisSection Analysis { get; set; } = new AnalysisSection();
		}

		/// <summary>
		/// A settings form set up with the toolkit's rules, as the design-code forms are.
		/// </summary>
		private sealed class TestResource : SettingsPropertyGridResource<TestRoot>
		{
			public TestResource() : base(new KeyBuilder())
			{
			}

			/// <summary>
			/// The Irregular property is kept in a variable because the increments tooltip rule
			/// needs its property object to read its values.
			/// </summary>
			protected override void Setup(Builder<TestRoot> builder)
			{
				var analysis = builder.AddCategory("Calculation").AddSectionWithSingleGroup("Analysis");
				var irregular = analysis.AddProperty(x => x.Analysis.Irregular).WithName("Irregular increments");
				// The payload's test is true only when every selected object has Irregular set;
				// the tooltip then becomes the replacement text, and with no default given it
				// returns to the configured tooltip when the test turns false. Hiding applies as
				// soon as any one object is irregular, and the count must be at least 1.
				analysis.AddProperty(x => x.Analysis.Increments).WithName("Increments")
					.WithTooltip("Number of equal load steps")
					.WithParameter(ConditionalLabelTooltipParameters.ConditionalTooltipProperty, () => new ConditionalLabelTooltipPropertyPayload(
						irregular.GetProperty(), x => x.ToTyped<bool>().Values.All(v => v), "Replaced by the load increments", null))
					.MakeHiddenWhen(x => x.Analysis.Irregular)
					.ShouldBeInRangeInclusive(1, double.MaxValue);
				// Shown only for irregular increments. With these arguments 1 is accepted and 0
				// refused, so each number must lie in (0, 1]; text that is not a number is refused
				// too.
				analysis.AddProperty(x => x.Analysis.Loads).WithName("Load increments")
					.MakeHiddenWhen(x => !x.Analysis.Irregular)
					.StringNumbersShouldBeInRange(0, 1, _ => "Each increment must be in (0, 1].", true, false);
				analysis.AddProperty(x => x.Analysis.FrictionByCode).WithName("Friction by code");
				// Read-only while friction comes from the code; valid values lie in (0, 1], so 0
				// and 1.01 are refused and 1 is accepted.
				analysis.AddProperty(x => x.Analysis.Friction).WithName("Friction")
					.MakeEditableWhen(x => !x.Analysis.FrictionByCode)
					.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
				// Unlike Increments, Gamma is hidden only when every selected object is irregular.
				analysis.AddProperty(x => x.Analysis.Gamma).WithName("Gamma")
					.WithTooltip("Partial safety factor")
					.WithConditionalLabelTooltip("Not used with irregular increments", null, x => x.Analysis.Irregular)
					.MakeHiddenWhenAll(x => x.Analysis.Irregular);
			}
		}

		private static IPropertyGrid CreateGrid(params TestRoot[] roots)
		{
			using var container = new IdeaContainer();
			container.RegisterPropertyGrid();
			container.Resolve<IPropertyGridLibrary>().Add(new TestResource());
			var repository = container.Resolve<IPropertyGridRepository>();
			// Each rule kind used in Setup has its mutator or validator added here, before Create
			// is called.
			repository.Add(new ConditionalVisibilityPropertyMutator());
			repository.Add(new ConditionalVisibilityObjectMutator());
			repository.Add(new ConditionalVisibilityWhenAllObjectMutator());
			repository.Add(new ConditionalEditabilityObjectMutator());
			repository.Add(new ConditionalLabelTooltipPropertyMutator());
			repository.Add(new ConditionalLabelTooltipObjectMutator());
			repository.Add(new RangeValidator());
			repository.Add(new StringNumbersRangeValidator());
			IPropertyGrid grid = container.Resolve<IPropertyGridCreator>().Create();
			grid.SetObjects(roots);
			return grid;
		}

		/// <summary>
		/// Single throws when no id, or more than one id, ends with idEnd.
		/// </summary>
		private static Property Find(IPropertyGrid grid, string idEnd) => grid.Context.Properties.Keys.Single(x => x.Id.EndsWith(idEnd));

		private static PropertyState State(IPropertyGrid grid, string idEnd) => grid.Context.Properties[Find(grid, idEnd)];

		[Fact]
		public void Hidden_when_and_read_only_when_rules_follow_their_targets()
		{
			var root = new TestRoot();
			var grid = CreateGrid(root);
			Assert.True(State(grid, "Analysis.Increments").IsVisible);
			Assert.False(State(grid, "Analysis.Loads").IsVisible);
			Assert.False(State(grid, "Analysis.Friction").IsReadOnly);

			// Setting both switches brings every rule into play at once: increments hide, loads
			// show and friction becomes read-only.
			Assert.True(grid.SetValue(Find(grid, "Analysis.Irregular"), true));
			Assert.True(grid.SetValue(Find(grid, "Analysis.FrictionByCode"), true));

			Assert.False(State(grid, "Analysis.Increments").IsVisible);
			Assert.True(State(grid, "Analysis.Loads").IsVisible);
			Assert.True(State(grid, "Analysis.Friction").IsReadOnly);
			// A read-only property refuses edits.
			Assert.False(grid.SetValue(Find(grid, "Analysis.Friction"), 0.5));
			Assert.Equal(0.3, root.Analysis.Friction);
		}

		[Theory]
		[InlineData(false, false, true, true)]
		[InlineData(true, true, false, false)]
		[InlineData(true, false, false, true)]
		public void Hidden_when_hides_for_one_object_and_hidden_when_all_for_every_object(bool first, bool second, bool incrementsVisible, bool gammaVisible)
		{
			// With the first object irregular and the second not, Increments is hidden while Gamma
			// stays visible; only when both are irregular does Gamma hide as well.
			var roots = new[] { new TestRoot(), new TestRoot() };
			roots[0].Analysis.Irregular = first;
			roots[1].Analysis.Irregular = second;
			var grid = CreateGrid(roots);

			Assert.Equal(incrementsVisible, State(grid, "Analysis.Increments").IsVisible);
			Assert.Equal(gammaVisible, State(grid, "Analysis.Gamma").IsVisible);
		}

		[Theory]
		[InlineData("Analysis.Increments", "Number of equal load steps", "Replaced by the load increments")]
		[InlineData("Analysis.Gamma", "Partial safety factor", "Not used with irregular increments")]
		public void Conditional_label_tooltip_without_default_goes_back_to_the_configured_tooltip(string idEnd, string configured, string conditional)
		{
			// Each property starts with its configured tooltip, switches to the conditional one
			// while Irregular is set and goes back once it is cleared.
			var grid = CreateGrid(new TestRoot());
			Assert.Equal(configured, State(grid, idEnd).Parameters.Get(PropertyParameter.LabelTooltip));

			Assert.True(grid.SetValue(Find(grid, "Analysis.Irregular"), true));
			Assert.Equal(conditional, State(grid, idEnd).Parameters.Get(PropertyParameter.LabelTooltip));

			Assert.True(grid.SetValue(Find(grid, "Analysis.Irregular"), false));
			Assert.Equal(configured, State(grid, idEnd).Parameters.Get(PropertyParameter.LabelTooltip));
		}

		[Theory]
		[InlineData("Analysis.Increments", 0, false)]
		[InlineData("Analysis.Increments", 1, true)]
		[InlineData("Analysis.Friction", 0.0, false)]
		[InlineData("Analysis.Friction", 1.0, true)]
		[InlineData("Analysis.Friction", 1.01, false)]
		[InlineData("Analysis.Loads", "0.25 1", true)]
		[InlineData("Analysis.Loads", "0 0.5", false)]
		[InlineData("Analysis.Loads", "0.5 1.5", false)]
		[InlineData("Analysis.Loads", "0.5 x", false)]
		public void Range_validators_refuse_out_of_range_values(string idEnd, object value, bool accepted)
		{
			var root = new TestRoot();
			var grid = CreateGrid(root);
			var failures = new List<ValidationFailedArgs>();
			grid.ValidationFailed += failures.Add;
			// The value before the edit is kept to check that a refused edit leaves it unchanged.
			object before = State(grid, idEnd).Value.BoxedValues.Single();

			Assert.Equal(accepted, grid.SetValue(Find(grid, idEnd), value));

			object after = State(grid, idEnd).Value.BoxedValues.Single();
			if (accepted)
			{
				// Assert.Equal on objects compares the boxed values with Equals, so each row's
				// value must have the property's own type: an int for Increments, a double for
				// Friction and a string for Loads.
				Assert.Equal(value, after);
				Assert.Empty(failures);
			}
			else
			{
				Assert.Equal(before, after);
				// A refused value raises exactly one ValidationFailed event, holding a single
				// error with a message.
				Assert.NotEmpty(Assert.Single(failures).GetAllErrors().Single().Message);
			}
		}
	}
}
