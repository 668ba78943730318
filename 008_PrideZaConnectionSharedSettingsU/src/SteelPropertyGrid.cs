/*
 * Base of the steel settings grids of the design codes: lays out the categories, sections and
 * groups the code grids fill (calculation with the analysis section of three groups and the checks
 * section, design with seismicity, materials with the default grades), then adds the default grade
 * rows. A group a code leaves empty is not shown, since the grid lays out only groups with rows.
 */
using System;
using PrideZa.Common.AppProfile;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Parameters;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using Resources = PrideZa.SteelCommon.Translations.SharedSettings.Resources;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Steel settings grid of one design code; the derived grid sets <see cref="codeType"/> in its
	/// constructor and adds its rows after <see cref="Setup(Builder{T})"/> of this base.
	/// </summary>
	public abstract class SteelPropertyGrid<T> : SettingsPropertyGridResource<T>
		where T : Steel
	{
		protected GroupBuilder<T> categoryCalculation_SectionAnalysis;
		protected SharedSettingsGroup<T> categoryCalculation_SectionAnalysis_GroupAnalysis;
		protected SharedSettingsGroup<T> categoryCalculation_SectionAnalysis_GroupCodeFactors;
		protected SharedSettingsGroup<T> categoryCalculation_SectionAnalysis_GroupConcreteBlock;
		protected SharedSettingsGroup<T> categoryCalculation_SectionChecks_GroupChecks;
		protected SharedSettingsGroup<T> categoryDesign_SectionSeismicity_GroupSeismicity;
		protected SharedSettingsGroup<T> categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults;

		/// <summary>The design code of the grid; the grade pickers and the check labels follow it.</summary>
		protected CodeType codeType;

		protected SteelPropertyGrid(IKeyBuilder keyBuilder)
			: base(keyBuilder)
		{
		}

		/// <summary>
		/// True when the settings are opened for a member (item) rather than for connections: the
		/// grids then leave out the rows that apply to connections only. Set before the grid is built.
		/// </summary>
		public bool IsMember { get; set; }

		/// <summary>The application's mode; the rows for developers show in its developer mode only.</summary>
		public IAppModeSettings AppModeSettings { get; set; } = new NoAppModeSettings();

		protected bool IsDeveModeActive() => AppModeSettings?.IsDeveloperModeOn == true;

		protected override void Setup(Builder<T> builder)
		{
			SectionBuilder<T> calculation = builder.AddCategory(Resources.Calculation);
			categoryCalculation_SectionAnalysis = calculation.AddSection(Resources.Analysis);
			categoryCalculation_SectionAnalysis_GroupAnalysis = categoryCalculation_SectionAnalysis.AddGroup(Resources.AnalysisGeneral);
			categoryCalculation_SectionAnalysis_GroupCodeFactors = categoryCalculation_SectionAnalysis.AddGroup(Resources.CodeFactors);
			categoryCalculation_SectionAnalysis_GroupConcreteBlock = categoryCalculation_SectionAnalysis.AddGroup(Resources.ConcreteBlock);
			categoryCalculation_SectionChecks_GroupChecks = calculation.AddSectionWithSingleGroup(Resources.Checks);

			categoryDesign_SectionSeismicity_GroupSeismicity = builder.AddCategory(Resources.Design).AddSectionWithSingleGroup(Resources.Seismicity);

			categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults = builder.AddCategory(Resources.Materials).AddSectionWithSingleGroup(Resources.MaterialDefaults);
			BuildSteelMaterialDefaults();
		}

		/// <summary>
		/// One grade picker per kind of member or plate, each offering the steel grades of the code.
		/// A code whose grades of several kinds go together overrides this.
		/// </summary>
		protected virtual void BuildSteelMaterialDefaults()
		{
			AddGradeRow(x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections, x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.TableId, x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.ItemId, Resources.OpenRolledSections);
			AddGradeRow(x => x.Materials.MaterialDefaults.SteelGradePlates, x => x.Materials.MaterialDefaults.SteelGradePlates.TableId, x => x.Materials.MaterialDefaults.SteelGradePlates.ItemId, Resources.Plates);
			AddGradeRow(x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.TableId, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.ItemId, Resources.HollowStructuralSections);
			AddGradeRow(x => x.Materials.MaterialDefaults.SteelGradeAngles, x => x.Materials.MaterialDefaults.SteelGradeAngles.TableId, x => x.Materials.MaterialDefaults.SteelGradeAngles.ItemId, Resources.Angles);
			AddGradeRow(x => x.Materials.MaterialDefaults.SteelGradeChannels, x => x.Materials.MaterialDefaults.SteelGradeChannels.TableId, x => x.Materials.MaterialDefaults.SteelGradeChannels.ItemId, Resources.Channels);
		}

		/// <summary>
		/// Stores the value a combo box hands over: the selected option's value when it is a
		/// <typeparamref name="TE"/>; anything else leaves the settings as they are.
		/// </summary>
		protected void SetClassTypeComboBox<TE>(object value, Action<TE> setter)
		{
			if (value is ComboboxPropertyValue<object, string> combo && combo.SelectedOption?.Value is TE item)
			{
				setter(item);
			}
		}

		private void AddGradeRow(
			System.Linq.Expressions.Expression<Func<T, MprlItemIdentifier>> grade,
			System.Linq.Expressions.Expression<Func<T, object>> tableId,
			System.Linq.Expressions.Expression<Func<T, object>> itemId,
			string name)
		{
			categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
				.AddProperty(grade, tableId, itemId)
				.WithName(name)
				.WithParameter(SharedSettingsPropertyParameters.CodeType, () => codeType)
				.WithParameter(SharedSettingsPropertyParameters.MaterialType, MaterialType.Steel);
		}
	}
}
