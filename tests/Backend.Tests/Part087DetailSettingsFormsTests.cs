/*
 * The services are built the way the host builds them for the design-code settings forms, with two
 * changes: the grid creator carries the conditional-visibility and validator rules, and the user
 * settings file points into a temporary folder removed in Dispose. Each test resolves a form
 * through Form and finds grid rows by the end of their id. The tests check defaults, visibility
 * and validation, and that accepted values reach the settings root.
 */
using Microsoft.Extensions.DependencyInjection;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.Extensions;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings.Providers;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// 087: the concrete settings forms of the design codes registered on Microsoft DI as the host
	/// registers them, each showing the code's settings (the user's file over the factory
	/// defaults) in the property grid (128) with the toolkit's rules (025).
	/// </summary>
	public sealed class Part087DetailSettingsFormsTests : IDisposable
	{
		/// <summary>
		/// The folder name is unique per test instance, so runs never share a user file; it may not
		/// exist by Dispose, hence the check there.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "part087-" + Guid.NewGuid().ToString("N"));
		private readonly ServiceProvider services;

		public Part087DetailSettingsFormsTests()
		{
			var collection = new ServiceCollection().RegisterAllConcreteFormViewModelsForBlackApp();
			// The host's grid creator with the toolkit's rules, and the user's file in a temporary folder.
			collection.AddSingleton<IPropertyGridCreator>(_ =>
			{
				var creator = new PropertyGridCreator();
				creator.Add(new ConditionalVisibilityObjectMutator());
				creator.Add(new RangeValidator());
				creator.Add(new StringNumbersRangeValidator());
				return creator;
			});
			string userFile = Path.Combine(folder, "user.json");
			// The provider still takes the container's FileProvider; only its FilePath is changed,
			// to a file in the temporary folder.
			collection.AddSingleton(sp => new WindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = userFile });
			services = collection.BuildServiceProvider();
		}

		public void Dispose()
		{
			services.Dispose();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>
		/// Maps a code name to its form type and unpacks its grid and settings root; any other name
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private (IPropertyGrid Grid, DetailProjectSettingsRootBase Root) Form(string code) => code switch
		{
			"CAN" => Of(services.GetRequiredService<DetailCANSettingsFormViewModel>()),
			"AASHTO" => Of(services.GetRequiredService<DetailAASHTOSettingsFormViewModel>()),
			"ACI" => Of(services.GetRequiredService<DetailACISettingsFormViewModel>()),
			"AUS" => Of(services.GetRequiredService<DetailAUSSettingsFormViewModel>()),
			"EN" => Of(services.GetRequiredService<DetailENSettingsFormViewModel>()),
			_ => throw new ArgumentOutOfRangeException(nameof(code)),
		};

		/// <summary>
		/// The constraints repeat those of DetailSettingsFormViewModel, so any of the five forms
		/// can be passed.
		/// </summary>
		private static (IPropertyGrid, DetailProjectSettingsRootBase) Of<TRoot>(DetailSettingsFormViewModel<TRoot> form)
			where TRoot : DetailProjectSettingsRootBase, PrideZa.SharedSettings.Models.IRoot, new() => (form.Grid, form.Settings);

		/// <summary>
		/// Rows are matched by the end of their id; Single throws when no row or more than one row
		/// ends that way.
		/// </summary>
		private static Property Find(IPropertyGrid grid, string idEnd) => grid.Context.Properties.Keys.Single(x => x.Id.EndsWith(idEnd));

		private static PropertyState State(IPropertyGrid grid, string idEnd) => grid.Context.Properties[Find(grid, idEnd)];

		/// <summary>
		/// Expects the row to hold exactly one boxed value; Single throws otherwise.
		/// </summary>
		private static object Value(IPropertyGrid grid, string idEnd) => State(grid, idEnd).Value.BoxedValues.Single();

		[Theory]
		[InlineData("CAN", "CAN.MaterialFactors.PhiC", 0.65)]
		[InlineData("AASHTO", "AASHTO.MaterialFactors.PhiS", 0.9)]
		[InlineData("ACI", "ACI.Chapter17.StrengthReductionFactorForAnchorsInTension", 0.7)]
		[InlineData("AUS", "AUS.Section_4100_3.Phiac", 0.9)]
		[InlineData("EN", "EN.MaterialFactors.PartialFactorForConcrete", 1.5)]
		public void Form_of_each_code_is_registered_and_set_up_with_its_factory_defaults(string code, string factor, double expected)
		{
			var (grid, root) = Form(code);

			Assert.Equal(expected, Value(grid, factor));
			// The shared solver sections show the shared defaults.
			Assert.Equal(1.0, Value(grid, "MeshSettings.MultiplierOfDefaultMeshSize"));
			Assert.Equal(4, Value(grid, "TopologyOptimization.CalculatedVolumeLevels"));
			// Read from the settings root, not the grid, through the reflection helper below.
			Assert.Equal(10, AnalysisAndChecks(root).NumberOfPermanentIncrements);

			// Without the advanced module of the licence the advanced solver rows are left out.
			Assert.DoesNotContain(grid.Context.Properties.Keys, x => x.Id.EndsWith("AnalysisAndChecks.MaximumNumberOfIterations"));
			Assert.DoesNotContain(grid.Context.Properties.Keys, x => x.Id.EndsWith("MeshSettings.MeshSizeMethod"));

			// Every default the form shows passes the form's own rules.
			Assert.All(grid.Context.Properties.Where(x => !x.Value.IsReadOnly).ToList(), x => Assert.True(grid.SetValue(x.Key, x.Value.Value.BoxedValues.Single()), x.Key.Id));

			// A value out of the code's range is refused and the settings keep theirs.
			Property levels = Find(grid, "TopologyOptimization.CalculatedVolumeLevels");
			// 11 is refused and the root keeps 4, while 10 is accepted and stored, so 10 is the
			// highest whole value allowed.
			Assert.False(grid.SetValue(levels, 11));
			Assert.Equal(4, root.TopologyOptimization.CalculatedVolumeLevels);
			Assert.True(grid.SetValue(levels, 10));
			Assert.Equal(10, root.TopologyOptimization.CalculatedVolumeLevels);
		}

		[Fact]
		public void Irregular_increments_swap_the_increment_rows_and_their_texts_are_checked()
		{
			var (grid, root) = Form("ACI");
			Assert.True(State(grid, "AnalysisAndChecks.NumberOfPermanentIncrements").IsVisible);
			Assert.False(State(grid, "AnalysisAndChecks.IrregularLoadPermanentIncrements").IsVisible);

			// Turning IrregularIncrements on hides the count row and shows the text row in its
			// place.
			Assert.True(grid.SetValue(Find(grid, "AnalysisAndChecks.IrregularIncrements"), true));

			Assert.False(State(grid, "AnalysisAndChecks.NumberOfPermanentIncrements").IsVisible);
			Assert.True(State(grid, "AnalysisAndChecks.IrregularLoadPermanentIncrements").IsVisible);
			Property irregular = Find(grid, "AnalysisAndChecks.IrregularLoadPermanentIncrements");
			// "0.5 1.5" is refused and "0.25 0.5 1" accepted; the accepted text is stored
			// unchanged on the root.
			Assert.False(grid.SetValue(irregular, "0.5 1.5"));
			Assert.True(grid.SetValue(irregular, "0.25 0.5 1"));
			Assert.Equal("0.25 0.5 1", AnalysisAndChecks(root).IrregularLoadPermanentIncrements);
		}

		/// <summary>
		/// The row's value is a ComboboxPropertyValue, and the option picked in the grid ends up as
		/// an enum value on the root's AnchorCheck section.
		/// </summary>
		[Theory]
		[InlineData("EN", "AnchorCheck.AnchorBoldMaterialCode", AnchorCheckCode.EN_1992_4, AnchorCheckCode.EN_1993_1_8)]
		[InlineData("AUS", "AnchorCheck.TensileResistanceAnchorsWithGap", AnchorCheckCodeAUS.AS_5216_6_2_2, AnchorCheckCodeAUS.AS_4100_9_2_2_2)]
		public void Anchor_check_combo_shows_the_default_code_and_stores_the_picked_one(string code, string row, object selected, object picked)
		{
			var (grid, root) = Form(code);
			var combo = Assert.IsType<ComboboxPropertyValue<object, string>>(Value(grid, row));
			Assert.Equal(selected, combo.SelectedOption.Value);

			// A selection is changed by setting a new combo value from
			// CreateCopyWithSelectedOption, with the option found among Options by its enum value.
			Assert.True(grid.SetValue(Find(grid, row), combo.CreateCopyWithSelectedOption(combo.Options.Single(x => x.Value.Equals(picked)))));

			// Reflection is used because the AnchorCheck section has a different type per code;
			// row.Split('.')[1] gives the property name, for example AnchorBoldMaterialCode.
			object anchorCheck = root.GetType().GetProperty("AnchorCheck").GetValue(root);
			Assert.Equal(picked, anchorCheck.GetType().GetProperty(row.Split('.')[1]).GetValue(anchorCheck));
		}

		/// <summary>
		/// Reads AnalysisAndChecks by reflection and casts it; a root without that property, or
		/// with another type there, makes this throw.
		/// </summary>
		private static AnalysisAndChecksWithPrestressing AnalysisAndChecks(DetailProjectSettingsRootBase root) =>
			(AnalysisAndChecksWithPrestressing)root.GetType().GetProperty("AnalysisAndChecks").GetValue(root);
	}
}
