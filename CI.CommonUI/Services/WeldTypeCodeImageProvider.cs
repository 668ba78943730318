using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;

namespace CI.UI.Common.Services
{
	/// <summary>
	/// The weld types the weld editors offer, with the pictures they show. Callers list the default
	/// welds of a design code; the contact weld comes last so that editors without contact can drop it
	/// (SkipLast(1)).
	/// </summary>
	public static class WeldTypeCodeImageProvider
	{
		public static IReadOnlyList<WeldTypeCode> GetDefaultWelds(CodeType codeType)
		{
			switch (codeType)
			{
				// The American and Canadian codes name their groove welds by penetration.
				case CodeType.AISC:
				case CodeType.CAN:
					return new[] { WeldTypeCode.Fillet, WeldTypeCode.DoubleFillet, WeldTypeCode.PJP, WeldTypeCode.CJP, WeldTypeCode.ContactWeld };
				default:
					return new[] { WeldTypeCode.Fillet, WeldTypeCode.DoubleFillet, WeldTypeCode.Butt, WeldTypeCode.ContactWeld };
			}
		}
	}
}
