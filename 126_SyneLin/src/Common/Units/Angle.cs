using System.Windows.Data;

namespace SyneLin.Common.Units
{
    /// <summary>
    /// The angle unit of the library's default units (degrees). Angles are stored in radians; the
    /// converter shows a stored angle in degrees, as validation messages of angle settings do, and
    /// reads degrees back.
    /// </summary>
    public static class Angle
    {
        public static IValueConverter Converter { get; } = new UnitsProvider().Units[TypeUnit.Angle].Converter;
    }
}
