namespace PrideZa.Connections.Wpf.Controls;

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

using CI.EyeshotAdapter;
using CI.GraphicModel;

using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

/// <summary>
/// Shows the viewport of an <see cref="IScene3DViewModel"/> (its data context). A view model without a
/// viewport gets a new one of the graphic-model backend, which initializes its renderer on it; the viewport
/// (a Windows Forms control) is hosted here and follows the view model's renderer type.
/// </summary>
public class Scene3D : ContentControl
{
	private readonly WindowsFormsHost host = new();
	private IScene3DViewModel? viewModel;

	public Scene3D()
	{
		this.Content = this.host;
		this.DataContextChanged += this.OnDataContextChanged;
	}

	private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
		if (this.viewModel != null)
		{
			this.viewModel.PropertyChanged -= this.OnViewModelPropertyChanged;
		}

		this.viewModel = e.NewValue as IScene3DViewModel;
		if (this.viewModel == null)
		{
			this.host.Child = null;
			return;
		}

		// The view model initializes its renderer when the viewport is assigned.
		this.viewModel.Viewport ??= (GraphicModelFactory.Backend ?? throw new InvalidOperationException("No graphic-model backend is set on GraphicModelFactory.Backend."))
			.CreateViewPort("ConnectionWizardScene", false);
		this.viewModel.PropertyChanged += this.OnViewModelPropertyChanged;
		this.ShowViewport();
	}

	private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName is nameof(IScene3DViewModel.Viewport) or nameof(IScene3DViewModel.ViewportRenderer))
		{
			this.ShowViewport();
		}
	}

	private void ShowViewport()
	{
		IViewport? viewport = this.viewModel?.Viewport;
		viewport?.SetRenderer(this.viewModel!.ViewportRenderer);
		this.host.Child = viewport as System.Windows.Forms.Control;
	}
}
