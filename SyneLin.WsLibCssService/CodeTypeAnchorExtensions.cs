namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// The cast-in and post-installed anchor types whose checks a design code's analysis settings offer: hooked
	/// bars under the American concrete rules (ACI 318, CSA A23.3), headed studs under those and EN 1992-4,
	/// anchoring by reinforcement under EN 1992-4, and general anchors (resistances given by the user) under
	/// every code.
	/// </summary>
	public static class CodeTypeAnchorExtensions
	{
		public static bool IsHookedAnchorEnabled(this CodeType code) => code == CodeType.AISC || code == CodeType.CAN;

		public static bool IsHeadedStudAnchorEnabled(this CodeType code) => IsEurocode(code) || code == CodeType.AISC || code == CodeType.CAN;

		public static bool IsReinforcementAnchorEnabled(this CodeType code) => IsEurocode(code);

		public static bool IsGeneralAnchorEnabled(this CodeType code) => true;

		private static bool IsEurocode(CodeType code) => code == CodeType.None || code == CodeType.EN || code == CodeType.EurocodeNationalAnnex;
	}
}
