using SyneLin.Connections.Data;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.CrossSections
{
	/// <summary>
	/// Derives the <see cref="WeldTypeCode"/> of a weld from the new-model enums.
	/// </summary>
	public static class WeldTypeCodes
	{
		/// <summary>Code for a weld — its <see cref="WeldData.Type"/> plus
		/// <see cref="WeldTypeCode.Intermittent"/> for an intermittent weld.</summary>
		public static WeldTypeCode Of(WeldData weld)
		{
			WeldTypeCode code = Of(weld.Type);
			// Intermittent is OR-ed onto the base code as a flag. An intermittent fillet gives
			// Fillet | Intermittent, and a continuous weld keeps the base code alone.
			return weld is IntermittentWeldData ? code | WeldTypeCode.Intermittent : code;
		}

		public static WeldTypeCode Of(WeldType weldType)
		{
			// An unlisted WeldType throws instead of falling back to a default code.
			return weldType switch
			{
				WeldType.Fillet => WeldTypeCode.Fillet,
				WeldType.CJP => WeldTypeCode.CJP,
				WeldType.PJP => WeldTypeCode.PJP,
				WeldType.ParallelFlank => WeldTypeCode.ParallelFlank,
				WeldType.Concave => WeldTypeCode.Concave,
				WeldType.Convex => WeldTypeCode.Convex,
				WeldType.Butt => WeldTypeCode.Butt,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(weldType)
			};
		}
	}
}
