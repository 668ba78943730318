/*
 * Supplies the wizard's data and state services. It locates the NewWizardData directory beside the
 * program and reads each JSON geometry definition there, along with pictogram bytes. It turns a
 * definition's creation settings into the geometry a connection is added with. It filters design
 * items by pins, anchoring devices or the proposer's filter. WizardStateManager writes the current
 * selections into the user-scoped WizardSettings.LastState and saves them; its Restore overloads
 * read that state back into the design item, geometry definition, cross-section and design-set
 * view models, and each returns without change when the stored state is null.
 */
using System.Configuration;
using System.IO.Abstractions;
using System.Resources;
using Newtonsoft.Json;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	/// <summary>Applies the proposer's filter to one design item.</summary>
	public class ProposalFilterWrapper : IProposalFilterWrapper
	{
		private readonly ProposalFilter proposalFilter;

		public ProposalFilterWrapper(ProposalFilter proposalFilter)
		{
			this.proposalFilter = proposalFilter;
		}

		/// <summary>
		/// Delegates wholly to the proposer's filter; a true result keeps the item in the wizard
		/// list, since the list shows only items every filter accepts.
		/// </summary>
		public bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions) => proposalFilter.Matches(item, filteringOptions);
	}

	/// <summary>Where the wizard's geometry definitions and pictograms are: NewWizardData beside the program.</summary>
	public class WizardPathManager : IWizardPathManager
	{
		public string RootDirectory => AppContext.BaseDirectory;

		/// <summary>
		/// Built on AppContext.BaseDirectory, the program's base folder rather than the current
		/// working directory, so the data is found wherever the process was started from.
		/// </summary>
		public string NewWizardDataDirectory => Path.Combine(RootDirectory, "NewWizardData");

		public string AllGeometriesImagePath => ImageFullPath("AllGeometries.png");

		public string AllTimberImagePath => ImageFullPath("AllTimber.png");

		public string AllSeismicImagePath => ImageFullPath("AllSeismic.png");

		/// <summary>
		/// GetFullPath normalizes the combined path, so a relative picture path with .. segments
		/// resolves to one absolute path; an absolute imagePath replaces the directory entirely, as
		/// Path.Combine does with a rooted second argument.
		/// </summary>
		public string ImageFullPath(string imagePath) => Path.GetFullPath(Path.Combine(NewWizardDataDirectory, imagePath));
	}

	/// <summary>Reads the bytes of a geometry definition's pictogram; a missing file gives no picture.</summary>
	public class GeometryDefinitionPictureFactory
	{
		private readonly IFileSystem fileSystem;

		public GeometryDefinitionPictureFactory(IFileSystem fileSystem)
		{
			this.fileSystem = fileSystem;
		}

		public async Task<byte[]> CreateAsync(string fullPath)
		{
			// A null or empty path and an absent file both give null rather than an exception, so
			// callers must accept a definition without a picture.
			if (string.IsNullOrEmpty(fullPath) || !fileSystem.File.Exists(fullPath))
			{
				return null;
			}

			return await fileSystem.File.ReadAllBytesAsync(fullPath);
		}
	}

	/// <summary>Turns a geometry definition's CreateGeometry configuration into the geometry a connection is added with.</summary>
	public class AddConnectionGeometryFactory
	{
		public IAddConnectionGeometry Create(WizardGeometryDefinition definition)
		{
			// Without a bearing member no geometry is created; this null is what makes
			// GeometryDefinitionViewModel report its materials as not editable.
			if (definition?.CreateGeometry?.BearingMember == null)
			{
				return null;
			}

			// A missing connected-members list becomes an empty one, so the created geometry's
			// ConnectedMembers is never null.
			return new AddConnectionGeometry(
				ToMember(definition.CreateGeometry.BearingMember),
				(definition.CreateGeometry.ConnectedMembers ?? new List<WizardCreateMember>()).Select(ToMember).ToList(),
				definition.HasConcreteBlock,
				definition.IgnoreInclination);
		}

		/// <summary>
		/// Builds a new member object from the configured direction, pitch and continuity type, so
		/// the geometry holds its own members rather than the deserialized ones.
		/// </summary>
		private static AddConnectionMember ToMember(WizardCreateMember member) => new AddConnectionMember
		{
			Direction = member.Direction,
			Pitch = member.Pitch,
			ContinuityType = member.ContinuityType
		};

		/// <summary>
		/// Immutable once built: all four values are set in the constructor and exposed through
		/// getters only.
		/// </summary>
		private sealed class AddConnectionGeometry : IAddConnectionGeometry
		{
			public AddConnectionGeometry(AddConnectionMember bearingMember, IReadOnlyList<AddConnectionMember> connectedMembers, bool hasConcreteBlock, bool ignoreInclination)
			{
				BearingMember = bearingMember;
				ConnectedMembers = connectedMembers;
				HasConcreteBlock = hasConcreteBlock;
				IgnoreInclination = ignoreInclination;
			}

			public AddConnectionMember BearingMember { get; }

			public IReadOnlyList<AddConnectionMember> ConnectedMembers { get; }

			public bool HasConcreteBlock { get; }

			public bool IgnoreInclination { get; }
		}
	}

	/// <summary>
	/// Reads the geometry definitions: one JSON file per definition in the wizard data directory, named after
	/// the definition (the name is not in the file).
	/// </summary>
	public class WizardGeometryDefinitionReader : IWizardGeometryDefinitionReader
	{
		private readonly IFileSystem fileSystem;
		private readonly IWizardPathManager pathManager;

		public WizardGeometryDefinitionReader(IFileSystem fileSystem, IWizardPathManager pathManager)
		{
			this.fileSystem = fileSystem;
			this.pathManager = pathManager;
		}

		public async Task<IEnumerable<WizardGeometryDefinition>> ReadAsync()
		{
			var directory = pathManager.NewWizardDataDirectory;
			// A missing data directory yields an empty sequence rather than an error, so the
			// wizard can open with no geometry definitions.
			if (!fileSystem.Directory.Exists(directory))
			{
				return Array.Empty<WizardGeometryDefinition>();
			}

			var definitions = new List<WizardGeometryDefinition>();
			// Files are taken in ordinal, case-insensitive order of their paths, so definitions
			// come out in the same order on each run, e.g. a.json before B.json.
			foreach (var file in fileSystem.Directory.GetFiles(directory, "*.json").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
			{
				// Invalid JSON makes DeserializeObject throw, which ends the whole read; a file
				// whose content is the literal null gives null and is skipped below.
				var definition = JsonConvert.DeserializeObject<WizardGeometryDefinition>(await fileSystem.File.ReadAllTextAsync(file));
				if (definition == null)
				{
					continue;
				}

				// Overwrites any Name the JSON might carry; the file name without extension is the
				// definition's identity, which the wizard state later saves and matches on
				// restore.
				definition.Name = fileSystem.Path.GetFileNameWithoutExtension(file);
				definitions.Add(definition);
			}

			return definitions;
		}
	}

	/// <summary>Hides designs with pins unless the new item's design code is a Eurocode (pins are checked by it only).</summary>
	public class WizardPinFilter : IWizardFilter
	{
		private readonly ICodeTypeViewModel codeTypeViewModel;

		public WizardPinFilter(ICodeTypeViewModel codeTypeViewModel)
		{
			this.codeTypeViewModel = codeTypeViewModel;
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			// Items without pins always pass; items with pins pass only under Eurocode 1993 or its
			// national annex, and are hidden under any other design code.
			var code = codeTypeViewModel.NewItemDesignCode;
			return !itemViewModel.ConnectionDesignItem.HasPins || code == CodeType.Eurocode_1993 || code == CodeType.EurocodeNationalAnnex;
		}
	}

	/// <summary>Hides designs with anchoring devices unless they were made for the new item's design code.</summary>
	public class AnchoringDeviceFilter : IWizardFilter
	{
		private readonly ICodeTypeViewModel codeTypeViewModel;

		public AnchoringDeviceFilter(ICodeTypeViewModel codeTypeViewModel)
		{
			this.codeTypeViewModel = codeTypeViewModel;
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			var item = itemViewModel.ConnectionDesignItem;
			// An item without anchoring devices always passes; one with them passes only when its
			// own design code equals the code of the item being created.
			return !item.HasAnchoringDevices || item.DesignCode == codeTypeViewModel.NewItemDesignCode;
		}
	}

	/// <summary>Translates a neutral text through a resource table keyed by that text; untranslated text is shown as is.</summary>
	public static class TranslationHelper
	{
		public static string GetByNeutralStringAsKey(string neutralString, ResourceManager resourceManager, string resourceName)
		{
			// Null and empty input come back unchanged without a lookup.
			if (string.IsNullOrEmpty(neutralString))
			{
				return neutralString;
			}

			// GetString looks the text up for the current UI culture; a missing key gives null, so
			// the neutral text itself is returned.
			return resourceManager.GetString(neutralString) ?? neutralString;
		}
	}

	/// <summary>The user's last wizard state, kept in the user settings between runs.</summary>
	public sealed class WizardSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// One shared, synchronized instance; the parameterless WizardStateManager constructor uses
		/// it.
		/// </summary>
		public static WizardSettings Default { get; } = (WizardSettings)Synchronized(new WizardSettings());

		[UserScopedSetting]
		public WizardState LastState
		{
			// Every Restore overload treats a null value here as no saved state and changes
			// nothing.
			get => (WizardState)this[nameof(LastState)];
			set => this[nameof(LastState)] = value;
		}
	}

	/// <summary>Saves the wizard's selections when a connection is added and restores them in the next wizard.</summary>
	public class WizardStateManager : IWizardStateSave, IWizardStateRestore
	{
		private readonly WizardSettings settings;

		public WizardStateManager()
			: this(WizardSettings.Default)
		{
		}

		public WizardStateManager(WizardSettings settings)
		{
			this.settings = settings;
		}

		/// <summary>
		/// Read from the settings on each access, so a Restore after a Save sees the newly saved
		/// state.
		/// </summary>
		private WizardState State => settings.LastState;

		public void Save(IDesignItemCollectionViewModel designItems, IGeometryDefinitionsViewModel geometryDefinitions, ICrossSectionsSelectionViewModel crossSectionsSelection, IDesignSetSelectionViewModel designSetSelection)
		{
			// A new WizardState replaces the old one whole, holding only names, an item id, forms
			// and flags, never view models; each group's chosen option is stored under its group
			// name, so restoring matches groups by name.
			settings.LastState = new WizardState
			{
				SelectedGeometryDefinition = geometryDefinitions.SelectedGeometryDefinition?.Name,
				SelectedDesignItem = designItems.SelectedItem?.ConnectionDesignItem.ConDesignItemId,
				SelectedBearingMember = crossSectionsSelection.BearingMember,
				SelectedConnectedMember = crossSectionsSelection.ConnectedMember,
				IsPredefinedSelected = designSetSelection.IsPredefinedSelected,
				IsCompanySelected = designSetSelection.IsCompanySelected,
				IsPersonalSelected = designSetSelection.IsPersonalSelected,
				GroupsSettings = geometryDefinitions.GroupRows
					.SelectMany(row => row)
					.Select(group => new WizardStateGroup { GroupName = group.GroupName, SelectedGeometryDefinition = group.Selected?.Name })
					.ToList()
			};
			// Without Save the new state would last only for this process; Save persists the
			// user-scoped values.
			settings.Save();
		}

		public void Restore(IDesignItemCollectionViewModel designItems)
		{
			var id = State?.SelectedDesignItem;
			if (id == null)
			{
				return;
			}

			// The search runs over the collection view, which enumerates only items passing the
			// current filters, so a remembered item hidden by them is not selected and the
			// previous selection stays.
			var item = designItems.CollectionView.Cast<IConnectionDesignItemViewModel>().FirstOrDefault(i => i.ConnectionDesignItem.ConDesignItemId == id.Value);
			if (item != null)
			{
				designItems.SelectedItem = item;
			}
		}

		public void Restore(IGeometryDefinitionsViewModel geometryDefinitions)
		{
			var state = State;
			if (state == null)
			{
				return;
			}

			var groups = geometryDefinitions.GroupRows.SelectMany(row => row).ToList();
			foreach (var groupSetting in state.GroupsSettings ?? new List<WizardStateGroup>())
			{
				// A saved group no longer present, or an option name no longer among its options,
				// is skipped and that group keeps its current option.
				var group = groups.FirstOrDefault(g => g.GroupName == groupSetting.GroupName);
				var option = group?.Options.FirstOrDefault(o => o.Name == groupSetting.SelectedGeometryDefinition);
				if (option != null)
				{
					group.Selected = option;
				}
			}

			// Groups are restored first because a group's Name is its selected option's name, so a
			// saved definition name can match the group once its option is back; predefined
			// entries are searched after the groups.
			var selected = groups.Cast<IGeometryDefinitionViewModel>()
				.Concat(geometryDefinitions.PredefinedRow)
				.FirstOrDefault(d => d.Name == state.SelectedGeometryDefinition);
			if (selected != null)
			{
				geometryDefinitions.SelectedGeometryDefinition = selected;
			}
		}

		public void Restore(ICrossSectionsSelectionViewModel crossSectionsSelection)
		{
			var state = State;
			if (state == null)
			{
				return;
			}

			// Both forms are written even when the saved value is Any, so restoring Any clears a
			// current form filter.
			crossSectionsSelection.BearingMember = state.SelectedBearingMember;
			crossSectionsSelection.ConnectedMember = state.SelectedConnectedMember;
		}

		public void Restore(IDesignSetSelectionViewModel designSetSelection)
		{
			var state = State;
			if (state == null)
			{
				return;
			}

			designSetSelection.IsPredefinedSelected = state.IsPredefinedSelected;
			designSetSelection.IsCompanySelected = state.IsCompanySelected;
			designSetSelection.IsPersonalSelected = state.IsPersonalSelected;
		}
	}
}

namespace PrideZa.Connections.PresentationLogic.Properties
{
	/// <summary>Translations of the predefined (idea) set's item names, keyed by the neutral name.</summary>
	public static class IdeaSetItems
	{
		/// <summary>
		/// The base name must match the embedded resource name in this assembly, or lookups throw
		/// MissingManifestResourceException.
		/// </summary>
		public static ResourceManager ResourceManager { get; } = new ResourceManager("PrideZa.Connections.PresentationLogic.Properties.IdeaSetItems", typeof(IdeaSetItems).Assembly);
	}
}
