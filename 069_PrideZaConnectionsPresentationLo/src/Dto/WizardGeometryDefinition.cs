namespace PrideZa.Connections.PresentationLogic.Dto;

using System.Collections.Generic;

using PrideZa.ConDesignProposer.Common;

using Newtonsoft.Json;

/// <summary>
/// The structure of geometryDefinition object.
/// </summary>
public class WizardGeometryDefinition
{
	/// <summary>
	/// Gets or sets the name of geometry definition.
	/// </summary>
	[JsonIgnore]
	public string Name { get; set; }

	/// <summary>
	/// Gets or sets the tooltip shown when cursor points to it.
	/// </summary>
	public string Tooltip { get; set; }

	/// <summary>
	/// Gets or sets the row index in user interface.
	/// </summary>
	public int Row { get; set; }

	/// <summary>
	/// Gets or sets the column index in user interface.
	/// </summary>
	public int Column { get; set; }

	/// <summary>
	/// Gets or sets the order of item in user interface.
	/// </summary>
	public int Order { get; set; }

	/// <summary>
	/// Gets or sets relative path to pictogram.
	/// </summary>
	public string PicturePath { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether a concrete block is in the geometry definition.
	/// </summary>
	public bool HasConcreteBlock { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether an inclination is used for the geometry.
	/// </summary>
	public bool IgnoreInclination { get; set; }

	/// <summary>
	/// Gets or sets customized collection of filter typologies.
	/// </summary>
	public ICollection<ConTypology> FilterTypologies { get; set; }

	/// <summary>
	/// Gets or sets configuration for recommending.
	/// </summary>
	public WizardCreateGeometry CreateGeometry { get; set; }
}
