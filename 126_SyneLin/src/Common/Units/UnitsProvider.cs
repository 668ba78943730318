/*
 * Builds the default unit table with one UnitData per quantity kind; each factor turns a stored SI
 * value into the shown one, and each decimals count sets the default text format.
 */
using System;
using System.Collections.Generic;

namespace SyneLin.Common
{
    /// <summary>
    /// The library's units, starting with the metric ones; values are stored in SI units. An
    /// entry replaced in <see cref="Units"/> is used from then on.
    /// </summary>
    public class UnitsProvider : IUnitsProvider
    {
        /// <summary>
        /// ConvertBack divides by the same factor, so kinds with factor 1 (mass, time, density and
        /// others) show the stored number unchanged.
        /// </summary>
        public UnitsProvider()
        {
            // Worked numbers: a stored length of 0.25 shows as 250.0 mm (factor 1e3, one decimal),
            // a stress of 235e6 as 235.0 MPa, an angle of π/2 as 90.00°, and an area of 0.0012 as
            // 1200 mm2.
            Units = new Dictionary<TypeUnit, IUnitData>
            {
                [TypeUnit.Length] = new UnitData("mm", "mm", 1e3, 1),
                [TypeUnit.Force] = new UnitData("kN", "kN", 1e-3, 2),
                [TypeUnit.Moment] = new UnitData("kNm", "kNm", 1e-3, 2),
                [TypeUnit.Angle] = new UnitData("°", "&deg;", 180.0 / Math.PI, 2),
                [TypeUnit.BendingMomentDistributed] = new UnitData("kNm/m", "kNm/m", 1e-3, 2),
                [TypeUnit.Area] = new UnitData("mm2", "mm<sup>2</sup>", 1e6, 0),
                [TypeUnit.Volume] = new UnitData("mm3", "mm<sup>3</sup>", 1e9, 0),
                [TypeUnit.Mass] = new UnitData("kg", "kg", 1, 2),
                [TypeUnit.MassPerLength] = new UnitData("kg/m", "kg/m", 1, 2),
                [TypeUnit.MomentOfInertia] = new UnitData("mm4", "mm<sup>4</sup>", 1e12, 0),
                [TypeUnit.ForcePerDistance] = new UnitData("kN/m", "kN/m", 1e-3, 2),
                [TypeUnit.ForcePerArea] = new UnitData("kN/m2", "kN/m<sup>2</sup>", 1e-3, 2),
                [TypeUnit.Stress] = new UnitData("MPa", "MPa", 1e-6, 1),
                [TypeUnit.Strain] = new UnitData("‰", "&permil;", 1e3, 2),
                [TypeUnit.Time] = new UnitData("s", "s", 1, 2),
                [TypeUnit.Velocity] = new UnitData("m/s", "m/s", 1, 2),
                [TypeUnit.Acceleration] = new UnitData("m/s2", "m/s<sup>2</sup>", 1, 2),
                [TypeUnit.Density] = new UnitData("kg/m3", "kg/m<sup>3</sup>", 1, 0),
                [TypeUnit.Percent] = new UnitData("%", "%", 100, 1),
                [TypeUnit.Frequency] = new UnitData("Hz", "Hz", 1, 2),
                [TypeUnit.Energy] = new UnitData("kJ", "kJ", 1e-3, 2),
                [TypeUnit.Ratio] = new UnitData("-", "-", 1, 3),
            };
        }

        /// <summary>
        /// Each provider builds its own dictionary, so replacing an entry here changes only what
        /// readers of this instance see.
        /// </summary>
        public IDictionary<TypeUnit, IUnitData> Units { get; }
    }
}
