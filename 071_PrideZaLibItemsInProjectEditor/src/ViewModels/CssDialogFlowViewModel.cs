using System;
using System.Globalization;
using CI.BasicTypes;
using CI.Common;
using CI.SceneDrw2D;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyneLin.WsLibCssService;
using PrideZa.CssData.Shapes;
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;
using Resources = PrideZa.LibItemsInProjectEditor.Properties.Resources;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	internal sealed partial class CssDialogFlowViewModel : ObservableObject, IDisposable
	{
		private readonly Func<Guid, ICssModel> _createModel;
		private readonly Func<ICssModel, CssEditDialogViewModel> _createEditor;
		private readonly CssSelectorDialogViewModel _selector;
		private readonly string _selectorTitle;
		/// <summary>
		/// Null in picker mode until the first pick. It lets OnShapeSelected tell a re-pick of the
		/// same shape from a new one.
		/// </summary>
		private Guid? _editedShapeId;
		private ICssModel _editedModel;
		private ICssModel _initialModel;
		private bool _changedInReplacedEditors;

		[ObservableProperty] private object _currentStep;
		
		public event Action<bool> CloseDialog;

		public ICssModel Result => _editedModel;

		/// <summary>
		/// Models are compared by reference, so picking a different shape counts as a change even
		/// before any edit. Edits made in editors that were already left count too, and so do edits
		/// in the open editor.
		/// </summary>
		public bool IsModified => _editedModel != _initialModel || _changedInReplacedEditors
			|| (CurrentStep is CssEditDialogViewModel editor && editor.HasChanges);

		[ObservableProperty]
		private string _title = string.Empty;

		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(OkCommand))]
		private bool _isEditing;

		private CssDialogFlowViewModel(
			Func<Guid, ICssModel> createModel,
			Func<ICssModel, CssEditDialogViewModel> createEditor,
			CssSelectorDialogViewModel selector,
			string selectorTitle)
		{
			_createModel = createModel;
			_createEditor = createEditor;
			_selector = selector;
			_selectorTitle = selectorTitle;
			if (_selector != null)
			{
				_selector.ShapeSelected += OnShapeSelected;
			}
		}

		/// <summary>
		/// Start in picker mode. <paramref name="createModel"/> builds a new model for the
		/// chosen shape id; <paramref name="createEditor"/> builds an editor for a model.
		/// </summary>
		public static CssDialogFlowViewModel StartPicking(
			CssSelectorDialogFilter filter,
			string selectorTitle,
			Func<Guid, ICssModel> createModel,
			Func<ICssModel, CssEditDialogViewModel> createEditor)
		{
			var flow = new CssDialogFlowViewModel(createModel, createEditor, new CssSelectorDialogViewModel(filter), selectorTitle);
			flow.ShowSelector();
			return flow;
		}

		/// <summary>
		/// Start directly in editor mode for an existing model; no selector step.
		/// </summary>
		public static CssDialogFlowViewModel StartEditing(ICssModel model, Func<ICssModel, CssEditDialogViewModel> createEditor)
		{
			// The selector is null here, so CanGoBack stays false and StepLabel stays null. The
			// createModel passed in only ever returns the given model.
			var flow = new CssDialogFlowViewModel(_ => model, createEditor, null, string.Empty) {_editedModel = model, _initialModel = model};
			flow.ShowEditor(model);
			return flow;
		}

		/// <summary>
		/// Start in editor mode for an existing model, with the selector reachable via <see cref="BackCommand"/>.
		/// Choosing the same shape again keeps <paramref name="model"/> (so nothing regenerates),
		/// while choosing a different shape builds a fresh one via <paramref name="createModel"/>.
		/// </summary>
		public static CssDialogFlowViewModel StartChanging(
			ICssModel model,
			CssSelectorDialogFilter filter,
			string selectorTitle,
			Func<Guid, ICssModel> createModel,
			Func<ICssModel, CssEditDialogViewModel> createEditor)
		{
			// Seeding the shape id means re-picking the same shape returns this model instead of
			// building a new one.
			var flow = new CssDialogFlowViewModel(createModel, createEditor, new CssSelectorDialogViewModel(filter), selectorTitle) {_editedShapeId = model.ShapeObj.GetId(), _editedModel = model, _initialModel = model};
			flow.ShowEditor(model);
			return flow;
		}

		public bool CanGoBack => _selector != null && IsEditing;

		/// <summary>
		/// The step is 1 while picking and 2 while editing, always out of 2.
		/// </summary>
		public string StepLabel => _selector is null
			? null
			: string.Format(CultureInfo.CurrentCulture, Resources.StepFormat, IsEditing ? 2 : 1, 2);

		/// <summary>
		/// Keep the model when the same shape is re-picked, so edits made before switching back to the selector survive.
		/// </summary>
		private void OnShapeSelected(Guid shapeId)
		{
			// A different shape always gets a new model, so any edits to the previous model are
			// left behind.
			ICssModel model = _editedShapeId is Guid edited && shapeId == edited && _editedModel != null
				? _editedModel
				: _createModel(shapeId);
			_editedShapeId = shapeId;
			_editedModel = model;
			ShowEditor(model);
		}

		private void ShowEditor(ICssModel model)
		{
			// This must run before CurrentStep is replaced, because DisposeEditor finds the old
			// editor through CurrentStep.
			DisposeEditor();
			var editor = _createEditor(model);
			CurrentStep = editor;
			Title = editor.Title;
			IsEditing = true;
			// CanGoBack and StepLabel are computed from IsEditing and the selector, so their
			// change has to be raised by hand.
			OnPropertyChanged(nameof(CanGoBack));
			OnPropertyChanged(nameof(StepLabel));
		}

		private void ShowSelector()
		{
			DisposeEditor();
			CurrentStep = _selector;
			Title = _selectorTitle;
			IsEditing = false;
			OnPropertyChanged(nameof(CanGoBack));
			OnPropertyChanged(nameof(StepLabel));
		}

		public void Dispose()
		{
			DisposeEditor();
		}

		private void DisposeEditor()
		{
			if (CurrentStep is CssEditDialogViewModel editor)
			{
				// An editor leaving the flow (replaced by the selector or swapped for another) may hold
				// changes that were never confirmed with OK; keep them so discarding the flow is still caught.
				_changedInReplacedEditors |= editor.HasChanges;
				editor.Dispose();
			}
		}

		[RelayCommand]
		private void Back()
		{
			ShowSelector();
		}

		/// <summary>
		/// OK is enabled only on the editor step. Cancel is always available.
		/// </summary>
		[RelayCommand(CanExecute = nameof(IsEditing))]
		private void Ok()
		{
			CloseDialog?.Invoke(true);
		}

		[RelayCommand]
		private void Cancel()
		{
			CloseDialog?.Invoke(false);
		}
	}
}
