/*
 * Describes a shared-settings property grid for detail project settings. Setup adds one solver
 * category holding ten sections, each with a single group, and keeps each group in a protected
 * field so that derived code can add properties to it later. AddSolidElementSizeLimits writes into
 * the mesh group, so it must run after Setup has assigned that field. The
 * DetailSettingsGridOptions passed to the constructor decide whether those two mesh limits are
 * added at all.
 */
using System;
using SyneLin.OpenModel.Model;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.PropertyGrid.Builder;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.DetailSharedSettings.UI.PropertyGridResources.Services;
using CI.Common.Tools;
using PrideZa.PropertyGrid.Toolkit.Units;
using System.Linq.Expressions;
using PrideZa.PropertyGrid.Common;
using PrideZa.SharedSettings.UI.Extensions;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources;

/// <summary>
/// Configuration options for the Detail Settings shared settings grid.
/// Controls which properties are visible depending on the consuming context.
/// </summary>
public sealed class DetailSettingsGridOptions
{
	/// <summary>
	/// Gets a value indicating whether the <c>MaxSolidElementSize</c> and <c>MaxAnchoringSolidElementSize</c>
	/// properties should be shown in the Global Mesh Settings group.
	/// </summary>
	public bool ShowSolidElementSizeLimits { get; init; } = false;

	/// <summary>
	/// Configuration options for the Detail Settings shared settings grid.
	/// </summary>
	public DetailSettingsGridOptions() { }
}

/// <summary>
/// Abstract base, generic over the settings root. The section titles and the advanced-module flag
/// are static fields, so they are read once for each closed generic type rather than once per
/// instance.
/// </summary>
public abstract class DetailProjectSettingResourceBase<TRoot> : SettingsPropertyGridResource<TRoot>
	where TRoot : DetailProjectSettingsRootBase, IRoot, new()
{
	private readonly DetailSettingsGridOptions gridOptions;

	protected static string AnalysisAndChecksSection = Properties.Resources.AnalysisParamGroup;
	protected static string AnchorageSettingsSection = Properties.Resources.Setup_BondSetting;
	protected static string TensionStiffeningAndSlsSection = Properties.Resources.Setup_ReinforcementRatio;
	protected static string TopologyOptimizationSection = Properties.Resources.Setup_Topology;
	protected static string MeshSettingsSection = Properties.Resources.Setup_MeshSetting;
	protected static string ConcreteMaterialModelSection = Properties.Resources.ConcreteMaterialModel;
	protected static string CrossSectionPropertiesSection = Properties.Resources.CssProperties;
	protected static string ReinforcementPropertiesSection = Properties.Resources.ReinforcementProperties;
	protected static string LongitudalBarsAnchorageSection = Properties.Resources.LongReinfEndTypeCoeff;
	protected static string TransversalBarsAnchorageSection = Properties.Resources.StirrupEndTypeCoeff;

	protected static bool IsEthModeEnabled = DetailAppModules.IsAdvancedModuleAvailable();

	protected SharedSettingsGroup<TRoot> analysisAndChecksGroup;
	protected SharedSettingsGroup<TRoot> anchorageSettingsGroup;
	protected SharedSettingsGroup<TRoot> tensionStiffeningAndSlsGroup;
	protected SharedSettingsGroup<TRoot> topologyOptimizationGroup;
	protected SharedSettingsGroup<TRoot> meshSettingsGroup;
	protected SharedSettingsGroup<TRoot> concreteMaterialModelGroup;
	protected SharedSettingsGroup<TRoot> crossSectionPropertiesGroup;
	protected SharedSettingsGroup<TRoot> reinforcementPropertiesGroup;
	protected SharedSettingsGroup<TRoot> longitudalBarsAnchorageGroup;
	protected SharedSettingsGroup<TRoot> transversalBarsAnchorageGroup;

	public DetailProjectSettingResourceBase(IKeyBuilder keyBuilder, DetailSettingsGridOptions gridOptions) : base(keyBuilder)
	{
		// A null options argument falls back to defaults, where ShowSolidElementSizeLimits is
		// false, so later reads of gridOptions need no null check.
		this.gridOptions = gridOptions ?? new DetailSettingsGridOptions();
	}

	/// <summary>
	/// Adds the mesh solid element size limit properties to the Global Mesh Settings group.
	/// </summary>
	/// <remarks>
	/// - Range: 0.0 to double.MaxValue.
	/// </remarks>
	protected void AddSolidElementSizeLimits()
	{
		// With default options this returns at once and the mesh group gets neither size limit.
		if (!gridOptions.ShowSolidElementSizeLimits)
		{
			return;
		}

		// Both limits are length properties that must be zero or greater. The upper bound of
		// double.MaxValue sets no practical ceiling. For example, 0 passes and -0.01 fails
		// validation.
		meshSettingsGroup
			.AddProperty(x => x.MeshSettings.MaxSolidElementSize)
			.WithName(Properties.Resources.MaxSolidElementSize)
			.WithTooltip(Properties.Resources.MaxSolidElementSizeTT)
			.WithUnit(PGUnitType.Length)
			.ShouldBeInRangeInclusive(0d, double.MaxValue);

		meshSettingsGroup
			.AddProperty(x => x.MeshSettings.MaxAnchoringSolidElementSize)
			.WithName(Properties.Resources.MaxAnchoringSolidElementSize)
			.WithTooltip(Properties.Resources.MaxAnchoringSolidElementSizeTT)
			.WithUnit(PGUnitType.Length)
			.ShouldBeInRangeInclusive(0d, double.MaxValue);
	}

	/// <summary>
	/// Adds a named input group that uses a group-ID as the fallback group name.
	/// </summary>
	/// <param name="originalBuilder">Target PG builder.</param>
	/// <param name="groupId">Group identifier.</param>
	/// <param name="groupName">Optional display name.</param>
	protected GroupConfiguration AddGroupOfProperties(PGBuilder<TRoot> originalBuilder, string groupId, string groupName = null)
	{
		// Only null triggers the fallback, so any non-null groupName is used as given.
		if (groupName == null)
		{
			// For example, AddGroupOfProperties(b, "Mesh") creates a group whose id and display
			// name are both "Mesh".
			groupName = groupId;
		}
		// Returns the group configuration so that callers can chain further settings on it.
		return originalBuilder.AddGroup(groupId).WithName(groupName);
	}

	protected override void Setup(Builder<TRoot> builder)
	{
		// SOLVER
		var solverCategory = builder
			.AddCategory(PrideZa.Translation.Resources.ProjectSettings_GroupSection_Solver);

		// Each call creates a section with exactly one group and returns that group. These fields
		// stay null until Setup runs, so any code that touches them must come after it.
		analysisAndChecksGroup = solverCategory
			.AddSectionWithSingleGroup(AnalysisAndChecksSection);
	   
		anchorageSettingsGroup = solverCategory
			.AddSectionWithSingleGroup(AnchorageSettingsSection);

		tensionStiffeningAndSlsGroup = solverCategory
			.AddSectionWithSingleGroup(TensionStiffeningAndSlsSection);

		topologyOptimizationGroup = solverCategory
			.AddSectionWithSingleGroup(TopologyOptimizationSection);

		meshSettingsGroup = solverCategory
			.AddSectionWithSingleGroup(MeshSettingsSection);

		concreteMaterialModelGroup = solverCategory
			.AddSectionWithSingleGroup(ConcreteMaterialModelSection);

		crossSectionPropertiesGroup = solverCategory
			.AddSectionWithSingleGroup(CrossSectionPropertiesSection);

		reinforcementPropertiesGroup = solverCategory
			.AddSectionWithSingleGroup(ReinforcementPropertiesSection);

		longitudalBarsAnchorageGroup = solverCategory
			.AddSectionWithSingleGroup(LongitudalBarsAnchorageSection);

		// This is the last of the ten groups. Setup itself adds no properties, so every group
		// stays empty until derived code or AddSolidElementSizeLimits fills it.
		transversalBarsAnchorageGroup = solverCategory
			.AddSectionWithSingleGroup(TransversalBarsAnchorageSection);
	}
}
