using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	/// <summary>How the end of a member is supported (what the support carries).</summary>
	[System.Flags]
	public enum BeamSegmentEndFlags
	{
		/// <summary>No support: the member end is loaded.</summary>
		None = 0,
		/// <summary>The support carries the forces but no moments.</summary>
		Pinned = 1,
		/// <summary>The support carries the vertical force only.</summary>
		Vertical = 2,
		/// <summary>The support carries the horizontal forces only.</summary>
		Horizontal = 4,
		/// <summary>The support carries all forces and moments.</summary>
		Fixed = 8,
		/// <summary>A nodal support of the structural model (forces only).</summary>
		NodalSupport = 16,
	}

	public static class BeamSegmentEndFlagsExtensions
	{
		/// <summary>
		/// True when the internal force component acts at a member end of this kind: every
		/// component acts at a free (loaded) or fixed end, a pinned end or a nodal support passes
		/// the forces only, a vertical support the vertical shear Qz, a horizontal one N and Qy.
		/// Combined flags allow what any of them allows.
		/// </summary>
		public static bool AllowsInternalForce(this BeamSegmentEndFlags flags, InternalForces1D component)
		{
			if (flags == BeamSegmentEndFlags.None || flags.HasFlag(BeamSegmentEndFlags.Fixed))
			{
				return true;
			}

			bool isForce = component is InternalForces1D.N or InternalForces1D.Qy or InternalForces1D.Qz;
			if ((flags.HasFlag(BeamSegmentEndFlags.Pinned) || flags.HasFlag(BeamSegmentEndFlags.NodalSupport)) && isForce)
			{
				return true;
			}

			if (flags.HasFlag(BeamSegmentEndFlags.Vertical) && component == InternalForces1D.Qz)
			{
				return true;
			}

			return flags.HasFlag(BeamSegmentEndFlags.Horizontal) && component is InternalForces1D.N or InternalForces1D.Qy;
		}
	}
}
