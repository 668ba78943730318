using System;

namespace CI.Common.UnitConverters
{
	/// <summary>
	/// How values of one quantity are shown: unit sign, factor from the SI value and decimals.
	/// </summary>
	public sealed class DisplayUnit
	{
		/// <summary>A unit shown as <paramref name="sign"/>, the SI value times <paramref name="factor"/>, with <paramref name="decimals"/> decimals.</summary>
		public DisplayUnit(string sign, string htmlSign, double factor, int decimals)
		{
			Sign = sign;
			HtmlSign = htmlSign;
			Factor = factor;
			Decimals = decimals;
		}

		/// <summary>Unit sign as plain text, such as "kN".</summary>
		public string Sign { get; }

		/// <summary>Unit sign as HTML, such as "mm&lt;sup&gt;2&lt;/sup&gt;".</summary>
		public string HtmlSign { get; }

		/// <summary>Shown value = SI value × Factor.</summary>
		public double Factor { get; }

		/// <summary>Number of decimals shown.</summary>
		public int Decimals { get; }
	}

	/// <summary>
	/// The units in which values are shown to the user, one per quantity. Values are kept in SI
	/// units (m, N, Nm, rad); the converters of this namespace show them in these units.
	/// </summary>
	public class UnitsSetting
	{
		/// <summary>The setting the converters read. A new setting holds the metric defaults.</summary>
		public static UnitsSetting Current { get; set; } = new UnitsSetting();

		/// <summary>Lengths of members and models (GLConverter).</summary>
		public DisplayUnit Length { get; set; } = new DisplayUnit("m", "m", 1.0, 3);

		/// <summary>Lengths of plates, welds and bolt positions (PLConverter).</summary>
		public DisplayUnit PlateLength { get; set; } = new DisplayUnit("mm", "mm", 1000.0, 0);

		/// <summary>Thicknesses of plates (ThicknessUnitConverter).</summary>
		public DisplayUnit Thickness { get; set; } = new DisplayUnit("mm", "mm", 1000.0, 0);

		/// <summary>Deflections (DeflectConverter).</summary>
		public DisplayUnit Deflection { get; set; } = new DisplayUnit("mm", "mm", 1000.0, 2);

		/// <summary>Forces (ForceConverter).</summary>
		public DisplayUnit Force { get; set; } = new DisplayUnit("kN", "kN", 1e-3, 1);

		/// <summary>Bending moments (BendMomentConverter).</summary>
		public DisplayUnit Moment { get; set; } = new DisplayUnit("kNm", "kNm", 1e-3, 1);

		/// <summary>Angles (AngleConverter).</summary>
		public DisplayUnit Angle { get; set; } = new DisplayUnit("°", "&deg;", 180.0 / Math.PI, 1);

		/// <summary>Rotations of joints (RotationConverter).</summary>
		public DisplayUnit Rotation { get; set; } = new DisplayUnit("mrad", "mrad", 1000.0, 1);

		/// <summary>Rotational stiffness of joints (STIF_FG_AngleConverter).</summary>
		public DisplayUnit RotationalStiffness { get; set; } = new DisplayUnit("MNm/rad", "MNm/rad", 1e-6, 1);

		/// <summary>Axial stiffness of joints (STIF_F_GConverter).</summary>
		public DisplayUnit AxialStiffness { get; set; } = new DisplayUnit("MN/m", "MN/m", 1e-6, 1);

		/// <summary>Torsional restraint stiffness per unit length (TorsionalRestraintStiffnessConverter).</summary>
		public DisplayUnit TorsionalRestraintStiffness { get; set; } = new DisplayUnit("kNm/m/rad", "kNm/m/rad", 1e-3, 1);

		/// <summary>Dimensionless coefficients (CoeffConverter).</summary>
		public DisplayUnit Coefficient { get; set; } = new DisplayUnit("-", "-", 1.0, 3);

		/// <summary>Check values, a utilisation of 1 being 100 % (CheckValueConverter).</summary>
		public DisplayUnit CheckValue { get; set; } = new DisplayUnit("%", "%", 100.0, 1);
	}
}
