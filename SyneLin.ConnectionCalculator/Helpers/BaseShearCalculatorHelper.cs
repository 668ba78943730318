using System;
using CI.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Helpers
{
	/// <summary>Base plate shear quantities: how the shear goes into the concrete and the shear lug's share.</summary>
	public static partial class BaseShearCalculatorHelper
	{
		/// <summary>Copies the grid's shear transfer method into the anchor check result.</summary>
		public static void SetShearForceTransferMethod(IOpenAnchorGrid anchorGrid, AnchorCheckResDataExt ctx)
		{
			ArgumentNullException.ThrowIfNull(anchorGrid);
			ArgumentNullException.ThrowIfNull(ctx);
			ctx.ShearForceTransferMethod = anchorGrid.ShearForceTransfer;
		}

		/// <summary>The base plate's shear force (given in the plate's LCS) in global coordinates, where the shear lug takes it.</summary>
		public static Vector3D GetShearForceVectorInGCS(Vector3D basePlateShearVector, IOpenPlate basePlate, IShearIron shearIron)
		{
			ArgumentNullException.ThrowIfNull(basePlate);
			ArgumentNullException.ThrowIfNull(shearIron);
			return basePlate.LCS.TransformToGCS(basePlateShearVector);
		}

		/// <summary>
		/// The length of the shear lug that does not bear on the concrete: the grout or mortar
		/// layer (or the stand-off gap) the lug passes through before it enters the concrete.
		/// </summary>
		public static double GetShearLugLengthReduction(BasePlateContact basePlateContact)
		{
			return basePlateContact == null ? 0.0 : Math.Max(basePlateContact.Thickness, 0.0);
		}
	}
}
