using System.ComponentModel;
using System.Windows.Input;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

/// <summary>
/// Exposes three creation routes. IsAdding has no setter, so only the implementation changes it
/// while a connection is being created.
/// </summary>
public interface IAddConnectionViewModel : INotifyPropertyChanged
{
	/// <summary>
	/// Gets the command to create a blank design using the selected geometry definition.
	/// </summary>
	ICommand CreateBlankDesignCommand { get; }

	/// <summary>
	/// Gets the command to create a blank model without design.
	/// </summary>
	ICommand CreateBlankModelCommand { get; }

	/// <summary>
	/// Gets the command to create a selected design.
	/// </summary>
	ICommand CreateSelectedDesignCommand { get; }

	/// <summary>
	/// Gets a value indicating whether the connection creation process is in progress.
	/// </summary>
	bool IsAdding { get; }
}
