/*
 * Wizard user control that, whenever it gets a new-item wizard view model as its data context,
 * schedules that view model's asynchronous loaded command to run.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using PrideZa.Connections.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PrideZa.Connections.Wpf.Views.Wizard
{
	/// <summary>
	/// Interaction logic for NewItemWizard.xaml
	/// </summary>
	public partial class NewItemWizard : UserControl
	{
		public NewItemWizard()
		{
			this.InitializeComponent();
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue is INewItemWizardViewModel viewModel)
			{
				// https://stackoverflow.com/questions/1979034/the-data-context-of-my-usercontrol-is-not-set-yet-at-the-time-the-loaded-event-i
				this.Dispatcher.BeginInvoke(async () => await viewModel.LoadedCommand.ExecuteAsync(sender), DispatcherPriority.ContextIdle);
			}
		}
	}
}
