/*
 * Settings of each steel code are read through a real settings accessor and laid out in a property
 * grid, and the tests check what that grid shows and accepts. The constructor builds the steel
 * project services with a user provider whose file lies in a per-instance temp folder, so no test
 * sees another's user file. Form resolves the accessor, fetches the root settings object, builds
 * the code's grid resource and binds a fresh grid to that same root. Edits through the grid can
 * therefore be checked on the root. Properties are found by the end of their id path.
 */
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Common.AppProfile;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;
using PrideZa.IoC;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// 008: the steel settings form of each design code laid out by the property grid (128) over
	/// the code's settings as 088 registers them, read through the user's file and the factory
	/// defaults.
	/// </summary>
	public sealed class Part008SteelSettingsFormsTests : IDisposable
	{
		/// <summary>
		/// The folder is unique per test instance. Nothing here creates it, so Dispose deletes it
		/// only if it exists.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "part008-" + Guid.NewGuid().ToString("N"));
		private readonly ServiceProvider services;

		public Part008SteelSettingsFormsTests()
		{
			var collection = new ServiceCollection().AddSteelProjectSettings();
			string userFile = Path.Combine(folder, "user.json");
			// This is registered after AddSteelProjectSettings, and with Microsoft DI a single
			// resolution returns the last registration, so this file path is the one used.
			collection.AddSingleton(sp => new WindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = userFile });
			services = collection.BuildServiceProvider();
		}

		public void Dispose()
		{
			services.Dispose();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>The code's settings as the user sees them (their file over the factory defaults) in the code's form.</summary>
		private (IPropertyGrid Grid, TRoot Root) Form<TRoot, TFactory>(Func<IKeyBuilder, SteelPropertyGrid<TRoot>> create, Action<SteelPropertyGrid<TRoot>> configure = null)
			where TRoot : Steel, new()
			where TFactory : FactoryProvider<TRoot>
		{
			// The accessor layers the user provider over the code's factory provider. Fetch(x =>
			// x) returns the root object itself, which the grid later edits.
			var settings = new SharedSettingsServiceProvider(services).GetSettingsAccessor<TRoot, WindowsUserProvider, TFactory>();
			TRoot root = settings.Fetch(x => x);
			var resource = create(services.GetRequiredService<IKeyBuilder>());
			// The hook runs before the resource enters the grid library, so flags such as IsMember
			// are in place when the grid is created.
			configure?.Invoke(resource);

			using var container = new IdeaContainer();
			container.RegisterPropertyGrid();
			container.Resolve<IPropertyGridLibrary>().Add(resource);
			var repository = container.Resolve<IPropertyGridRepository>();
			// Without the visibility mutator and range validator, hidden rows and out-of-range
			// values would not be handled, and the friction check below could not be refused.
			repository.Add(new ConditionalVisibilityObjectMutator());
			repository.Add(new RangeValidator());
			IPropertyGrid grid = container.Resolve<IPropertyGridCreator>().Create();
			grid.SetObjects(root);
			return (grid, root);
		}

		/// <summary>
		/// An unknown code throws ArgumentOutOfRangeException instead of returning an empty form.
		/// </summary>
		private (IPropertyGrid Grid, Steel Root) Form(string code) => code switch
		{
			"US" => Form<SteelUS, SteelUSFactoryProvider>(k => new SteelUSPropertyGrid(k)),
			"HKG" => Form<SteelHKG, SteelHKGFactoryProvider>(k => new SteelHKGPropertyGrid(k)),
			"CAN" => Form<SteelCAN, SteelCANFactoryProvider>(k => new SteelCANPropertyGrid(k)),
			"CHN" => Form<SteelCHN, SteelCHNFactoryProvider>(k => new SteelCHNPropertyGrid(k)),
			"RU" => Form<SteelRU, SteelRUFactoryProvider>(k => new SteelRUPropertyGrid(k)),
			"IND" => Form<SteelIND, SteelINDFactoryProvider>(k => new SteelINDPropertyGrid(k)),
			"AUS" => Form<SteelAUS, SteelAUSFactoryProvider>(k => new SteelAUSPropertyGrid(k)),
			_ => throw new ArgumentOutOfRangeException(nameof(code)),
		};

		/// <summary>
		/// Single throws unless exactly one property id ends with the given suffix, so an ambiguous
		/// suffix fails the test.
		/// </summary>
		private static Property Find(IPropertyGrid grid, string idEnd) => grid.Context.Properties.Keys.Single(x => x.Id.EndsWith(idEnd));

		/// <summary>
		/// Each property here is expected to hold exactly one boxed value.
		/// </summary>
		private static object Value(IPropertyGrid grid, string idEnd) => grid.Context.Properties[Find(grid, idEnd)].Value.BoxedValues.Single();

		[Theory]
		[InlineData("US", "LRFD.MaterialResistanceFactor", 0.9, "AnalysisGeneral.ConcreteBreakoutResistance", ConeBreakoutCheckType.TensionConeAndShearEdgeFailure)]
		[InlineData("HKG", "CodeFactors.GammaM2", 1.2, "AnalysisGeneral.FilletWeldCheck", WeldCheckMethodHK.Simplified_HK)]
		[InlineData("CAN", "CodeFactors.WeldPhiw", 0.67, "AnalysisGeneral.ConcreteBreakoutResistance", ConeBreakoutCheckType.TensionConeAndShearEdgeFailure)]
		[InlineData("CHN", "CodeFactors.GammaRcN", 2.15, "AnalysisGeneral.WeldLoading", CI.StructModel.Libraries.Material.WeldLoadTypeCHN.Static)]
		[InlineData("RU", "CodeFactors.FactorForAnchorInstalationGammaNc", 1.2, "AnalysisGeneral.FrictionJointServiceFactor", FrictionJointServiceFactorSNIP.Default)]
		[InlineData("IND", "CodeFactors.GammaM0", 1.1, "AnalysisGeneral.ConcreteInCompressionCheck", CrtCompCheckIS.IS800_2007)]
		[InlineData("AUS", "CodeFactors.Welds", 0.8, "ConcreteBlock.AnchorTensileCalculation", AnchorTensileCalculationAUS.ASNZS5216)]
		public void Form_of_each_code_is_set_up_with_its_factory_defaults(string code, string factor, double expected, string combo, object selected)
		{
			var (grid, root) = Form(code);

			Assert.Equal(expected, Value(grid, factor));
			var comboValue = Assert.IsType<ComboboxPropertyValue<object, string>>(Value(grid, combo));
			Assert.Equal(selected, comboValue.SelectedOption.Value);
			// One grade picker per kind of member, unless the code's grades of several kinds go together.
			int grades = grid.Context.Properties.Keys.Count(x => x.Id.Contains("Materials.MaterialDefaults.SteelGrade"));
			// Contains is used rather than EndsWith, so every row whose id holds this path counts.
			Assert.Equal(code is "US" or "AUS" ? 3 : 5, grades);

			// Every default the form shows passes the form's own rules.
			Assert.All(grid.Context.Properties.Where(x => !x.Value.IsReadOnly).ToList(), x => Assert.True(grid.SetValue(x.Key, x.Value.Value.BoxedValues.Single()), x.Key.Id));

			// The slip friction coefficient must stay above zero; the default passes the rule.
			Property friction = Find(grid, "AnalysisGeneral.FrictionCoefficientInSlipResistance");
			double before = root.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance;
			// The rejected write must leave the root untouched, which shows that validation
			// happens before the value reaches the object.
			Assert.False(grid.SetValue(friction, 0.0));
			Assert.Equal(before, root.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance);
			Assert.True(grid.SetValue(friction, 0.45));
			Assert.Equal(0.45, root.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance);
		}
	
		[Fact]
		public void Us_form_follows_member_context_seismic_items_and_developer_mode()
		{
			// This is the connection form with default flags. The reinforcement coefficient row
			// exists but is hidden.
			var (connection, _) = Form<SteelUS, SteelUSFactoryProvider>(k => new SteelUSPropertyGrid(k));
			Assert.Contains(connection.Context.Properties.Keys, x => x.Id.EndsWith("Checks.DistanceBetweenBolts"));
			Assert.Contains(connection.Context.Properties.Keys, x => x.Id.EndsWith("ASD.FilletWelds"));
			Assert.Contains(connection.Context.Properties.Keys, x => x.Id.EndsWith("Seismicity.FrameSystem"));
			Assert.DoesNotContain(connection.Context.Properties.Keys, x => x.Id.EndsWith("AnalysisGeneral.AnalysisMaterialModel"));
			Assert.False(connection.Context.Properties[Find(connection, "LRFD.StrengthReductionCoefficientForReinforcement")].IsVisible);

			// A static flag is read by every form built while it is false. The finally block
			// restores it even when an assertion fails, so later forms are built with it true.
			ProjectSettingsItems.Visible = false;
			try
			{
				// The member flag, developer mode and the hidden project items act together here.
				// The test does not separate their effects.
				var (member, _) = Form<SteelUS, SteelUSFactoryProvider>(k => new SteelUSPropertyGrid(k), g =>
				{
					g.IsMember = true;
					g.AppModeSettings = new DeveloperMode();
				});
				Assert.DoesNotContain(member.Context.Properties.Keys, x => x.Id.EndsWith("Checks.DistanceBetweenBolts"));
				Assert.DoesNotContain(member.Context.Properties.Keys, x => x.Id.EndsWith("ASD.FilletWelds"));
				Assert.DoesNotContain(member.Context.Properties.Keys, x => x.Id.EndsWith("AnalysisGeneral.ConcreteBreakoutResistance"));
				Assert.DoesNotContain(member.Context.Properties.Keys, x => x.Id.EndsWith("Seismicity.FrameSystem"));
				Assert.Contains(member.Context.Properties.Keys, x => x.Id.EndsWith("ConcreteBlock.AnchorLengthForStiffnessCalculation"));
				// The member form both drops connection-only rows and shows the reinforcement
				// coefficient that the connection form hides.
				Assert.True(member.Context.Properties[Find(member, "LRFD.StrengthReductionCoefficientForReinforcement")].IsVisible);
			}
			finally
			{
				ProjectSettingsItems.Visible = true;
			}
		}

		[Theory]
		[InlineData("US", "SteelGradePlates")]
		[InlineData("AUS", "SteelGradeOpenRolledSections")]
		public void Combined_grade_row_sets_angles_and_channels_too(string code, string row)
		{
			var (grid, root) = Form(code);
			// A fresh identifier makes Assert.Same below prove that the one instance was written
			// to each property.
			var grade = new MprlItemIdentifier { TableId = Guid.NewGuid(), ItemId = Guid.NewGuid() };

			Assert.True(grid.SetValue(Find(grid, "MaterialDefaults." + row), grade));

			var defaults = root.Materials.MaterialDefaults;
			// Reflection reads the property named by the row, so one test body serves both codes'
			// combined rows.
			Assert.Same(grade, defaults.GetType().GetProperty(row).GetValue(defaults));
			Assert.Same(grade, defaults.SteelGradeAngles);
			Assert.Same(grade, defaults.SteelGradeChannels);
			// Hollow sections stay outside the combined row, so the write must not spread to every
			// grade.
			Assert.NotSame(grade, defaults.SteelGradeHollowStructuralSections);
		}

		/// <summary>
		/// This is a fixed mode with user mode 0 and developer mode on, for forms that show
		/// developer-only rows.
		/// </summary>
		private sealed class DeveloperMode : IAppModeSettings
		{
			public uint UserMode => 0;
			public bool IsDeveloperModeOn => true;
		}
	}
}
