using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;

namespace SyneLin.ConnectionCalculator.Helpers
{
	public static class ShearForceTransferMethodCodeExtensions
	{
		/// <summary>
		/// True when the code has a base plate shear check for the transfer method: friction and a
		/// shear lug are checked with the base plate; shear carried by the anchors is checked with
		/// the anchors, and shear applied on the concrete directly has no base plate check. Every
		/// code with a base plate shear check (EN, AISC, AUS, SNIP, ...) treats the methods alike.
		/// </summary>
		public static bool IsShearForceTransferMethodSupported(this ShearForceTransferMethod method, CodeType codeType)
		{
			return method is ShearForceTransferMethod.Friction or ShearForceTransferMethod.ShearLug;
		}
	}
}
