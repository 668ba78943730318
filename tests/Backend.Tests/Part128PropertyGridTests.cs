/*
 * Builds a property grid for a small settings object through the IoC container and checks its
 * layout, editing, mutators, validation and recovery after an observer throws. TestResource
 * declares categories, sections, groups and properties, including a range parameter on both
 * doubles, a combo mapped to the enum, a mutator and a validator. CreateGrid registers that
 * resource together with a presenter builder whose presenters only keep the stores they receive.
 * Tests send edits through those stores or grid.SetValue, then check both the grid state and the
 * TestRoot object.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.IoC;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Validation;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using Xunit;

namespace Backend.Tests
{
	public class Part128PropertyGridTests
	{
		public enum BoltCode { EN, AISC }

		/// <summary>
		/// The defaults are the values later asserts rely on, such as Friction 0.3 and Lrfd 0.75
		/// after a refused edit.
		/// </summary>
		public class AnalysisSection
		{
			public double Friction { get; set; } = 0.3;
			public bool Irregular { get; set; }
			public int Increments { get; set; } = 10;
			public BoltCode Code { get; set; } = BoltCode.EN;
		}

		public class FactorsSection
		{
			public double Lrfd { get; set; } = 0.75;
		}

		public class TestRoot : IRoot
		{
			public AnalysisSection Analysis { get; set; } = new AnalysisSection();
			public FactorsSection Factors { get; set; } = new FactorsSection();
		}

		/// <summary>
		/// The parameter key under which both doubles carry their (0, 1) bounds. RangeValidator
		/// looks properties up by it.
		/// </summary>
		private static readonly Parameter<(double Min, double Max)> Range = new("test_range");

		/// <summary>
		/// Builds the combo with the option matching the enum preselected. Both enum values have an
		/// option, so Find always has a match here.
		/// </summary>
		private static ComboboxPropertyValue<object, string> CodeCombo(BoltCode code)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new(BoltCode.EN, "EN 1993-1-8"),
				new(BoltCode.AISC, "AISC 360"),
			};
			return new ComboboxPropertyValue<object, string>(options.Find(x => (BoltCode)x.Value == code), options);
		}

		/// <summary>
		/// Settings layout as the settings forms build it: categories, sections, groups, a combo.
		/// </summary>
		private sealed class TestResource : SettingsPropertyGridResource<TestRoot>
		{
			public TestResource() : base(new KeyBuilder())
			{
			}

			protected override void Setup(Builder<TestRoot> builder)
			{
				var calculation = builder.AddCategory("Calculation");
				var analysis = calculation.AddSectionWithSingleGroup("Analysis");
				analysis.AddProperty(x => x.Analysis.Friction).WithName("Friction").WithParameter(Range, (0.0, 1.0));
				analysis.AddProperty(x => x.Analysis.Irregular).WithName("Irregular increments");
				analysis.AddProperty(x => x.Analysis.Increments).WithName("Increments");
				// The combo is read through CodeCombo. The setter ignores any value that is not a
				// combo whose selected option holds a BoltCode.
				analysis.AddProperty(x => CodeCombo(x.Analysis.Code), x => x.Analysis.Code)
					.WithSetter((root, value) =>
					{
						if (value is ComboboxPropertyValue<object, string> { SelectedOption.Value: BoltCode code })
							root.Analysis.Code = code;
					})
					.WithName("Bolt code");
				// AddSection followed by AddGroup nests a named group inside the section, unlike
				// the single-group section above. The layout check relies on this category →
				// section → group depth.
				var factors = builder.AddCategory("Code factors").AddSection("Factors");
				factors.AddGroup("LRFD").AddProperty(x => x.Factors.Lrfd).WithName("φ").WithParameter(Range, (0.0, 1.0));
				// The mutator and validator are registered in the builder's repository, which lets
				// the grid run them on value changes.
				builder.Repository.Add(new IrregularHidesIncrements());
				builder.Repository.Add(new RangeValidator());
			}
		}

		/// <summary>
		/// Hides the increment count while irregular increments are on, as hidden-when rules do.
		/// </summary>
		private sealed class IrregularHidesIncrements : ValuesUpdatedMutator
		{
			protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
			{
				// Properties are found by the end of their Id, since ids carry a prefix before
				// ':'.
				Property irregular = context.Properties.Keys.Single(x => x.Id.EndsWith("Analysis.Irregular"));
				Property increments = context.Properties.Keys.Single(x => x.Id.EndsWith("Analysis.Increments"));
				// Hides only when every bound object has Irregular on; the check is an all-values
				// test.
				bool hide = context.Properties[irregular].Value.ToTyped<bool>().Values.All(x => x);
				var output = new PropertyMutatorOutput();
				// Only the Increments visibility is changed, forced to the opposite of hide.
				output.Modify(increments, new PropertyParameters().Set(PropertyParameter.Visibility, PGVisibility.Visible.ChangeByForce(!hide)));
				return output;
			}
		}

		private sealed class RangeValidator : IPropertyValueValidator
		{
			public bool IsEnabled(IPropertyServiceContext context) => true;

			public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
			{
				// A property without the Range parameter gets null, meaning no verdict, so the
				// bool, int and combo properties are never checked.
				if (!context.Properties[property].Parameters.TryGet(Range, out var range))
					return null;
				// The cast holds because only the two double properties carry Range.
				double number = (double)value;
				// Both bounds are inclusive, so 0 and 1 pass.
				return number >= range.Min && number <= range.Max ? ValidationResult.Valid : ValidationResult.Invalid($"{number} is outside {range.Min}..{range.Max}");
			}
		}

		/// <summary>
		/// Stands for the controls: keeps the store the presenter factory hands over.
		/// </summary>
		private sealed class CapturingPresenter : IPropertyPresenter, IGroupPresenter
		{
			public IPropertyPresenterStore PropertyStore;
			public IGroupPresenterStore GroupStore;
			public void SetStore(IPropertyPresenterStore store) => PropertyStore = store;
			public void SetStore(IGroupPresenterStore store) => GroupStore = store;
			public void Destroy() { }
		}

		private sealed class CapturingBuilder : IPresenterBuilder
		{
			/// <summary>
			/// Each call returns a new presenter. Title and StateOf ask the controller's presenter
			/// factory for one and read the store it was given.
			/// </summary>
			public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor) => new CapturingPresenter();
			public IGroupPresenter Create(Group group, GroupDescriptor descriptor) => new CapturingPresenter();
		}

		private static (IPropertyGrid Grid, TestRoot Root) CreateGrid()
		{
			using var container = new IdeaContainer();
			container.RegisterPropertyGrid();
			var library = container.Resolve<IPropertyGridLibrary>();
			library.Add(new TestResource());
			container.Resolve<IPropertyGridRepository>().Add(new CapturingBuilder());
			IPropertyGrid grid = container.Resolve<IPropertyGridCreator>().Create();
			var root = new TestRoot();
			// Binds the root, whose values fill the grid's properties.
			grid.SetObjects(root);
			return (grid, root);
		}

		private static string Title(IPropertyGrid grid, LayoutGroup node) =>
			((CapturingPresenter)grid.Controller.PresenterFactory.Create(node.Group)).GroupStore.State.DisplayName;

		private static PropertyPresenterState<T> StateOf<T>(IPropertyGrid grid, string idEnd)
		{
			Property property = grid.Context.Properties.Keys.Single(x => x.Id.EndsWith(idEnd));
			var presenter = (CapturingPresenter)grid.Controller.PresenterFactory.Create(property);
			return ((IPropertyPresenterStore<T>)presenter.PropertyStore).State;
		}

		[Fact]
		public void Grid_for_settings_object_lays_out_categories_groups_and_combos()
		{
			var (grid, _) = CreateGrid();
			LayoutRoot layout = grid.Controller.CurrentLayout;

			var categories = layout.OfType<LayoutGroup>().ToList();
			// Categories appear in the order Setup declares them.
			Assert.Equal(new[] { "Calculation", "Code factors" }, categories.Select(x => Title(grid, x)));
			var analysis = Assert.IsType<LayoutGroup>(Assert.Single(categories[0]));
			Assert.Equal("Analysis", Title(grid, analysis));
			Assert.Equal(new[] { "Friction", "Irregular increments", "Increments", "Bolt code" },
				analysis.OfType<LayoutProperty>().Select(x => grid.Context.Properties[x.Property].Parameters.Get(PropertyParameter.DisplayName)));
			// Code factors holds one section, which holds the single LRFD group.
			var lrfd = (LayoutGroup)Assert.Single((LayoutGroup)Assert.Single(categories[1]));
			Assert.Equal("LRFD", Title(grid, lrfd));
			// The part of the Id after ':' is the property path.
			Assert.Equal("Factors.Lrfd", ((LayoutProperty)Assert.Single(lrfd)).Property.Id.Split(':')[1]);

			var combo = StateOf<ComboboxPropertyValue<object, string>>(grid, "Analysis.Code").PropertyValue.SingleValue;
			Assert.Equal(new[] { "EN 1993-1-8", "AISC 360" }, combo.Options.Select(x => x.DisplayValue));
			Assert.Equal(BoltCode.EN, combo.SelectedOption.Value);
		}

		[Fact]
		public void Value_change_is_written_and_runs_the_mutators()
		{
			var (grid, root) = CreateGrid();
			var changed = new List<DataChangedArgs>();
			grid.DataChanged += changed.Add;
			Assert.True(StateOf<int>(grid, "Analysis.Increments").IsVisible);

			// An edit from a control goes through its presenter store.
			Property irregular = grid.Context.Properties.Keys.Single(x => x.Id.EndsWith("Analysis.Irregular"));
			var presenter = (CapturingPresenter)grid.Controller.PresenterFactory.Create(irregular);
			((IPropertyPresenterStore<bool>)presenter.PropertyStore).DispatchSet(true);

			Assert.True(root.Analysis.Irregular);
			// The mutator ran after the edit and hid Increments.
			Assert.False(StateOf<int>(grid, "Analysis.Increments").IsVisible);
			// Exactly one DataChanged event fires, and it carries the edited root.
			Assert.Same(root, Assert.Single(changed).Context.Objects.Single());

			// The combo's setter writes the picked option back into the enum.
			var combo = StateOf<ComboboxPropertyValue<object, string>>(grid, "Analysis.Code").PropertyValue.SingleValue;
			Property code = grid.Context.Properties.Keys.Single(x => x.Id.EndsWith("Analysis.Code"));
			// SetValue reports success, and the combo's setter maps option 1 to AISC in the root.
			Assert.True(grid.SetValue(code, combo.CreateCopyWithSelectedOption(combo.Options[1])));
			Assert.Equal(BoltCode.AISC, root.Analysis.Code);
			Assert.Equal(BoltCode.AISC, StateOf<ComboboxPropertyValue<object, string>>(grid, "Analysis.Code").PropertyValue.SingleValue.SelectedOption.Value);
		}

		[Theory]
		[InlineData("Analysis.Friction", 1.5)]
		[InlineData("Factors.Lrfd", -0.1)]
		public void Validator_refuses_out_of_range_value(string idEnd, double value)
		{
			var (grid, root) = CreateGrid();
			var failures = new List<ValidationFailedArgs>();
			grid.ValidationFailed += failures.Add;
			Property property = grid.Context.Properties.Keys.Single(x => x.Id.EndsWith(idEnd));
			object before = grid.Context.Properties[property].Value.BoxedValues.Single();

			// SetValue returns false, and both the grid's value and the root keep their previous
			// values.
			Assert.False(grid.SetValue(property, value));

			Assert.Equal(before, grid.Context.Properties[property].Value.BoxedValues.Single());
			Assert.Equal(0.3, root.Analysis.Friction);
			Assert.Equal(0.75, root.Factors.Lrfd);
			// One failure event with one error whose message comes from RangeValidator.
			Assert.Contains("outside", Assert.Single(Assert.Single(failures).GetAllErrors()).Message);
			Assert.NotEmpty(StateOf<double>(grid, idEnd).ValidationErrors);

			// A value in range passes and clears the error.
			Assert.True(grid.SetValue(property, 0.5));
			Assert.Empty(StateOf<double>(grid, idEnd).ValidationErrors);
		}

		[Fact]
		public void Observer_that_throws_once_keeps_the_stores_subscribed()
		{
			var (grid, root) = CreateGrid();
			Property friction = grid.Context.Properties.Keys.Single(x => x.Id.EndsWith("Analysis.Friction"));
			var store = (IPropertyPresenterStore<double>)((CapturingPresenter)grid.Controller.PresenterFactory.Create(friction)).PropertyStore;
			bool fail = true;
			// The observer throws only while fail is set.
			using var subscription = store.Subscribe(System.Reactive.Observer.Create<PropertyPresenterState<double>>(_ =>
			{
				if (fail)
					throw new System.InvalidOperationException("control failed");
			}));

			// The observer's exception surfaces from SetValue.
			Assert.Throws<System.InvalidOperationException>(() => grid.SetValue(friction, 0.5));
			fail = false;

			// Once the observer stops throwing, edits still reach the root, and the store still
			// publishes the new state.
			Assert.True(grid.SetValue(friction, 0.6));
			Assert.Equal(0.6, root.Analysis.Friction);
			Assert.Equal(0.6, StateOf<double>(grid, "Analysis.Friction").PropertyValue.SingleValue);
		}

		[Fact]
		public void Radio_button_value_equals_its_copy_with_the_same_selection()
		{
			var plain = new RadioButtonsPropertyValue<string>("bolt", new[] { "bolt", "weld" });
			var plainCopy = plain.CreateCopyWithSelectedOption("bolt");
			// Copies with the same selection must be equal and hash alike, while a different
			// selection is unequal.
			Assert.Equal(plain, plainCopy);
			Assert.Equal(plain.GetHashCode(), plainCopy.GetHashCode());
			Assert.NotEqual(plain, plain.CreateCopyWithSelectedOption("weld"));

			// An option shown without text (display value null) is compared, not dereferenced.
			var shown = new RadioButtonsPropertyValue<int, string>(1, new[] { 0, 1 }, x => x == 0 ? null : x.ToString());
			Assert.Equal(shown, shown.CreateCopyWithSelectedOption(shown.Options[1]));
			Assert.NotEqual(shown, shown.CreateCopyWithSelectedOption(shown.Options[0]));
		}
	}
}
