using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Structure of WizardCreateGeometry configuration.
/// </summary>
public class WizardCreateGeometry
{
	/// <summary>
	/// Gets or sets the definition of bearing member.
	/// </summary>
	public WizardCreateMember BearingMember { get; set; }

	/// <summary>
	/// Gets or sets collection of connected members.
	/// </summary>
	public ICollection<WizardCreateMember> ConnectedMembers { get; set; }
}
