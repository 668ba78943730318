using SyneLin.WsLibCssService;

namespace PrideZa.Connections.Report;

public static class CodeTypeExtensions
{
	/// <summary>
	/// True for the design codes whose anchor check the report writes formulas for: all but the Hong Kong code, which
	/// has no anchor formulas.
	/// </summary>
	public static bool IsCheckOfAnchorsImplemented(this CodeType codeType) => codeType != CodeType.HKG;
}
