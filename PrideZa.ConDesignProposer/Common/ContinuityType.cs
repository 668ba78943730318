namespace PrideZa.ConDesignProposer.Common;

/// <summary>Whether a member of a wizard geometry runs through the joint or ends in it.</summary>
public enum ContinuityType
{
	Ended = 0,
	Continuous = 1
}
