using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Properties of a connector made of a reinforcement bar (a reinforcement anchor).
	/// </summary>
	public static class ReinforcementConnectorProp
	{
		/// <summary>
		/// Whether the bar's stress-strain diagram is bilinear with an inclined top branch and its
		/// ductility factor k = ftk / fyk can be used as such, i.e. is a finite number not below 1
		/// (the tensile strength is never below the yield strength). With a horizontal top branch, a
		/// user diagram or no usable k the bar is taken with k = 1.
		/// </summary>
		public static bool IsBilinerWithAnInclinedTopBranchAndValidDuctilityFactor(IMatReinforcementECEN material)
		{
			if (material is null || material.DiagramType != ReinfDiagramType.BilinearWithInclinedTopBranch)
			{
				return false;
			}

			double k = material.CoeffFtkByFyk;
			return double.IsFinite(k) && k >= 1.0;
		}
	}
}
