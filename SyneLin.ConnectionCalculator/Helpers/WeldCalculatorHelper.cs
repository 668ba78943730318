using System;
using System.Linq;
using CI.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Helpers
{
	/// <summary>Weld quantities the weld checks of every code share.</summary>
	public static class WeldCalculatorHelper
	{
		/// <summary>The throat thickness a of the weld.</summary>
		public static double GetWeldThickness(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			return weld.Thickness;
		}

		/// <summary>
		/// The force on one weld element in the weld's axes: x along the weld (τ∥ · A), y across
		/// it in the throat (τ⊥ · A), z normal to the throat (σ⊥ · A).
		/// </summary>
		public static Vector3D GetWeldElementForceVector(WeldStressValuesElement element)
		{
			ArgumentNullException.ThrowIfNull(element);
			return new Vector3D(element.Taux * element.ElementArea, element.Tauy * element.ElementArea, element.SigmaPerpendicular * element.ElementArea);
		}

		/// <summary>The angle (radians, 0 to π/2) between the element's force and the weld axis; 0 for an unloaded element.</summary>
		public static double GetAngleBetweenWeldForceAndWeldAxis(WeldStressValuesElement element)
		{
			Vector3D force = GetWeldElementForceVector(element);
			double across = Math.Sqrt(force.DirectionY * force.DirectionY + force.DirectionZ * force.DirectionZ);
			if (across < 1e-12 && Math.Abs(force.DirectionX) < 1e-12)
			{
				return 0.0;
			}

			return Math.Atan2(across, Math.Abs(force.DirectionX));
		}

		/// <summary>The ultimate strength of the weaker base metal the weld joins.</summary>
		public static double GetWeldBaseMetalUltimateStrength(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			return WeldGoverningMaterial.GetGoverningMaterialFu(weld, WeldMaterialSource.Base);
		}

		/// <summary>True when the weld has nothing to check: no throat (zero size) or a contact without weld metal.</summary>
		public static bool HasNoThroatToCheck(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			return weld.Thickness <= 0.0 || weld.WeldType.IsContact() || weld.WeldType == WeldTypeCode.WELD_NONE;
		}
	}
}
