/*
 * Checks the two property-grid mutators that attach unit and weld metadata to a property's
 * parameters. Each test builds a grid over one Plate through CreateGrid, which registers the
 * PlateResource descriptions and a mutator before Create and SetObjects. It then reads the
 * published values back through ParametersOf. The unit test changes the shared UnitsProvider and
 * calls RefreshSettings. The weld test writes settings through a service provider and raises grid
 * signals, so its parameters change only after the matching signal.
 */
using System.Globalization;
using System.Linq;
using CI.ApplicationSettings.PreDesign;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.UnitTools;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.Common;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests
{
	public class Part097PropertyGridUnitToolsTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets a fresh temp folder, which keeps the user settings file written
		/// by the weld test apart from other runs; Dispose deletes it recursively and skips the
		/// delete when nothing was created.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "part097-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		public class Plate
		{
			public double Thickness { get; set; } = 0.02;
			public double WeldSize { get; set; } = 0.005;
		}

		private sealed class PlateResource : IPropertyGridResource<Plate>
		{
			public void Setup(PGBuilder<Plate> builder, IPropertyGridRepository repository)
			{
				// Only Thickness declares a unit kind, so the two properties cover both the
				// unit-symbol path and the explicit-unit path of the unit mutator.
				builder.AddProperty(x => x.Thickness).WithName("Thickness").WithUnit(PGUnitType.Length);
				builder.AddProperty(x => x.WeldSize).WithName("Weld size");
			}
		}

		private static IPropertyGrid CreateGrid(IPropertyMutator mutator)
		{
			var creator = new PropertyGridCreator();
			creator.Add(new PlateResource());
			creator.Add(mutator);
			IPropertyGrid grid = creator.Create();
			grid.SetObjects(new Plate());
			return grid;
		}

		/// <summary>
		/// Matches on the end of the property id, so idEnd must pick out exactly one property;
		/// Single throws when no id or several ids match.
		/// </summary>
		private static PropertyParameters ParametersOf(IPropertyGrid grid, string idEnd) =>
			grid.Context.Properties.Single(x => x.Key.Id.EndsWith(idEnd)).Value.Parameters;

		/// <summary>
		/// Expected strings are formatted in the current culture, so the assertions hold whatever
		/// decimal separator the test machine uses.
		/// </summary>
		private static string Number(double value, string format) => value.ToString(format, CultureInfo.CurrentCulture);

		[Fact]
		public void Changing_the_unit_system_republishes_symbol_convert_and_convert_back()
		{
			var units = new UnitsProvider();
			var grid = CreateGrid(new UnitMutator(new WsUnitsProviderAdapter(units)));

			PropertyParameters thickness = ParametersOf(grid, "Thickness");
			Assert.Equal("mm", thickness.Get(UnitParameters.UnitSymbol));
			// With the default length unit, 0.02 m shows in millimetres with one decimal: 0.02 ×
			// 1000 = 20.
			Assert.Equal(Number(20, "F1"), thickness.Get(UnitParameters.UnitConvert)(0.02, null));
			// Converting back parses text in the displayed unit: "15" mm becomes 0.015 m, compared
			// to nine decimals.
			Assert.Equal(0.015, thickness.Get(UnitParameters.UnitConvertBack)(Number(15, "G"), null).Value, 9);
			// A property without a unit gets only the conversions in a unit the caller names.
			PropertyParameters weld = ParametersOf(grid, "WeldSize");
			Assert.False(weld.Contains(UnitParameters.UnitSymbol));
			// A value of 1500 converted with the Force kind comes out as 1.5 with two decimals.
			Assert.Equal(Number(1.5, "F2"), weld.Get(UnitParameters.ExplicitUnitConvert)(PGUnitType.Force, 1500, null));

			// Swaps the length unit in place: the factor 1 / 0.0254 turns metres into inches and 3
			// sets the decimals; the grid is then refreshed so the parameters are republished.
			units.Units[TypeUnit.Length] = new UnitData("in", "in", 1 / 0.0254, 3);
			grid.RefreshSettings();

			thickness = ParametersOf(grid, "Thickness");
			Assert.Equal("in", thickness.Get(UnitParameters.UnitSymbol));
			Assert.Same(units.Units[TypeUnit.Length].Converter, thickness.Get(UnitParameters.UnitValueConverter));
			// 0.02 × (1 / 0.0254) = 0.7874…, which rounds to 0.787 at three decimals.
			Assert.Equal(Number(0.787, "F3"), thickness.Get(UnitParameters.UnitConvert)(0.02, null));
			// The parser accepts a trailing unit symbol, so "2 in" gives 2 × 0.0254 = 0.0508 m;
			// text that is not a number yields null rather than an exception.
			Assert.Equal(0.0508, thickness.Get(UnitParameters.UnitConvertBack)(Number(2, "G") + " in", null).Value, 9);
			Assert.Null(thickness.Get(UnitParameters.UnitConvertBack)("two", null));
		}

		[Fact]
		public void Unit_kinds_map_one_to_one_and_unknown_kinds_are_refused()
		{
			// Round-trips every TypeUnit through the grid's unit kind and back, which fails if two
			// library kinds share one grid kind.
			foreach (TypeUnit kind in Enum.GetValues<TypeUnit>())
				Assert.Equal(kind, PGUnitTypeMapping.ToTypeUnit(PGUnitTypeMapping.ToPGUnitType(kind)));

			var adapter = new WsUnitsProviderAdapter(new UnitsProvider());
			Assert.True(adapter.TryGetUnit(PGUnitType.Stress, out var stress));
			Assert.Equal("MPa", stress.ShortCut);
			// A kind the mapping knows but the provider holds no unit for returns false rather
			// than throwing.
			Assert.False(adapter.TryGetUnit(PGUnitType.TemperatureUnit, out _));
			// The grid's own presentation kinds have no library unit.
			Assert.Throws<ArgumentOutOfRangeException>(() => adapter.TryGetUnit(PGUnitType.Fraction, out _));
		}

		[Fact]
		public void Weld_settings_follow_weld_settings_changed()
		{
			var services = new ServiceCollection().AddSteelProjectSettings().AddGeneralSettingsForApi();
			// Points the user settings file into the per-test folder, so the Imperial setting
			// written below stays out of other runs.
			services.AddSingleton<WindowsUserProvider>(sp => new WindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = Path.Combine(folder, "user.json") });
			using var serviceProvider = services.BuildServiceProvider();
			ISharedSettingsProvider settings = new SharedSettingsServiceProvider(serviceProvider);
			CodeType code = CodeType.EN;
			// The WeldSizeType delegate reads the code lambda each time it is called, so
			// reassigning code later in the test changes its result without any signal.
			var grid = CreateGrid(new WeldSettingsMutator(() => settings, () => code));

			// Before any write, the EN defaults give a weld size step of 0.001 and the code's
			// default indication method.
			Assert.Equal(0.001, ParametersOf(grid, "WeldSize").Get(WeldSettingsParameters.WeldSizeStep));
			Assert.Equal(WeldSizeType.DefaultAccToDesignCode, ParametersOf(grid, "WeldSize").Get(WeldSettingsParameters.WeldSizeType)());

			var user = serviceProvider.GetRequiredService<WindowsUserProvider>();
			settings.GetSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
				.Write(r => r.ApplicationUnits.UnitSystem, UnitSystem.Imperial, user);
			settings.GetSettingsAccessor<SteelEN, InMemoryProvider, WindowsUserProvider, SteelENFactoryProvider>()
				.Write(r => r.Design.General.General.WeldSizeIndicationMethod, WeldSizeType.LegSize, settings.GetInMemoryProvider());
			// A units signal alone leaves the weld step as it was; the weld parameters are
			// republished only on WeldSettingsMutator.Signal.
			grid.RaiseSignal("units_changed");
			Assert.Equal(0.001, ParametersOf(grid, "WeldSize").Get(WeldSettingsParameters.WeldSizeStep));

			grid.RaiseSignal(WeldSettingsMutator.Signal);

			PropertyParameters weld = ParametersOf(grid, "WeldSize");
			// Under the Imperial unit system the step is 0.0015875 m, which is 0.0254 / 16, a
			// sixteenth of an inch.
			Assert.Equal(0.0015875, weld.Get(WeldSettingsParameters.WeldSizeStep));
			Assert.Equal(WeldSizeType.LegSize, weld.Get(WeldSettingsParameters.WeldSizeType)());
			// A code without a weld size choice falls back to its own default.
			code = CodeType.SIA263;
			Assert.Equal(WeldSizeType.DefaultAccToDesignCode, weld.Get(WeldSettingsParameters.WeldSizeType)());
		}
	}
}
