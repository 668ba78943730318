// Stand-in for RhinoCommon (Rhino namespace): the document units, unit scaling and tolerances that
// the Grasshopper components of 103 read. The active document is a plain in-memory object whose
// units the host sets (GrasshopperHost "units" command).
using System;

namespace Rhino
{
    public enum UnitSystem : byte
    {
        None = 0,
        Microns = 1,
        Millimeters = 2,
        Centimeters = 3,
        Meters = 4,
        Kilometers = 5,
        Microinches = 6,
        Mils = 7,
        Inches = 8,
        Feet = 9,
        Miles = 10,
        CustomUnits = 11,
        Angstroms = 12,
        Nanometers = 13,
        Decimeters = 14,
        Dekameters = 15,
        Hectometers = 16,
        Megameters = 17,
        Gigameters = 18,
        Yards = 19,
        PrinterPoints = 20,
        PrinterPicas = 21,
        NauticalMiles = 22,
        AstronomicalUnits = 23,
        LightYears = 24,
        Parsecs = 25,
        Unset = 255,
    }

    public static class RhinoMath
    {
        public const double UnsetValue = -1.23432101234321E+308;
        public const double ZeroTolerance = 2.3283064365386963e-10;
        public const double SqrtEpsilon = 1.490116119385000000e-8;

        public static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);

        /// <summary>Length of one unit in meters; 0 where a unit has no fixed length.</summary>
        static double Meters(UnitSystem unit)
        {
            switch (unit)
            {
                case UnitSystem.Microns: return 1e-6;
                case UnitSystem.Millimeters: return 1e-3;
                case UnitSystem.Centimeters: return 1e-2;
                case UnitSystem.Meters: return 1.0;
                case UnitSystem.Kilometers: return 1e3;
                case UnitSystem.Microinches: return 2.54e-8;
                case UnitSystem.Mils: return 2.54e-5;
                case UnitSystem.Inches: return 0.0254;
                case UnitSystem.Feet: return 0.3048;
                case UnitSystem.Miles: return 1609.344;
                case UnitSystem.Angstroms: return 1e-10;
                case UnitSystem.Nanometers: return 1e-9;
                case UnitSystem.Decimeters: return 0.1;
                case UnitSystem.Dekameters: return 10.0;
                case UnitSystem.Hectometers: return 100.0;
                case UnitSystem.Megameters: return 1e6;
                case UnitSystem.Gigameters: return 1e9;
                case UnitSystem.Yards: return 0.9144;
                case UnitSystem.PrinterPoints: return 0.0254 / 72.0;
                case UnitSystem.PrinterPicas: return 0.0254 / 6.0;
                case UnitSystem.NauticalMiles: return 1852.0;
                case UnitSystem.AstronomicalUnits: return 1.4959787e11;
                case UnitSystem.LightYears: return 9.4607304725808e15;
                case UnitSystem.Parsecs: return 3.08567758e16;
                default: return 0.0;
            }
        }

        /// <summary>Factor that turns a length in <paramref name="from"/> into <paramref name="to"/>.
        /// Units without a length (None, Unset, custom) scale by 1, as in Rhino.</summary>
        public static double UnitScale(UnitSystem from, UnitSystem to)
        {
            double f = Meters(from), t = Meters(to);
            if (f == 0.0 || t == 0.0)
                return 1.0;
            return f / t;
        }

        public static double ToRadians(double degrees) => degrees * Math.PI / 180.0;
        public static double ToDegrees(double radians) => radians * 180.0 / Math.PI;
        public static bool EpsilonEquals(double x, double y, double epsilon) => Math.Abs(x - y) <= epsilon;
    }

    /// <summary>The Rhino document the components read their units and tolerance from.</summary>
    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; set; } = new RhinoDoc();

        public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Meters;
        public double ModelAbsoluteTolerance { get; set; } = 0.001;
        public double ModelAngleToleranceRadians { get; set; } = Math.PI / 180.0;
        public string Name { get; set; } = "Untitled";
    }

    public static class RhinoApp
    {
        /// <summary>Rhino's command line; here the host's standard output.</summary>
        public static void WriteLine(string message) => Console.WriteLine(message);
        public static string Version => "stand-in";
    }
}
