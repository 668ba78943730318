using System.ComponentModel;
using System.Windows.Input;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar
{
	/// <summary>
	/// Read-only surface of the scene toolbar state exposed to toolbar pickers.
	/// Pickers use this interface as the <c>PlacementTarget</c> to resolve label/description
	/// bindings and to invoke the isolation/visibility commands.
	/// </summary>
	public interface ISceneToolbarTarget : INotifyPropertyChanged
	{
		/// <summary>Currently selected left-mouse-button interaction (null while unset).</summary>
		DefaultInteractionActivity? LeftButton { get; }

		/// <summary>Currently selected display mode (null while unset).</summary>
		SceneViewType? ViewType { get; }

		/// <summary>Command that isolates the current selection.</summary>
		ICommand Isolate { get; }

		/// <summary>Command that hides the current selection.</summary>
		ICommand Hide { get; }

		/// <summary>Command that resets visibility to the default state.</summary>
		ICommand ResetVisibility { get; }

		/// <summary>Command that fits the camera to the current selection (or whole model if none).</summary>
		ICommand ZoomFit { get; }

		/// <summary>Command that restores the camera to the home position.</summary>
		ICommand Home { get; }

		/// <summary>Applies the given left-mouse-button interaction to the active scene.</summary>
		void SetLeftButton(DefaultInteractionActivity mode);

		/// <summary>Applies the given display mode to the active scene.</summary>
		void SetViewType(SceneViewType viewType);
	}
}
