using System.Globalization;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    using System.Collections;

    using Tekla.Structures.Model;

    /// <summary>
    /// A bolt assembly as the Tekla API reports it: name, grade, and nominal diameter (millimetres in the model), and the derived metre diameter and head dimensions.
    /// </summary>
    internal sealed class BoltAssemblyReading
    {
        internal BoltAssemblyReading(string assemblyName, string grade, double diameterMillimetres)
        {
            this.AssemblyName = assemblyName;
            // A null grade falls back to the assembly name, so the identity key still has a grade
            // segment.
            this.Grade = grade ?? assemblyName;
            this.DiameterMillimetres = diameterMillimetres;
            // For example, 20 mm becomes 0.02 m, which gives a 0.021 m bore hole, a 0.034 m head
            // and a 0.012 m head height.
            this.Diameter = TeklaUnits.MillimetresToMetres(diameterMillimetres);
            // Built after Grade and Diameter are set because the key uses the fallback grade and
            // the metre value.
            this.Identity = BoltAssemblyIdentity.Create(assemblyName, this.Grade, this.Diameter);
        }

        public string AssemblyName { get; }

        public string Grade { get; }

        public double DiameterMillimetres { get; }

        /// <summary>Nominal diameter, in metres.</summary>
        public double Diameter { get; }

        /// <summary>An equality key (name|grade|diameter in metres).</summary>
        public string Identity { get; }

        /// <summary>The diameter plus a 1 mm clearance for the bore hole.</summary>
        public double BoreHole => this.Diameter + 0.001;

        /// <summary>The bolt head diameter, 1.7 diameters.</summary>
        public double HeadDiameter => this.Diameter * 1.7;

        /// <summary>The diagonal bolt head diameter, 1.7 diameters.</summary>
        public double DiagonalHeadDiameter => this.Diameter * 1.7;

        /// <summary>The height of the bolt head.</summary>
        public double HeadHeight => 0.6 * this.Diameter;

        /// <summary>The depth of the nut.</summary>
        public double NutThickness => 0.6 * this.Diameter;

        /// <summary>
        /// If the diameter property is absent, the unboxing cast to double throws.
        /// </summary>
        internal static BoltAssemblyReading Read(BoltGroup boltGroup)
        {
            Hashtable stringProperties = new Hashtable();
            boltGroup.GetStringReportProperties(new ArrayList
                                                    {
                                                        TeklaPropertiesKeys.BoltGradeKey,
                                                        TeklaPropertiesKeys.BoltAssemblyNameKey,
                                                    }, ref stringProperties);

            Hashtable doubleProperties = new Hashtable();
            boltGroup.GetDoubleReportProperties(new ArrayList { TeklaPropertiesKeys.BoltDiameterKey }, ref doubleProperties);

            return new BoltAssemblyReading(
                (string)stringProperties[TeklaPropertiesKeys.BoltAssemblyNameKey],
                (string)stringProperties[TeklaPropertiesKeys.BoltGradeKey],
                (double)doubleProperties[TeklaPropertiesKeys.BoltDiameterKey]);
        }
    }

    internal static class BoltAssemblyIdentity
    {
        /// <summary>Renders a stable equality key (name, grade, diameter in metres).</summary>
        public static string Create(string assemblyName, string boltGrade, double diameter)
        {
            // G17 with the invariant culture keeps the number exact and independent of locale, so
            // equal diameters give equal keys.
            return assemblyName + "|" + boltGrade + "|" + diameter.ToString("G17", CultureInfo.InvariantCulture);
        }
    }
}
