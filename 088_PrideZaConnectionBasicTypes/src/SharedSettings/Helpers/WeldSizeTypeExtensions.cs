using System;
using CI.ApplicationSettings.PreDesign;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
	public static class WeldSizeTypeExtensions
	{
		/// <summary>
		/// The weld size type a weld of <paramref name="codeType"/> can be given in: the stored
		/// type when the code lets the user choose one (see
		/// <see cref="WeldSettingsHelper.HasWeldSizeType"/>) and the value is a known type,
		/// otherwise the code's own default.
		/// </summary>
		public static WeldSizeType GetValidWeldSizeTypeOrDefaultAccToDesignCode(this WeldSizeType weldSizeType, CodeType codeType)
		{
			return WeldSettingsHelper.HasWeldSizeType(codeType) && Enum.IsDefined(weldSizeType)
				? weldSizeType
				: WeldSizeType.DefaultAccToDesignCode;
		}
	}
}
