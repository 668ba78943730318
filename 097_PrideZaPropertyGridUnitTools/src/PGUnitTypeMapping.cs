/*
 * Translates between the property grid's PGUnitType enumeration and the TypeUnit enumeration from
 * SyneLin.Common, in both directions. Each case maps a member to the member of the same name in
 * the other enumeration. The two switches list the same pairs, so converting a listed value one
 * way and then back returns the value you started with. A value with no listed case throws an
 * exception and is never mapped to a fallback. WsUnitsProviderAdapter uses the forward direction
 * to look up unit data keyed by TypeUnit.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.UnitTools
{
	/// <summary>
	/// The class is static and keeps no state, so both methods can be called without setup. Adding
	/// a member to either enumeration needs a matching case in both switches, or the round trip
	/// breaks for that member.
	/// </summary>
	public static class PGUnitTypeMapping
	{
		/// <summary>
		/// Maps a property grid unit kind to its SyneLin counterpart. For example,
		/// PGUnitType.Stress yields TypeUnit.Stress, and PGUnitType.Percent yields
		/// TypeUnit.Percent, even though no PercentUnit case is listed in either switch.
		/// </summary>
		public static TypeUnit ToTypeUnit(PGUnitType pgUnit)
		{
			// Most cases pair a quantity with its Unit member, such as Length with LengthUnit,
			// while Pattern and Percent appear alone. Any value with no case reaches the discard
			// arm, including an integer cast to PGUnitType that names no member. That arm throws
			// ArgumentOutOfRangeException carrying the parameter name and the offending value.
			return pgUnit switch
			{
				PGUnitType.Length => TypeUnit.Length,
				PGUnitType.LengthUnit => TypeUnit.LengthUnit,
				PGUnitType.Force => TypeUnit.Force,
				PGUnitType.ForceUnit => TypeUnit.ForceUnit,
				PGUnitType.Moment => TypeUnit.Moment,
				PGUnitType.MomentUnit => TypeUnit.MomentUnit,
				PGUnitType.Angle => TypeUnit.Angle,
				PGUnitType.AngleUnit => TypeUnit.AngleUnit,
				PGUnitType.BendingMomentDistributed => TypeUnit.BendingMomentDistributed,
				PGUnitType.BendingMomentDistributedUnit => TypeUnit.BendingMomentDistributedUnit,
				PGUnitType.Temperature => TypeUnit.Temperature,
				PGUnitType.TemperatureUnit => TypeUnit.TemperatureUnit,
				PGUnitType.Area => TypeUnit.Area,
				PGUnitType.AreaUnit => TypeUnit.AreaUnit,
				PGUnitType.Volume => TypeUnit.Volume,
				PGUnitType.VolumeUnit => TypeUnit.VolumeUnit,
				PGUnitType.Mass => TypeUnit.Mass,
				PGUnitType.MassUnit => TypeUnit.MassUnit,
				PGUnitType.MassPerLength => TypeUnit.MassPerLength,
				PGUnitType.MassPerLengthUnit => TypeUnit.MassPerLengthUnit,
				PGUnitType.MomentOfInertia => TypeUnit.MomentOfInertia,
				PGUnitType.MomentOfInertiaUnit => TypeUnit.MomentOfInertiaUnit,
				PGUnitType.ForcePerDistance => TypeUnit.ForcePerDistance,
				PGUnitType.ForcePerDistanceUnit => TypeUnit.ForcePerDistanceUnit,
				PGUnitType.ForcePerArea => TypeUnit.ForcePerArea,
				PGUnitType.ForcePerAreaUnit => TypeUnit.ForcePerAreaUnit,
				PGUnitType.Pattern => TypeUnit.Pattern,
				PGUnitType.Stress => TypeUnit.Stress,
				PGUnitType.StressUnit => TypeUnit.StressUnit,
				PGUnitType.Strain => TypeUnit.Strain,
				PGUnitType.StrainUnit => TypeUnit.StrainUnit,
				PGUnitType.Time => TypeUnit.Time,
				PGUnitType.TimeUnit => TypeUnit.TimeUnit,
				PGUnitType.Velocity => TypeUnit.Velocity,
				PGUnitType.VelocityUnit => TypeUnit.VelocityUnit,
				PGUnitType.Acceleration => TypeUnit.Acceleration,
				PGUnitType.AccelerationUnit => TypeUnit.AccelerationUnit,
				PGUnitType.Density => TypeUnit.Density,
				PGUnitType.DensityUnit => TypeUnit.DensityUnit,
				PGUnitType.Percent => TypeUnit.Percent,
				PGUnitType.Frequency => TypeUnit.Frequency,
				PGUnitType.FrequencyUnit => TypeUnit.FrequencyUnit,
				PGUnitType.Energy => TypeUnit.Energy,
				PGUnitType.EnergyUnit => TypeUnit.EnergyUnit,
				PGUnitType.Ratio => TypeUnit.Ratio,
				PGUnitType.RatioUnit => TypeUnit.RatioUnit,
				_ => throw new System.ArgumentOutOfRangeException(nameof(pgUnit), pgUnit, $"Unknown PGUnitType: {pgUnit}")
			};
		}

		/// <summary>
		/// Inverse of ToTypeUnit: for every case listed there, ToPGUnitType(ToTypeUnit(x)) returns
		/// x.
		/// </summary>
		public static PGUnitType ToPGUnitType(TypeUnit typeUnit)
		{
			// This switch holds the same pairs as the forward one, with source and target swapped.
			// A TypeUnit value without a case here throws ArgumentOutOfRangeException, so the
			// property grid never receives a guessed unit kind.
			return typeUnit switch
			{
				TypeUnit.Length => PGUnitType.Length,
				TypeUnit.LengthUnit => PGUnitType.LengthUnit,
				TypeUnit.Force => PGUnitType.Force,
				TypeUnit.ForceUnit => PGUnitType.ForceUnit,
				TypeUnit.Moment => PGUnitType.Moment,
				TypeUnit.MomentUnit => PGUnitType.MomentUnit,
				TypeUnit.Angle => PGUnitType.Angle,
				TypeUnit.AngleUnit => PGUnitType.AngleUnit,
				TypeUnit.BendingMomentDistributed => PGUnitType.BendingMomentDistributed,
				TypeUnit.BendingMomentDistributedUnit => PGUnitType.BendingMomentDistributedUnit,
				TypeUnit.Temperature => PGUnitType.Temperature,
				TypeUnit.TemperatureUnit => PGUnitType.TemperatureUnit,
				TypeUnit.Area => PGUnitType.Area,
				TypeUnit.AreaUnit => PGUnitType.AreaUnit,
				TypeUnit.Volume => PGUnitType.Volume,
				TypeUnit.VolumeUnit => PGUnitType.VolumeUnit,
				TypeUnit.Mass => PGUnitType.Mass,
				TypeUnit.MassUnit => PGUnitType.MassUnit,
				TypeUnit.MassPerLength => PGUnitType.MassPerLength,
				TypeUnit.MassPerLengthUnit => PGUnitType.MassPerLengthUnit,
				TypeUnit.MomentOfInertia => PGUnitType.MomentOfInertia,
				TypeUnit.MomentOfInertiaUnit => PGUnitType.MomentOfInertiaUnit,
				TypeUnit.ForcePerDistance => PGUnitType.ForcePerDistance,
				TypeUnit.ForcePerDistanceUnit => PGUnitType.ForcePerDistanceUnit,
				TypeUnit.ForcePerArea => PGUnitType.ForcePerArea,
				TypeUnit.ForcePerAreaUnit => PGUnitType.ForcePerAreaUnit,
				TypeUnit.Pattern => PGUnitType.Pattern,
				TypeUnit.Stress => PGUnitType.Stress,
				TypeUnit.StressUnit => PGUnitType.StressUnit,
				TypeUnit.Strain => PGUnitType.Strain,
				TypeUnit.StrainUnit => PGUnitType.StrainUnit,
				TypeUnit.Time => PGUnitType.Time,
				TypeUnit.TimeUnit => PGUnitType.TimeUnit,
				TypeUnit.Velocity => PGUnitType.Velocity,
				TypeUnit.VelocityUnit => PGUnitType.VelocityUnit,
				TypeUnit.Acceleration => PGUnitType.Acceleration,
				TypeUnit.AccelerationUnit => PGUnitType.AccelerationUnit,
				TypeUnit.Density => PGUnitType.Density,
				TypeUnit.DensityUnit => PGUnitType.DensityUnit,
				TypeUnit.Percent => PGUnitType.Percent,
				TypeUnit.Frequency => PGUnitType.Frequency,
				TypeUnit.FrequencyUnit => PGUnitType.FrequencyUnit,
				TypeUnit.Energy => PGUnitType.Energy,
				TypeUnit.EnergyUnit => PGUnitType.EnergyUnit,
				TypeUnit.Ratio => PGUnitType.Ratio,
				TypeUnit.RatioUnit => PGUnitType.RatioUnit,
				_ => throw new System.ArgumentOutOfRangeException(nameof(typeUnit), typeUnit, $"Unknown TypeUnit: {typeUnit}")
			};
		}
	}
}
