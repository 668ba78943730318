// Stands in for nothing in the net10.0-windows build: it forwards IValueConverter to WPF's own, so
// assemblies built against the net10.0 stand-in see the real WPF type on Windows.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(System.Windows.Data.IValueConverter))]
