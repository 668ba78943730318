using System.Windows.Data;

namespace SyneLin.Common
{
    /// <summary>
    /// One unit in which a quantity is shown: shown value = stored (SI) value × <see cref="Koef"/>.
    /// </summary>
    public interface IUnitData
    {
        string ShortCut { get; }

        string HtmlSymbol { get; }

        double Koef { get; }

        /// <summary>Stored number to shown text and back, for bindings.</summary>
        IValueConverter Converter { get; }
    }
}
