namespace PrideZa.Connections.PresentationLogic.Dto;

using ConDesignProposer.Common;

/// <summary>
/// Structure of WizardCreateMember configuration.
/// </summary>
public class WizardCreateMember
{
	/// <summary>
	/// Gets or sets direction.
	/// </summary>
	public double Direction { get; set; }

	/// <summary>
	/// Gets or sets pitch.
	/// </summary>
	public double Pitch { get; set; }

	/// <summary>
	/// Gets or sets continuity type.
	/// </summary>
	public ContinuityType ContinuityType { get; set; }
}
