using System.Linq;
using SyneLin.MprlModel.Material;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A structural steel.
	/// </summary>
	public interface IMatSteel : IMaterial
	{
		/// <summary>Yield strength [Pa].</summary>
		double fy { get; set; }

		/// <summary>Ultimate strength [Pa].</summary>
		double fu { get; set; }

		/// <summary>Strengths by product thickness; when set they take the place of fy and fu.</summary>
		MaterialStrengthProperty MaterialStrength { get; set; }

		/// <summary>Yield strength of a product of the given thickness [m].</summary>
		double GetFy(double thickness);

		/// <summary>Ultimate strength of a product of the given thickness [m].</summary>
		double GetFu(double thickness);
	}

	/// <summary>
	/// Base of the structural steels of each design code.
	/// </summary>
	public abstract class MatSteel : StructuralMaterial, IMatSteel
	{
		/// <inheritdoc/>
		public double fy { get; set; }

		/// <inheritdoc/>
		public double fu { get; set; }

		/// <inheritdoc/>
		public MaterialStrengthProperty MaterialStrength { get; set; }

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmSteel;

		/// <summary>
		/// From the strength table when the material has one: the level of the thinnest range that
		/// holds the thickness, or the thickest level beyond it. Otherwise <see cref="NominalFy"/>.
		/// </summary>
		public double GetFy(double thickness)
		{
			MaterialStrength level = LevelOf(thickness);
			return level != null ? level.Fy : NominalFy(thickness);
		}

		/// <summary>As <see cref="GetFy"/>, for the ultimate strength.</summary>
		public double GetFu(double thickness)
		{
			MaterialStrength level = LevelOf(thickness);
			return level != null ? level.Fu : NominalFu(thickness);
		}

		/// <summary>The yield strength without a strength table; fy unless the code says otherwise.</summary>
		protected virtual double NominalFy(double thickness) => fy;

		/// <summary>The ultimate strength without a strength table; fu unless the code says otherwise.</summary>
		protected virtual double NominalFu(double thickness) => fu;

		/// <summary>The strength level that holds a product of the given thickness, or null without a table.</summary>
		protected MaterialStrength LevelOf(double thickness)
		{
			var levels = MaterialStrength?.List;
			if (levels == null || levels.Count == 0)
			{
				return null;
			}

			var ordered = levels.OrderBy(l => l.MaxThickness).ToList();
			return ordered.FirstOrDefault(l => thickness <= l.MaxThickness) ?? ordered[ordered.Count - 1];
		}
	}

	/// <summary>
	/// Strength values common to several codes' steels: the yield and ultimate strengths of products
	/// thicker than 40 mm (EN 10025, SIA 263).
	/// </summary>
	public abstract class MatSteelWithThickRange : MatSteel
	{
		/// <summary>The thickness above which fy40 and fu40 apply [m].</summary>
		public const double ThickRangeLimit = 0.040;

		/// <summary>Yield strength of products thicker than 40 mm [Pa]; 0 when not given.</summary>
		public double fy40 { get; set; }

		/// <summary>Ultimate strength of products thicker than 40 mm [Pa]; 0 when not given.</summary>
		public double fu40 { get; set; }

		/// <inheritdoc/>
		protected override double NominalFy(double thickness) => thickness > ThickRangeLimit && fy40 > 0 ? fy40 : fy;

		/// <inheritdoc/>
		protected override double NominalFu(double thickness) => thickness > ThickRangeLimit && fu40 > 0 ? fu40 : fu;
	}

	/// <summary>
	/// A timber material.
	/// </summary>
	public interface IMatTimber : IMaterial
	{
	}
}
