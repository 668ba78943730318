using System.Collections.Generic;
using CI.GiCL2D;

namespace ConModeler.ConnectionPlugIn
{
	// The records of the stiffness and load-resistance analyses of a connection, as the report tables and charts
	// (047, 113) read them. Values in SI units: forces [N], moments [Nm], rotations [rad], lengths [m].

	/// <summary>
	/// The result of a stiffness analysis of one member of a connection for one load component: the design force
	/// or moment, the joint's resistance and stiffness, its classification limits and the curve the analysis
	/// traced (deformation or rotation against force or moment).
	/// </summary>
	public class StiffnessChekData : BaseCheckResData
	{
		/// <summary>The load component whose stiffness is analysed.</summary>
		public enum LoadComponent
		{
			Fx,
			Mx,
			My,
			Mz,
		}

		/// <summary>The load component analysed.</summary>
		public LoadComponent ComponentId { get; set; }

		/// <summary>The name of the component as the tables show it.</summary>
		public string Component { get; set; }

		/// <summary>The design axial force NEd.</summary>
		public double Nx { get; set; }

		/// <summary>The axial deformation at NEd.</summary>
		public double Dx { get; set; }

		/// <summary>The axial stiffness at NEd.</summary>
		public double Kx { get; set; }

		/// <summary>The design moment MEd.</summary>
		public double Myz { get; set; }

		/// <summary>The secant rotational stiffness Sj,s at MEd.</summary>
		public double Kyz { get; set; }

		/// <summary>The rotation at MEd.</summary>
		public double Ryz { get; set; }

		/// <summary>The resistance of the joint: Mj,Rd, or Nj,Rd for the axial component.</summary>
		public double NMjrd { get; set; }

		/// <summary>The resistance of the connected member: Mc,Rd, or Nc,Rd for the axial component.</summary>
		public double NMcrd { get; set; }

		/// <summary>The initial rotational stiffness Sj,ini.</summary>
		public double Sjini { get; set; }

		/// <summary>The rotation capacity Φc.</summary>
		public double RyzCapacity { get; set; }

		/// <summary>The theoretical length L the classification limits are taken for.</summary>
		public double TheoreticalLength { get; set; }

		/// <summary>The stiffness Sj,R above which the joint is rigid.</summary>
		public double KyzLimitRigid { get; set; }

		/// <summary>The stiffness Sj,P below which the joint is pinned.</summary>
		public double KyzLimitPinned { get; set; }

		/// <summary>The classification of the joint by its stiffness.</summary>
		public string KyzClassification { get; set; }

		/// <summary>The curve the analysis traced: deformation or rotation (X) against force or moment (Y).</summary>
		public List<Point2D> Points { get; set; } = new List<Point2D>();
	}

	/// <summary>
	/// The result of a load-resistance analysis of a connection: the curve of plate strain (X) against the load
	/// as a multiple of the design load (Y), and the greatest plastic strain of the plates.
	/// </summary>
	public class AnalysisCheckResData : BaseCheckResData
	{
		/// <summary>The greatest plastic strain of the plates.</summary>
		public double MaxPlateEps { get; set; }

		/// <summary>The traced curve: plate strain (X) against the load factor (Y).</summary>
		public List<Point2D> Points { get; set; } = new List<Point2D>();
	}
}
