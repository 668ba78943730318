/*
 * Code-behind for the shape dialog view. A left double-click on a list item runs the view model's
 * OK command, and each list scrolls its selected item into view.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for CssShapeDialogControl.xaml
	/// </summary>
	public partial class CssShapeDialogControl : UserControl
	{
		public CssShapeDialogControl()
		{
			this.InitializeComponent();
		}

		private void myElementListBox_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Right and middle double-clicks are ignored.
			if (e.ChangedButton != MouseButton.Left)
			{
				return;
			}

			// Only a double-click on an item counts
			if (!(ItemsControl.ContainerFromElement(myElementListBox, e.OriginalSource as DependencyObject) is ListBoxItem))
			{
				return;
			}

			// Skipped when the DataContext is not a CssShapeDialogViewModel or OK cannot run, yet
			// the event is still marked handled.
			if (DataContext is CssShapeDialogViewModel vm && vm.OkCommand.CanExecute(null))
			{
				vm.OkCommand.Execute(null);
			}

			e.Handled = true;
		}

		private void myElementListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			myElementListBox.ScrollIntoView(myElementListBox.SelectedItem);
		}

		private void myTableListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			myTableListBox.ScrollIntoView(myTableListBox.SelectedItem);
		}
	}
}
