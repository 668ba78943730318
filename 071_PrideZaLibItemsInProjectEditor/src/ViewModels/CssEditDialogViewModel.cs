/*
 * Wraps one cross-section model in a property grid for editing. The constructor registers
 * parameter mutators and dialog command handlers on the grid, binds the model, subscribes to grid
 * events and draws the first picture. After that, every grid data change sets HasChanges and
 * redraws Picture from the model. Dispose unsubscribes from the grid and disposes the material
 * handler, so it must be called once the editor is left. Shape picking goes through the shape
 * dialog service; picking for the GCSS shape control also resolves the chosen reference into shape
 * data before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Common;
using CI.SceneDrw2D;
using CommunityToolkit.Mvvm.ComponentModel;
using SyneLin.Connections.Data;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;
using PrideZa.CssData;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGrid.WsLib.Controls;
using PrideZa.PropertyGrid.UnitTools;
using PrideZa.PropertyGrid.Events;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	internal class CssEditDialogViewModel : ObservableObject, IDisposable
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("libitemsonprojecteditor.csseditdialogviewmodel");

		private readonly IPropertyGrid _propertyGrid;
		private readonly ICssModel _cssModel;
		private readonly CssDialogShapesLibrary _cssDialogShapesLibrary;
		private readonly ICssPresentationService _cssPresentationService;
		private readonly IMaterialSource _materialSource;
		private readonly IGetMprlElement _getMprlElement;
		private readonly ISharedSettingsProvider _sharedSettingsProvider;
		private readonly ICssRefResolver _cssRefResolver;
		private readonly ICssShapeDialogService _shapeDialogService;
		/// <summary>
		/// Disposed in Dispose, so its lifetime ends with this editor.
		/// </summary>
		private readonly MaterialHandler _materialHandler;
		/// <summary>
		/// Optional; when null, the two GCSS dialog commands are never registered.
		/// </summary>
		private readonly IGcssSupport _gcssSupport;
		/// <summary>
		/// Optional; when null, the thin-walled section command is never registered.
		/// </summary>
		private readonly IColdFormedCenterlineDialog _coldFormedCenterlineDialog;

		public IPropertyGridController Controller => _propertyGrid.Controller;

		private string _title = string.Empty;
		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		private Scene2D _picture;
		public Scene2D Picture
		{
			get => _picture;
			set => SetProperty(ref _picture, value);
		}

		public CssEditDialogViewModel(
			IPropertyGrid propertyGrid,
			ICssModel cssModel,
			IUserMprlDatabaseService userMprlService,
			ICssPresentationService cssPresentationService,
			IMaterialSource materialSource,
			IGetMprlElement getMprlElement,
			ISharedSettingsProvider sharedSettingsProvider,
			ICssShapeDialogService shapeDialogService,
			MaterialHandler materialHandler,
			IGcssSupport gcssSupport = null,
			IColdFormedCenterlineDialog coldFormedCenterlineDialog = null)
		{
			_materialHandler = materialHandler;

			_propertyGrid = propertyGrid;
			_cssModel = cssModel;
			_cssPresentationService = cssPresentationService;
			_materialSource = materialSource;
			_getMprlElement = getMprlElement;
			// The shape library and the reference resolver below are both built over the same user
			// database service.
			_cssDialogShapesLibrary = new CssDialogShapesLibrary(userMprlService);
			_sharedSettingsProvider = sharedSettingsProvider;
			_cssRefResolver = new CssRefResolver(getMprlElement, userMprlService);
			_shapeDialogService = shapeDialogService;
			_gcssSupport = gcssSupport;
			_coldFormedCenterlineDialog = coldFormedCenterlineDialog;

			// The lambda defers the call, so the weld type options are computed when the grid asks
			// for them, not here.
			_propertyGrid.RegisterPropertyMutator(new DelegateMutator(() => GetParametersForRegistration(), null));

			if (sharedSettingsProvider != null)
			{
				// Registered only with a provider; GetParametersForRegistration also returns an
				// empty set in that case.
				_propertyGrid.RegisterPropertyMutator(new WeldSettingsMutator(
					() => sharedSettingsProvider,
					() => materialSource.CountryCode.GetCodeType()));
			}

			_propertyGrid.DelegateCommandHandler.Register<ShapeControlValue, ShapeControlValue>(
				LibItemsInProjectEditorCommands.OpenSelectCssShapeDialog,
				OpenSelectCssShapeDialog);

			_propertyGrid.DelegateCommandHandler.Register<ShapeControlValue, bool>(
				LibItemsInProjectEditorCommands.InitializeShapeControl,
				( shapeName) => _cssDialogShapesLibrary.InitializeShapeDialogValues(shapeName));

			// Registering these only when support exists lets OpenSelectGcssShapeDialog and
			// OpenGcssEditDialog use _gcssSupport without null checks.
			if (_gcssSupport != null)
			{
				_propertyGrid.DelegateCommandHandler.Register<GcssShapeControlValue, GcssShapeControlValue>(
					LibItemsInProjectEditorCommands.OpenSelectGcssShapeDialog,
					OpenSelectGcssShapeDialog);
				_propertyGrid.DelegateCommandHandler.Register<EditButtonPropertyValue, EditButtonPropertyValue>(
					LibItemsInProjectEditorCommands.OpenGcssEditDialog,
					OpenGcssEditDialog);
			}

			if (_coldFormedCenterlineDialog != null)
			{
				_propertyGrid.DelegateCommandHandler.Register<(ColdFormedCenterline centerline, Action<ColdFormedCenterline> apply)>(
					LibItemsInProjectEditorCommands.OpenThinWalledSectionDialog,
					request => _coldFormedCenterlineDialog.Edit(request.centerline, request.apply));
			}

			// The change and validation handlers are attached after binding, so any DataChanged
			// raised while binding cannot set HasChanges.
			_propertyGrid.SetObjects(cssModel);

			_propertyGrid.DataChanged += OnPropertyGridDataChanged;
			((IPropertyGridEvents)this._propertyGrid).ValidationFailed += PropertyGrid_ValidationFailed;

			// Writing the backing field raises no PropertyChanged during construction, while Title
			// goes through its setter.
			this._picture = _cssPresentationService.GetPicture(cssModel);
			Title = cssModel.ShapeObj.GetTitle();
		}

		public void Dispose()
		{
			// Detaching stops the grid from calling into an editor whose material handler is
			// already disposed.
			_propertyGrid.DataChanged -= OnPropertyGridDataChanged;
			((IPropertyGridEvents)this._propertyGrid).ValidationFailed -= PropertyGrid_ValidationFailed;
			_materialHandler.Dispose();
		}

		private static void PropertyGrid_ValidationFailed(ValidationFailedArgs obj)
		{
			// All validation errors are joined, one per line, into a single modal error box.
			System.Windows.MessageBox.Show(string.Join("\n", obj.GetAllErrors().Select(e => e.Message)), "PrideZa", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
		}

		protected IEnumerable<(IParameter param, object valueProvider)>
			GetParametersForRegistration()
		{
			if (this._sharedSettingsProvider == null)
			{
				ideaLogger.LogDebug($"SharedSettingsProvider is null, cannot get the weld settings.");
				// Without a provider no weld options are offered, matching the skipped
				// WeldSettingsMutator registration.
				return [];
			}

			// The code type is read once per call and captured by the option lambda.
			CodeType codeType = _materialSource.CountryCode.GetCodeType();
			// SkipLast(1) drops the final default weld, so for example four default welds give
			// three options.
			return new List<(IParameter param, object valueProvider)>
			{
					(
						LibItemsInProjectEditorParameters.WeldTypeOptions,
						(Func<IEnumerable<WeldTypeCode>>) (() => CI.UI.Common.Services.WeldTypeCodeImageProvider.GetDefaultWelds(codeType).SkipLast(1).ToList())
					)
			};
		}

		public bool HasChanges { get; private set; }

		private void OnPropertyGridDataChanged(DataChangedArgs obj)
		{
			// Only this handler sets the flag and nothing resets it, so one edit keeps the editor
			// marked as changed.
			HasChanges = true;
			Picture = _cssPresentationService.GetPicture(_cssModel);
		}

		public ShapeControlValue OpenSelectCssShapeDialog(ShapeControlValue shape)
		{
			// Whatever the service returns is handed back to the shape control unchanged.
			return _shapeDialogService.SelectShape(_cssDialogShapesLibrary, shape);
		}

		private GcssShapeControlValue OpenSelectGcssShapeDialog(GcssShapeControlValue shape)
		{
			GcssShapeControlValue result = null;
			// The dialog is not shown at all here, and null is returned.
			if (!_cssDialogShapesLibrary.CanOpenShapeDialog)
			{
				ideaLogger.LogDebug($"Can't open dialog CanOpenShapeDialog is set {_cssDialogShapesLibrary.CanOpenShapeDialog} ");
				return result;
			}

			// The dialog is modal: the choice is kept when it closes and resolved afterwards, so the
			// result is set before this method returns. The resolver runs off the UI thread, as waiting
			// on it here would otherwise block its continuations.
			CssRefNamed selectedValueRef = null;
			_shapeDialogService.ShowShapeDialog(_cssDialogShapesLibrary, shape.Value, selected =>
			{
				selectedValueRef = selected;
				return System.Threading.Tasks.Task.CompletedTask;
			});
			// If the callback never ran, no shape was chosen and null is returned.
			if (selectedValueRef is null)
				return result;
			var resolved = System.Threading.Tasks.Task.Run(() => _cssRefResolver.ResolveAsync(selectedValueRef.Ref)).GetAwaiter().GetResult();
			// Only a GCSS shape yields a value; a null resolution or any other shape type returns
			// null.
			if (resolved is { Shape: ShapeSteelGcss gcss })
			{
				// DialogInputs are carried over from the incoming value, while the chosen
				// reference, its shape data and the default steel material replace the rest.
				result = new GcssShapeControlValue
				{
					DialogInputs = shape.DialogInputs,
					Value = selectedValueRef,
					ShapeData = gcss.Data,
					DefaultMaterialId = _gcssSupport.DefaultSteelMaterialId,
				};
			}
			return result;
		}

		private EditButtonPropertyValue OpenGcssEditDialog(EditButtonPropertyValue data)
		{
			// Reached only when _gcssSupport was given, because the command is registered under
			// that condition.
			return _gcssSupport.Edit(data);
		}
	}
}
