using CI.StructModel.Loading;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// The components of a load at a member end that act there: a component the end's support carries
	/// (BeamSegmentEndFlags.AllowsInternalForce) is read from the load, the others are 0.
	/// </summary>
	public static class ActingLoadComponents
	{
		public static double Fx(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.Fx, end, InternalForces1D.N);

		public static double Fy(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.Fy, end, InternalForces1D.Qy);

		public static double Fz(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.Fz, end, InternalForces1D.Qz);

		public static double Mx(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.Mx, end, InternalForces1D.Mx);

		public static double My(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.My, end, InternalForces1D.My);

		public static double Mz(ILoadInPoint load, BeamSegmentEndFlags end) => Acting(load.Mz, end, InternalForces1D.Mz);

		private static double Acting(double value, BeamSegmentEndFlags end, InternalForces1D component)
			=> end.AllowsInternalForce(component) ? value : 0.0;
	}
}
