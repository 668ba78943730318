using System;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// The plate that decides a bearing (or punching) check of a connector: its name, thickness and
    /// strengths at that thickness and whether the connector's hole in it is slotted. The check
    /// calculators of every code pick it as the connected plate with the lowest ratio of
    /// resistance to bearing force, and the report names it.
    /// </summary>
    public sealed class DecisivePlate
    {
        /// <summary>No plate decides (no plate was checked, or every bearing force was zero): values are NaN.</summary>
        public static readonly DecisivePlate NotDetermined = new DecisivePlate(-1, string.Empty, double.NaN, double.NaN, double.NaN, double.NaN, false);

        private DecisivePlate(int plateId, string name, double thickness, double yieldStrength, double ultimateStrength, double yieldStrengthOfThinnestRange, bool isHoleSlotted)
        {
            PlateId = plateId;
            Name = name;
            Thickness = thickness;
            YieldStrength = yieldStrength;
            UltimateStrength = ultimateStrength;
            YieldStrengthOfThinnestRange = yieldStrengthOfThinnestRange;
            IsHoleSlotted = isHoleSlotted;
        }

        /// <summary>Unique id of the plate, -1 when not determined.</summary>
        public int PlateId { get; }

        public string Name { get; }

        public double Thickness { get; }

        /// <summary>Yield strength of the plate's steel at the plate's thickness.</summary>
        public double YieldStrength { get; }

        /// <summary>Ultimate strength of the plate's steel at the plate's thickness.</summary>
        public double UltimateStrength { get; }

        /// <summary>Yield strength of the steel grade in its thinnest range (the grade's nominal yield strength).</summary>
        public double YieldStrengthOfThinnestRange { get; }

        /// <summary>The connector's hole in the plate is slotted.</summary>
        public bool IsHoleSlotted { get; }

        public bool IsDetermined => PlateId >= 0;

        /// <summary>The plate with its steel's strengths at its thickness; the plate's material must be a steel.</summary>
        public static DecisivePlate FromPlate(IOpenPlate plate, bool isHoleSlotted)
        {
            ArgumentNullException.ThrowIfNull(plate);
            IMatSteel steel = plate.Material.AsSteel();
            return new DecisivePlate(
                plate.UniqueId,
                plate.Name,
                plate.Thickness,
                steel.GetFy(plate.Thickness),
                steel.GetFu(plate.Thickness),
                steel.GetFy(0.0),
                isHoleSlotted);
        }
    }
}
