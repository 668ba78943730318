namespace PrideZa.SharedSettings.Models
{
    /// <summary>
    /// Marks the root class of a settings tree, such as <see cref="GeneralSettings"/> or a design
    /// code's project settings. A root is read and written through an
    /// <see cref="ISettings{TRoot}"/> accessor.
    /// </summary>
    public interface IRoot
    {
    }
}
