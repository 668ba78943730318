namespace PrideZa.Connections.PresentationLogic.Dto;

using System;
using System.Collections.Generic;
using System.Configuration;

using PrideZa.Connections.PresentationLogic.Enums;

/// <summary>
/// Value object of last state of predefined connection wizard.
/// </summary>
[Serializable]
[SettingsSerializeAs(SettingsSerializeAs.Xml)]
public class WizardState
{
	/// <summary>
	/// Gets or sets last selected geometry definition configuration name.
	/// </summary>
	public string SelectedGeometryDefinition { get; set; }

	/// <summary>
	/// Gets or sets last selected connection item.
	/// </summary>
	public Guid? SelectedDesignItem { get; set; }

	/// <summary>
	/// Gets or sets last selected bearing member code set.
	/// </summary>
	public FormCodeSimplified SelectedBearingMember { get; set; }

	/// <summary>
	/// Gets or sets last selected connected member code set.
	/// </summary>
	public FormCodeSimplified SelectedConnectedMember { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether predefined is currently selected.
	/// </summary>
	public bool IsPredefinedSelected { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether company is currently selected.
	/// </summary>
	public bool IsCompanySelected { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether personal is currently selected.
	/// </summary>
	public bool IsPersonalSelected { get; set; }

	/// <summary>
	/// Gets or sets collection of predefined groups with last selected items.
	/// </summary>
	public List<WizardStateGroup> GroupsSettings { get; set; }
}
