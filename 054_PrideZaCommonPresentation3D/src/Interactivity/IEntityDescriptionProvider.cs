namespace PrideZa.Common.Presentation3D.Interactivity
{
    /// <summary>
    /// Provides a human-readable description for a scene object, used e.g. for tool tips.
    /// </summary>
    public interface IEntityDescriptionProvider
    {
        /// <summary>
        /// Returns a description for the given scene object, or <c>null</c> if the object
        /// type is not handled.
        /// </summary>
        /// <param name="viewModel">Scene object.</param>
        /// <returns>Formatted description, or <c>null</c>.</returns>
        string GetDescription(ViewModels.ViewModel3DBase viewModel);
    }
}
