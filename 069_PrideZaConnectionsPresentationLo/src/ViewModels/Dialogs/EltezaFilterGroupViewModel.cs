using PrideZa.NotificationBase.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

/// <summary>
/// A named group of anchor filters.
/// </summary>
public sealed record EltezaFilterGroupViewModel(
    string Name,
    IReadOnlyList<EltezaFilterViewModel> Filters);

/// <summary>
/// An anchor filter which can be checked.
/// </summary>
public sealed class EltezaFilterViewModel : BindableBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EltezaFilterViewModel"/> class.
    /// </summary>
    /// <param name="id">Filter id.</param>
    /// <param name="name">Filter name.</param>
    public EltezaFilterViewModel(int id, string name)
    {
        // The id is what carries the checked state when the filter groups are rebuilt for another
        // region.
        Id = id;
        Name = name;
    }

    /// <summary>
    /// Gets the filter id.
    /// </summary>
    public int Id { get; }

    /// <summary>
    /// Gets the filter name.
    /// </summary>
    public string Name { get; }

    private bool isChecked;

    /// <summary>
    /// Gets or sets a value indicating whether the filter is checked.
    /// </summary>
    public bool IsChecked
    {
        get => isChecked;
        // Raises a change notification only when the value actually changes.
        set => SetProperty(ref isChecked, value);
    }
}
