using SyneLin.Connections.Data;

namespace CI.Connections.Data
{
	public static class ShearForceTransferMethodExtensions
	{
		/// <summary>True when a shear lug under the base plate carries the shear (the shear lug checks apply).</summary>
		public static bool IsShearForceTransferedByShearLug(this ShearForceTransferMethod method)
		{
			return method == ShearForceTransferMethod.ShearLug;
		}
	}
}
