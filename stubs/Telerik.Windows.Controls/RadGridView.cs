// Stands in for Telerik's RadGridView (Telerik UI for WPF, not served): a grid of the items its
// ItemsSource holds, one row per item and one column per property, as WPF's DataGrid shows them.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>A data grid (030's list of connections).</summary>
    public class RadGridView : DataGrid
    {
    }
}
