using CSiAPIv1;

namespace CSiLink.Utils
{
	/// <summary>
	/// Turns the values ETABS gives in the model's present units into the SI units the link hands on:
	/// metres, newtons and newton metres. The units are read once, when the converter is made.
	/// </summary>
	public class UnitConverter
	{
		public UnitConverter(cSapModel sapModel)
			: this(sapModel.GetPresentUnits())
		{
		}

		internal UnitConverter(eUnits units)
		{
			Units = units;
			// The names read force_length_temperature, e.g. kip_ft_F.
			string[] parts = units.ToString().Split('_');
			ForceFactor = parts[0] switch
			{
				"lb" => 4.4482216152605,
				"kip" => 4448.2216152605,
				"N" => 1,
				"kN" => 1000,
				"kgf" => 9.80665,
				"Ton" => 9806.65,
				_ => throw new NotSupportedException($"The force unit of '{units}' is not known."),
			};
			LengthFactor = parts[1] switch
			{
				"in" => 0.0254,
				"ft" => 0.3048,
				"mm" => 0.001,
				"cm" => 0.01,
				"m" => 1,
				_ => throw new NotSupportedException($"The length unit of '{units}' is not known."),
			};
		}

		public eUnits Units { get; }

		/// <summary>Metres in one length unit of the model.</summary>
		public double LengthFactor { get; }

		/// <summary>Newtons in one force unit of the model.</summary>
		public double ForceFactor { get; }

		public double Length(double value) => value * LengthFactor;

		public double Force(double value) => value * ForceFactor;

		public double Moment(double value) => value * ForceFactor * LengthFactor;
	}
}
