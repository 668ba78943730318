namespace CI.Analysis
{
	/// <summary>
	/// Internal forces of the analysis at one place: a normal force, two shear forces and three
	/// moments in the local axes [N, N·m].
	/// </summary>
	public interface IInternalForce
	{
		/// <summary>Normal force.</summary>
		double N { get; set; }

		/// <summary>Shear force along the local y axis.</summary>
		double Qy { get; set; }

		/// <summary>Shear force along the local z axis.</summary>
		double Qz { get; set; }

		/// <summary>Torsional moment.</summary>
		double Mx { get; set; }

		/// <summary>Bending moment about the local y axis.</summary>
		double My { get; set; }

		/// <summary>Bending moment about the local z axis.</summary>
		double Mz { get; set; }
	}

	/// <summary>
	/// Internal forces at one place.
	/// </summary>
	public class InternalForce : IInternalForce
	{
		/// <summary>Zero forces.</summary>
		public InternalForce()
		{
		}

		/// <summary>The given forces.</summary>
		public InternalForce(double n, double qy, double qz, double mx, double my, double mz)
		{
			N = n;
			Qy = qy;
			Qz = qz;
			Mx = mx;
			My = my;
			Mz = mz;
		}

		/// <inheritdoc/>
		public double N { get; set; }

		/// <inheritdoc/>
		public double Qy { get; set; }

		/// <inheritdoc/>
		public double Qz { get; set; }

		/// <inheritdoc/>
		public double Mx { get; set; }

		/// <inheritdoc/>
		public double My { get; set; }

		/// <inheritdoc/>
		public double Mz { get; set; }
	}
}
