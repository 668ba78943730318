/*
 * String constants that can be passed as the object parameter of the IPGUnitConverter and
 * IPGUnitData conversions; the two custom values end in the standard .NET general format
 * specifiers G5 and G4.
 */
namespace PrideZa.PropertyGrid.Toolkit.Units
{
    public static class UnitConverterParameter
    {
        // used to represent the case when the value is not converted to string
        // (e.g. when converiong from internal units (mm) to source units (mm)
        public const string NoFormat = "NoFormat";

        // used to represent the case when we want to format  the number with five significant digits
        // for xxxxx.xxxxx
        public const string CustomFormatG5 = "CustomFormat G5";

        // used to represent th case whet we want to format the number with four significant digitts
        // for xxxx.xxxx
        public const string CustomFormatG4 = "CustomFormat G4";

    }
}
