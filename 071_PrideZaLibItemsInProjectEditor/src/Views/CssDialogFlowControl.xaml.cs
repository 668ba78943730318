/*
 * Keeps the dialog's step host in step with the flow view model. When the DataContext is set, the
 * control subscribes to the flow's property changes and redraws whenever CurrentStep changes. Each
 * redraw first tears down the previous step: it disposes the layout subscription and destroys the
 * presenters, and only then builds the new content. The editor step builds presenters for the
 * current layout at once, then rebuilds them on every layout the controller publishes. Unloading
 * runs the same teardown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// The cross-section dialog's steps (its DataContext is a CssDialogFlowViewModel): the shape
	/// navigator, or the editor of the chosen shape with its properties on the grid, and the Back, OK
	/// and Cancel buttons. The editor step shows the grid's current layout: one presenter per property,
	/// made by the grid's presenter factory, rebuilt when the layout changes.
	/// </summary>
	public partial class CssDialogFlowControl : UserControl
	{
		/// <summary>
		/// The flow whose PropertyChanged handler is attached; it is kept so that handler can be
		/// removed when the DataContext changes.
		/// </summary>
		private CssDialogFlowViewModel? _flow;
		/// <summary>
		/// Set only while the editor step is shown; null for every other step.
		/// </summary>
		private IDisposable? _layoutSubscription;
		/// <summary>
		/// Presenters of the layout on screen; each one is destroyed before it is replaced.
		/// </summary>
		private readonly List<IPropertyPresenter> _presenters = new List<IPropertyPresenter>();

		public CssDialogFlowControl()
		{
			InitializeComponent();
			// A DataContext that is not a CssDialogFlowViewModel attaches null, which unhooks the
			// old flow and empties the host.
			DataContextChanged += (_, _) => Attach(DataContext as CssDialogFlowViewModel);
			Unloaded += (_, _) => ClearStep();
		}

		private void Attach(CssDialogFlowViewModel? flow)
		{
			// Unhook the old flow first so its later step changes no longer redraw this control.
			if (_flow != null)
				_flow.PropertyChanged -= OnFlowChanged;
			_flow = flow;
			if (_flow != null)
				_flow.PropertyChanged += OnFlowChanged;
			// Shows the current step immediately instead of waiting for the next change
			// notification.
			ShowStep(_flow?.CurrentStep);
		}

		private void OnFlowChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(CssDialogFlowViewModel.CurrentStep))
				ShowStep(_flow?.CurrentStep);
		}

		private void ShowStep(object? step)
		{
			// The previous step's subscription and presenters go away before any new content is
			// built.
			ClearStep();
			switch (step)
			{
				case CssSelectorDialogViewModel selector:
					StepHost.Content = new CssSelectorDialogControl { DataContext = selector };
					break;
				case CssEditDialogViewModel editor:
					var properties = new StackPanel();
					StepHost.Content = new ScrollViewer { Content = properties, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
					IPropertyGridController controller = editor.Controller;
					// The current layout is drawn at once; the subscription delivers only later
					// layouts.
					ShowLayout(controller, controller.CurrentLayout, properties);
					// Dispatcher.Invoke runs the rebuild on the control's thread, whatever thread
					// the controller notifies on.
					_layoutSubscription = controller.Subscribe(new LayoutObserver(layout =>
						Dispatcher.Invoke(() => ShowLayout(controller, layout, properties))));
					break;
				default:
					// Any other step, null included, leaves the host empty.
					StepHost.Content = null;
					break;
			}
		}

		private void ShowLayout(IPropertyGridController controller, LayoutRoot layout, Panel properties)
		{
			DestroyPresenters();
			properties.Children.Clear();
			// Only LayoutProperty nodes get presenters; other node kinds in the layout add
			// nothing.
			foreach (LayoutProperty node in layout.GetAll().OfType<LayoutProperty>())
			{
				IPropertyPresenter presenter = controller.PresenterFactory.Create(node.Property);
				_presenters.Add(presenter);
				// A presenter that is not a UIElement is still listed, so it is destroyed later,
				// but it is not shown.
				if (presenter is UIElement element)
					properties.Children.Add(element);
			}
		}

		private void ClearStep()
		{
			_layoutSubscription?.Dispose();
			_layoutSubscription = null;
			DestroyPresenters();
			StepHost.Content = null;
		}

		private void DestroyPresenters()
		{
			foreach (IPropertyPresenter presenter in _presenters)
				presenter.Destroy();
			_presenters.Clear();
		}

		/// <summary>
		/// Forwards each new layout to the callback; completion and errors are ignored.
		/// </summary>
		private sealed class LayoutObserver : IObserver<LayoutRoot>
		{
			private readonly Action<LayoutRoot> _onNext;

			public LayoutObserver(Action<LayoutRoot> onNext)
			{
				_onNext = onNext;
			}

			public void OnCompleted()
			{
			}

			public void OnError(Exception error)
			{
			}

			public void OnNext(LayoutRoot value) => _onNext(value);
		}
	}
}
