using PrideZa.BimApi;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Maps a weld's intermittence onto the BIM API's pattern, with Tekla's
	/// millimetres turned into metres.
	/// </summary>
	internal static class WeldIntermittentMapper
	{
		internal static IdeaWeldIntermittent Map(WeldIntermittentKind kind, double lengthAbove, double pitchAbove, double lengthBelow, double pitchBelow)
		{
			if (kind == WeldIntermittentKind.Continuous)
			{
				// A continuous weld gets no intermittence at all.
				return null;
			}

			// A side counts as set only when both its length and its pitch are positive.
			bool aboveSet = lengthAbove > 0 && pitchAbove > 0;
			bool belowSet = lengthBelow > 0 && pitchBelow > 0;

			// Two sides set to different lengths or pitches are written as continuous.
			bool twoSided = aboveSet && belowSet
				&& (lengthAbove != lengthBelow || pitchAbove != pitchBelow);

			// The above side wins whenever it is set. The below side is used only when above is
			// not set. When neither is set, the above values are used and the weld is written as
			// continuous anyway.
			double length = aboveSet || !belowSet ? lengthAbove : lengthBelow;
			double pitch = aboveSet || !belowSet ? pitchAbove : pitchBelow;

			// A pitch shorter than the length leaves no gaps, so it reads as continuous.
			bool continuous = !(aboveSet || belowSet) || twoSided || pitch < length;

			// Millimetres to metres: a length of 50 and a pitch of 150 become 0.05 and 0.15.
			return new IdeaWeldIntermittent(
				continuous
					? IdeaWeldIntermittentPattern.Continuous
					: kind == WeldIntermittentKind.Chain
						? IdeaWeldIntermittentPattern.Chain
						: IdeaWeldIntermittentPattern.Staggered,
				length / 1000.0,
				pitch / 1000.0);
		}
	}
}
