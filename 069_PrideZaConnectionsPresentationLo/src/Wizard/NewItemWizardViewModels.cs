/*
 * Holds the wizard's parts, which work together through shared arguments. The wizard, acting as
 * argument factory, builds an AddConnectionArguments from the properties view model and the
 * selections. The preview view model builds and draws a connection from those arguments, and the
 * add view model asks the same factory whether and with what arguments to add. Metrics reads the
 * wizard's current selections when each event is logged. The properties view model also supplies
 * the user's default materials for the first connection of a project.
 */
using System.ComponentModel;
using System.Windows.Input;
using CI.GraphicModel;
using CI.K2Solver;
using CI.Services.Common.Setup;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionChecks.Service.TemplateApplication;
using PrideZa.ConnectionChecks.Service.TemplateConversions;
using PrideZa.Connections.AppProfile;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.ViewModels.Wizard;
using PrideZa.Diagnostics;
using PrideZa.License.Seat;
using PrideZa.Mvvm.Command;
using PrideZa.NotificationBase.Vm;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.Connections.Data;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	/// <summary>The arguments a connection is added (or previewed) with.</summary>
	public class AddConnectionArguments : IAddConnectionArguments
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public CodeType DesignCode { get; set; }

		public CodeEditionData CodeEditionData { get; set; }

		public MaterialDefaults MaterialDefaults { get; set; }

		public bool MaterialsEditable { get; set; }

		public bool IsFirstConnection { get; set; }

		public IAddConnectionGeometry Geometry { get; set; }

		/// <summary>
		/// Set by the wizard only for a selected design, together with the template made from it;
		/// both are null for blank designs and models.
		/// </summary>
		public IConDesignItem DesignItem { get; set; }

		public ConnectionTemplate Template { get; set; }
	}

	/// <summary>
	/// The general properties of the new item: its design code and code editions, its name and description
	/// (taken from the chosen design item), and, for the first connection of a project, the default materials
	/// of the user's steel settings for the code.
	/// </summary>
	public class SpecifyPropertiesViewModel : BindableBase, ISpecifyPropertiesViewModel
	{
		private readonly ISharedSettingsProvider sharedSettingsProvider;
		private readonly InitialSettings initialSettings;
		private readonly bool isFirstConnection;
		private string newItemName = string.Empty;
		private string newItemDescription = string.Empty;
		private bool isMaterialsSectionVisible;
		/// <summary>
		/// Stays null until the materials section is first shown for the first connection, and also
		/// for codes without stored steel settings.
		/// </summary>
		private MaterialDefaults newItemMaterialDefaults;

		/// <summary>
		/// The design code is fixed for the wizard's life, and so are the code editions, which are
		/// the code's defaults.
		/// </summary>
		public SpecifyPropertiesViewModel(IPropertyGrid propertyGrid, ISharedSettingsProvider sharedSettingsProvider, InitialSettings initialSettings, bool isFirstConnection, CodeType designCode)
		{
			PropertyGrid = propertyGrid;
			this.sharedSettingsProvider = sharedSettingsProvider;
			this.initialSettings = initialSettings;
			this.isFirstConnection = isFirstConnection;
			NewItemDesignCode = designCode;
			CodeEditionData = CodeEditionData.GetDefault(designCode);
		}

		public CodeType NewItemDesignCode { get; }

		public string NewItemName
		{
			get => newItemName;
			// Null is stored as an empty string, so selecting no design item clears the name
			// rather than leaving it null.
			private set => SetProperty(ref newItemName, value ?? string.Empty);
		}

		public string NewItemDescription
		{
			get => newItemDescription;
			private set => SetProperty(ref newItemDescription, value ?? string.Empty);
		}

		public CodeEditionData CodeEditionData { get; }

		public IPropertyGrid PropertyGrid { get; }

		public bool IsMaterialsSectionVisible
		{
			get => isMaterialsSectionVisible;
			private set => SetProperty(ref isMaterialsSectionVisible, value);
		}

		/// <summary>Null leaves the project's materials as they are (only the first connection sets them).</summary>
		public MaterialDefaults NewItemMaterialDefaults
		{
			get => newItemMaterialDefaults;
			private set => SetProperty(ref newItemMaterialDefaults, value);
		}

		/// <summary>
		/// Both values come from the design item. With null they become empty strings through the
		/// setters.
		/// </summary>
		public void SelectDesignItem(IConDesignItem connectionDesignItem)
		{
			NewItemName = connectionDesignItem?.Name;
			NewItemDescription = connectionDesignItem?.Description;
		}

		/// <summary>
		/// The materials are fetched only once: when the section is shown for the first connection
		/// while nothing is held yet. Hiding and showing again keeps the values already fetched. A
		/// fetch that returned null is tried again the next time the section is shown.
		/// </summary>
		public void ShowMaterialsSection(bool show)
		{
			IsMaterialsSectionVisible = show;
			if (show && isFirstConnection && newItemMaterialDefaults == null)
			{
				NewItemMaterialDefaults = FetchUserMaterialDefaults();
			}
		}

		private MaterialDefaults FetchUserMaterialDefaults()
		{
			// Each code reads its own steel settings; both Eurocode variants share the EN
			// settings. A code not listed gets null, so the project's materials are left as they
			// are.
			switch (NewItemDesignCode)
			{
				case CodeType.Eurocode_1993:
				case CodeType.EurocodeNationalAnnex:
					return Fetch<SteelEN, SteelENFactoryProvider>();
				case CodeType.Aisc360:
					return Fetch<SteelUS, SteelUSFactoryProvider>();
				case CodeType.CSA_S16:
					return Fetch<SteelCAN, SteelCANFactoryProvider>();
				case CodeType.AS4100:
					return Fetch<SteelAUS, SteelAUSFactoryProvider>();
				case CodeType.SP16_13330_2010:
					return Fetch<SteelRU, SteelRUFactoryProvider>();
				case CodeType.GB50017:
					return Fetch<SteelCHN, SteelCHNFactoryProvider>();
				case CodeType.IND:
					return Fetch<SteelIND, SteelINDFactoryProvider>();
				case CodeType.HKG:
					return Fetch<SteelHKG, SteelHKGFactoryProvider>();
				default:
					return null;
			}
		}

		/// <summary>
		/// Reads the material defaults from the current Windows user's stored steel settings of the
		/// given type; the factory provider type supplies the factory values for that type.
		/// </summary>
		private MaterialDefaults Fetch<TRoot, TFactoryProvider>()
			where TRoot : Steel, new()
			where TFactoryProvider : FactoryProvider<TRoot>
			=> sharedSettingsProvider.GetSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>().Fetch(root => root.Materials.MaterialDefaults);
	}

	/// <summary>
	/// The wizard's preview: builds the connection the current selections describe and draws it on the viewport
	/// the view assigns, with the colours and scene settings fetched when the wizard was created.
	/// </summary>
	public class Scene3DViewModel : BindableBase, IScene3DViewModel, IDisposable
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.scene3dvm");

		private readonly IScene3DRenderer renderer;
		private readonly IConnectionBuilderService connectionBuilderService;
		private readonly IConnectionDataContractFactory connectionDataContractFactory;
		private readonly IMprlManager mprlManager;
		private readonly IConFemSolverService conFemSolverService;
		private readonly ITemplateConversionService templateConversionService;
		private readonly ITemplateApplicator templateApplicator;
		private readonly ISharedSettingsProvider sharedSettingsProvider;
		private readonly ISettings<GeneralSettings> settings;
		private readonly Colors colors;
		private readonly Scene3d scene3DSetup;
		private readonly ISeatStatusProvider seatStatusProvider;
		private readonly IConnectionAppCapabilities connectionAppCapabilities;
		private IViewport viewport;
		private RendererType viewportRenderer;
		private bool isRedrawing;
		private bool redrawingFailed;
		/// <summary>
		/// The source of the latest redraw only. Each new redraw cancels the one before and
		/// replaces it.
		/// </summary>
		private CancellationTokenSource redrawCancellation;

		public Scene3DViewModel(
			IScene3DRenderer renderer,
			IConnectionBuilderService connectionBuilderService,
			IConnectionDataContractFactory connectionDataContractFactory,
			IMprlManager mprlManager,
			IConFemSolverService conFemSolverService,
			ITemplateConversionService templateConversionService,
			ITemplateApplicator templateApplicator,
			ISharedSettingsProvider sharedSettingsProvider,
			ISettings<GeneralSettings> settings,
			Colors colors,
			Scene3d scene3DSetup,
			ISeatStatusProvider seatStatusProvider,
			IConnectionAppCapabilities connectionAppCapabilities)
		{
			// Only the renderer is required; it is used in Viewport, RedrawSceneAsync and Dispose.
			// The other services are stored unchecked.
			this.renderer = renderer ?? throw new ArgumentNullException(nameof(renderer));
			this.connectionBuilderService = connectionBuilderService;
			this.connectionDataContractFactory = connectionDataContractFactory;
			this.mprlManager = mprlManager;
			this.conFemSolverService = conFemSolverService;
			this.templateConversionService = templateConversionService;
			this.templateApplicator = templateApplicator;
			this.sharedSettingsProvider = sharedSettingsProvider;
			this.settings = settings;
			this.colors = colors;
			this.scene3DSetup = scene3DSetup;
			this.seatStatusProvider = seatStatusProvider;
			this.connectionAppCapabilities = connectionAppCapabilities;
			// Starts with the scene setup's standard 3D graphics, or the enum's default when there
			// is no setup.
			viewportRenderer = scene3DSetup?.Standard3dGraphics ?? default;
		}

		/// <summary>Assigning a viewport initializes the renderer on it; the renderer draws only after that.</summary>
		public IViewport Viewport
		{
			get => viewport;
			set
			{
				// Assigning the same viewport again neither re-initializes the renderer nor raises
				// a change.
				if (ReferenceEquals(viewport, value))
				{
					return;
				}

				viewport = value;
				if (value != null)
				{
					// A null viewport leaves the renderer as it was; later redraws return early
					// until a viewport is set.
					renderer.InitializeViewport(value, colors, scene3DSetup);
				}

				RaisePropertyChanged();
			}
		}

		public RendererType ViewportRenderer
		{
			get => viewportRenderer;
			set => SetProperty(ref viewportRenderer, value);
		}

		public bool IsRedrawing
		{
			get => isRedrawing;
			private set => SetProperty(ref isRedrawing, value);
		}

		public bool RedrawingFailed
		{
			get => redrawingFailed;
			private set => SetProperty(ref redrawingFailed, value);
		}

		/// <summary>
		/// Builds the connection and draws it. A newer redraw cancels the one running; without a geometry or a
		/// design item the scene is emptied.
		/// </summary>
		public async Task RedrawSceneAsync(IConDesignItem conDesignItem, IAddConnectionArguments addConnectionSettings)
		{
			redrawCancellation?.Cancel();
			// The local copy lets this call tell, after awaiting, whether a newer redraw has
			// replaced its source.
			var cancellation = redrawCancellation = new CancellationTokenSource();
			IsRedrawing = true;
			RedrawingFailed = false;
			try
			{
				// No viewport means nothing can be drawn. The finally block still clears
				// IsRedrawing.
				if (viewport == null)
				{
					return;
				}

				// Cleared before the check below, so an empty selection leaves an empty scene
				// rather than the previous connection.
				renderer.ClearScene();
				if (addConnectionSettings?.Geometry == null && addConnectionSettings?.DesignItem == null)
				{
					return;
				}

				var connection = await connectionBuilderService.BuildAsync(addConnectionSettings, cancellation.Token);
				// A newer redraw may have started during the build; returning here keeps the older
				// connection from being drawn over it.
				if (cancellation.IsCancellationRequested)
				{
					return;
				}

				// Drawn as a simple scene with a new default drawing setup, not the user's drawing
				// settings.
				renderer.DrawDesignModel(connection, SceneType.Simple, new ConnectionDrawingSetup());
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception e)
			{
				Logger.LogWarning("Wizard scene of {DesignItem} failed: {Error}", conDesignItem?.Name, e.Message);
				// Only unexpected errors mark the preview as failed; cancellations are silent
				// because a newer redraw follows.
				RedrawingFailed = true;
			}
			finally
			{
				// Only the latest redraw clears the flag. For example, if redraw A is still
				// building when B starts, A's finally leaves IsRedrawing set, and B clears it when
				// it ends.
				if (ReferenceEquals(cancellation, redrawCancellation))
				{
					IsRedrawing = false;
				}
			}
		}

		public void Dispose()
		{
			// Cancels a redraw still building before the renderer is disposed.
			redrawCancellation?.Cancel();
			renderer.Dispose();
		}
	}

	/// <summary>
	/// Creates the connection by one of three routes: a blank design or a blank model of the selected geometry,
	/// or the selected design item. While one runs no other can start.
	/// </summary>
	public class AddConnectionViewModel : BindableBase, IAddConnectionViewModel
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.addconnectionvm");

		private readonly IAddConnectionHandler addConnectionHandler;
		private readonly ISharedSettingsProvider sharedSettingsProvider;
		private readonly AppErrorHandler.Interfaces.IErrorHandler errorHandler;
		private readonly IAddConnectionArgumentsFactory argumentsFactory;
		private readonly IOnAddingHandler onAddingHandler;
		/// <summary>
		/// Optional; it runs only after a connection was added without an error.
		/// </summary>
		private readonly Action onFinishedCallback;
		private readonly DelegateCommand createBlankDesignCommand;
		private readonly DelegateCommand createBlankModelCommand;
		private readonly DelegateCommand createSelectedDesignCommand;
		private bool isAdding;

		public AddConnectionViewModel(
			IAddConnectionHandler addConnectionHandler,
			ISharedSettingsProvider sharedSettingsProvider,
			AppErrorHandler.Interfaces.IErrorHandler errorHandler,
			IAddConnectionArgumentsFactory argumentsFactory,
			IOnAddingHandler onAddingHandler,
			Action onFinishedCallback)
		{
			this.addConnectionHandler = addConnectionHandler;
			this.sharedSettingsProvider = sharedSettingsProvider;
			this.errorHandler = errorHandler;
			this.argumentsFactory = argumentsFactory;
			this.onAddingHandler = onAddingHandler;
			this.onFinishedCallback = onFinishedCallback;
			// All three commands follow the same pattern and differ only in the event type passed
			// to the factory and the handler.
			createBlankDesignCommand = Create(AddConnectionEventType.BlankDesign);
			createBlankModelCommand = Create(AddConnectionEventType.BlankModel);
			createSelectedDesignCommand = Create(AddConnectionEventType.SelectedDesign);
		}

		public ICommand CreateBlankDesignCommand => createBlankDesignCommand;

		public ICommand CreateBlankModelCommand => createBlankModelCommand;

		public ICommand CreateSelectedDesignCommand => createSelectedDesignCommand;

		public bool IsAdding
		{
			get => isAdding;
			private set
			{
				// CanExecuteChanged is raised only when the value really changes, so all three
				// commands disable while any add runs and enable again afterwards.
				if (SetProperty(ref isAdding, value))
				{
					createBlankDesignCommand.RaiseCanExecuteChanged();
					createBlankModelCommand.RaiseCanExecuteChanged();
					createSelectedDesignCommand.RaiseCanExecuteChanged();
				}
			}
		}

		/// <summary>Lets the view re-query the commands after the wizard's selection changed.</summary>
		public void RaiseCanExecuteChanged()
		{
			createBlankDesignCommand.RaiseCanExecuteChanged();
			createBlankModelCommand.RaiseCanExecuteChanged();
			createSelectedDesignCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// The async lambda cannot be awaited by the command. AddAsync therefore catches its own
		/// errors, and IsAdding is the only thing that blocks a second start.
		/// </summary>
		private DelegateCommand Create(AddConnectionEventType eventType)
			=> new DelegateCommand(async () => await AddAsync(eventType), () => !isAdding && argumentsFactory.CanCreate(eventType));

		private async Task AddAsync(AddConnectionEventType eventType)
		{
			// Set before anything else, so the commands are disabled before the first await.
			IsAdding = true;
			try
			{
				// The arguments are taken from the selections at the moment of the click, before
				// OnAdding saves those selections and reports the event.
				var arguments = argumentsFactory.CreateArguments(eventType);
				onAddingHandler.OnAdding(eventType);
				await addConnectionHandler.AddConnectionAsync(eventType, arguments);
				onFinishedCallback?.Invoke();
			}
			catch (Exception e)
			{
				// Errors from building the arguments, saving, adding or the callback all end here,
				// and the wizard stays open because the callback did not run.
				await errorHandler.HandleErrorAsync(Logger, e, "Adding the connection failed.");
			}
			finally
			{
				IsAdding = false;
			}
		}
	}

	/// <summary>Logs the wizard's usage events with the predefined set version and the current selections.</summary>
	public class Metrics : IMetrics
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.metrics");

		/// <summary>
		/// The wizard is read when each event is sent, so every log entry shows the selections
		/// current at that moment.
		/// </summary>
		private readonly INewItemWizardViewModel wizard;
		private readonly IIdeaSetMetadataSource ideaSetMetadataSource;

		public Metrics(INewItemWizardViewModel wizard, IIdeaSetMetadataSource ideaSetMetadataSource)
		{
			this.wizard = wizard;
			this.ideaSetMetadataSource = ideaSetMetadataSource;
		}

		/// <summary>
		/// Every value is read null-safely; a wizard without a geometry, item or set metadata logs
		/// empty values rather than failing.
		/// </summary>
		public void SendAddEvent(AddConnectionEventType eventType, int selectionsCount)
			=> Logger.LogInformation(
				"Wizard add {EventType}: geometry {Geometry}, item {Item}, {Selections} selections, idea set {IdeaSetVersion}",
				eventType,
				wizard.GeometryDefinitions?.SelectedGeometryDefinition?.Name,
				wizard.DesignItems?.SelectedItem?.Name,
				selectionsCount,
				ideaSetMetadataSource?.IdeaSetVersion);

		public void SendCrossSelectionEvent(object sender, PropertyChangedEventArgs e)
		{
			// Attached only to the cross-sections view model; other senders are ignored.
			if (sender is ICrossSectionsSelectionViewModel crossSections)
			{
				Logger.LogInformation("Wizard cross-sections {Property}: bearing {Bearing}, connected {Connected}", e.PropertyName, crossSections.BearingMember, crossSections.ConnectedMember);
			}
		}

		public void SendDesignSetChanged(object sender, PropertyChangedEventArgs e)
		{
			// Assigning the list of design sets during loading is not logged; only changes of the
			// predefined, company and personal choices are.
			if (sender is IDesignSetSelectionViewModel sets && e.PropertyName != nameof(IDesignSetSelectionViewModel.DesignSets))
			{
				Logger.LogInformation("Wizard design sets {Property}: predefined {Predefined}, company {Company}, personal {Personal}", e.PropertyName, sets.IsPredefinedSelected, sets.IsCompanySelected, sets.IsPersonalSelected);
			}
		}

		/// <summary>
		/// Sent by the wizard's focus command together with the predefined set version.
		/// </summary>
		public void SendSearchBoxGotFocus() => Logger.LogInformation("Wizard search box focused, idea set {IdeaSetVersion}", ideaSetMetadataSource?.IdeaSetVersion);
	}
}
