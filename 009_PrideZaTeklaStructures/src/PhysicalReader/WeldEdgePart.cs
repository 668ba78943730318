/*
 * Declares internal enums for weld edge parts, intermittent weld kinds and weld edge rules.
 */
namespace PrideZa.TeklaStructures.PhysicalReader
{
	internal enum WeldEdgePart
	{
		/// <summary>
		/// Unknown is zero, so any unset value of this enum reads as Unknown.
		/// </summary>
		Unknown,
		First,
		Second
	}

	internal enum WeldIntermittentKind
	{
		Continuous,
		Chain,
		Staggered
	}

	internal enum WeldEdgeRule
	{
		TJoint,
		NoContactPair,
		NarrowFaceLineInside,
		Tie,
		SegmentsDisagree,
		NoChord,
		LapJointUnknown,
		MissingSolid
	}
}
