/*
 * Exposes the wizard's root, data-directory and image path strings, and a method that maps an
 * image path to a full path.
 */
namespace PrideZa.Connections.PresentationLogic.Helpers;

public interface IWizardPathManager
{
	string RootDirectory { get; }

	string NewWizardDataDirectory { get; }

	string AllGeometriesImagePath { get; }

	string AllTimberImagePath { get; }

	string AllSeismicImagePath { get; }

	string ImageFullPath(string imagePath);
}
