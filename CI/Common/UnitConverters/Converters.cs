namespace CI.Common.UnitConverters
{
	/// <summary>Dimensionless coefficients. Shown in <see cref="UnitsSetting.Coefficient"/>.</summary>
	public class CoeffConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Coefficient;
	}

	/// <summary>Lengths of plates, welds and bolt positions. Shown in <see cref="UnitsSetting.PlateLength"/>.</summary>
	public class PLConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.PlateLength;
	}

	/// <summary>Lengths of members and models. Shown in <see cref="UnitsSetting.Length"/>.</summary>
	public class GLConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Length;
	}

	/// <summary>Thicknesses of plates. Shown in <see cref="UnitsSetting.Thickness"/>.</summary>
	public class ThicknessUnitConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Thickness;
	}

	/// <summary>Deflections. Shown in <see cref="UnitsSetting.Deflection"/>.</summary>
	public class DeflectConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Deflection;
	}

	/// <summary>Forces. Shown in <see cref="UnitsSetting.Force"/>.</summary>
	public class ForceConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Force;
	}

	/// <summary>Bending moments. Shown in <see cref="UnitsSetting.Moment"/>.</summary>
	public class BendMomentConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Moment;
	}

	/// <summary>Angles given in radians. Shown in <see cref="UnitsSetting.Angle"/>.</summary>
	public class AngleConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Angle;
	}

	/// <summary>Rotations of joints given in radians. Shown in <see cref="UnitsSetting.Rotation"/>.</summary>
	public class RotationConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.Rotation;
	}

	/// <summary>Rotational stiffness of joints (moment per radian). Shown in <see cref="UnitsSetting.RotationalStiffness"/>.</summary>
	public class STIF_FG_AngleConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.RotationalStiffness;
	}

	/// <summary>Axial stiffness of joints (force per length). Shown in <see cref="UnitsSetting.AxialStiffness"/>.</summary>
	public class STIF_F_GConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.AxialStiffness;
	}

	/// <summary>Torsional restraint stiffness per unit length. Shown in <see cref="UnitsSetting.TorsionalRestraintStiffness"/>.</summary>
	public class TorsionalRestraintStiffnessConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.TorsionalRestraintStiffness;
	}

	/// <summary>Check values (utilisation). Shown in <see cref="UnitsSetting.CheckValue"/>.</summary>
	public class CheckValueConverter : StraightConverter
	{
		/// <inheritdoc/>
		protected override DisplayUnit Unit => UnitsSetting.Current.CheckValue;
	}
}
