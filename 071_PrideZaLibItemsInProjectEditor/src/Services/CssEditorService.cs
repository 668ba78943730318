/*
 * Opens the cross-section flow dialog in three modes (editing a model, changing it for another, or
 * picking a new one) and turns the dialog outcome into each mode's return value. Each public
 * method starts a CssDialogFlowViewModel through a factory and passes it a callback that builds
 * one editor view model per model from the injected services and the per-call context. Show hosts
 * the flow in a content dialog, binds the window title to the flow, and lets the flow close the
 * window by setting its DialogResult. It disposes the flow only after the outcome has been read.
 */
using CI.SceneDrw2D;
using PrideZa.Common.Wpf.Dialogs;
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;
using PrideZa.IoC;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.LibItemsInProjectEditor.Views;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;
using SyneLin.MPRL;

using System;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    public class CssEditorService : ICssEditorService
    {
        private readonly IPropertyGridCreator _creator;
        private readonly IPGNumberStepsService _numberStepsService;
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;
        private readonly IGetMprlElement _getMprlElement;
        private readonly ISharedSettingsProvider _sharedSettingsProvider;

        public CssEditorService(
            IPropertyGridCreator creator,
            IPGNumberStepsService numberStepsService,
            IUserMprlDatabaseService userMprlDatabaseService,
            IGetMprlElement getMprlElement,
            ISharedSettingsProvider sharedSettingsProvider)
        {
            _creator = creator;
            _numberStepsService = numberStepsService;
            _userMprlDatabaseService = userMprlDatabaseService;
            _getMprlElement = getMprlElement;
            _sharedSettingsProvider = sharedSettingsProvider;
        }

        /// <summary>
        /// Returns true only when the dialog ends with a true result; a window closed any other way
        /// gives false.
        /// </summary>
        public bool Edit(CssEditorContext context, ICssModel model)
        {
            return Show<bool>(
                CssDialogFlowViewModel.StartEditing(model, m => CreateEditor(context, m)),
                confirmed => confirmed);
        }

        /// <summary>
        /// Returns null when the dialog is cancelled, and also when it is confirmed but the flow
        /// reports no modification, so null means there is nothing to replace.
        /// </summary>
        public ICssModel Change(CssEditorContext context, ICssModel model, CssSelectorDialogFilter filter, Func<Guid, ICssModel> createModel)
        {
            CssDialogFlowViewModel flow = CssDialogFlowViewModel.StartChanging(model, filter, CssDialogWindowOptions.NavigatorTitle, createModel, m => CreateEditor(context, m));
            // && binds tighter than ?:, so the test reads (confirmed && flow.IsModified); only
            // then is flow.Result returned.
            return Show<ICssModel>(
                flow,
                confirmed => confirmed && flow.IsModified ? flow.Result : null);
        }

        public ICssModel Add(CssEditorContext context, CssSelectorDialogFilter filter, Func<Guid, ICssModel> createModel)
        {
            CssDialogFlowViewModel flow = CssDialogFlowViewModel.StartPicking(filter, CssDialogWindowOptions.NavigatorTitle, createModel, model => CreateEditor(context, model));
            return Show<ICssModel>(
                flow,
                confirmed => confirmed ? flow.Result : null);
        }

        /// <summary>
        /// The outcome callback receives true only for a DialogResult of true; false and null both
        /// map to false. It runs inside the using block, so flow.Result is read before the flow is
        /// disposed.
        /// </summary>
        private static T Show<T>(CssDialogFlowViewModel flow, Func<bool, T> readOutcome)
        {
            using (flow)
            {
                var flowControl = new CssDialogFlowControl
                {
                    DataContext = flow
                };

                bool? dialogResult = DialogWindows.ShowContentDialog(flowControl, CssDialogWindowOptions.Flow,
                    window =>
                    {
                        // The title is bound rather than set once, so a title the flow changes
                        // while moving between steps also updates the open window.
                        window.SetBinding(System.Windows.Window.TitleProperty, new System.Windows.Data.Binding(nameof(CssDialogFlowViewModel.Title))
                        {
                            Source = flow
                        });

                        // Setting DialogResult on the shown window ends it, which lets the view
                        // model close the dialog without holding a reference to the window.
                        flow.CloseDialog += result =>
                        {
                            window.DialogResult = result;
                        };
                    });

                return readOutcome(dialogResult == true);
            }
        }

        /// <summary>
        /// Each call builds its own property grid and material handler from the context, so editors
        /// opened within one flow do not share grid state; the handler is registered on the grid
        /// before both go to the view model.
        /// </summary>
        private CssEditDialogViewModel CreateEditor(CssEditorContext context, ICssModel model)
        {
            IdeaContainer ioc = new IdeaContainer();
            ioc.RegisterInstance(_creator);
            ioc.RegisterInstance(_numberStepsService);
            var propertyGrid = _creator.Create();
            var materialHandler = new MaterialHandler(context.MaterialSource, context.MaterialDefaults, context.MaterialPicker, context.MaterialEdit);

            materialHandler.RegisterToPropertyGrid(propertyGrid);

            return new CssEditDialogViewModel(
                propertyGrid,
                model,
                _userMprlDatabaseService,
                context.Presentation,
                context.MaterialSource,
                _getMprlElement,
                _sharedSettingsProvider,
                new CssShapeDialogService(),
                materialHandler,
                context.Gcss,
                context.ColdForm);
        }
    }
}
