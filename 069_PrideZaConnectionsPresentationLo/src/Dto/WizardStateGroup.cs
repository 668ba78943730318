namespace PrideZa.Connections.PresentationLogic.Dto;

using System;
using System.Configuration;

/// <summary>
/// Value object of last state of individually one predefined group.
/// </summary>
[Serializable]
[SettingsSerializeAs(SettingsSerializeAs.Xml)]
public class WizardStateGroup
{
	/// <summary>
	/// Gets or sets name of group.
	/// </summary>
	public string GroupName { get; set; }

	/// <summary>
	/// Gets or sets last selected geometry definition configuration name in group.
	/// </summary>
	public string SelectedGeometryDefinition { get; set; }
}
