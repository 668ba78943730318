using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model.Material
{
	/// <summary>How a client defines a cross-section.</summary>
	public abstract class ConCrossSectionDefinition
	{
	}

	/// <summary>
	/// A parametric cross-section: the library shape's name and its dimensions by name (lengths in metres,
	/// angles in radians); dimensions chosen from a list of options go in <see cref="Options"/>.
	/// </summary>
	public class ConCrossSectionParametricDefinition : ConCrossSectionDefinition
	{
		public string ShapeType { get; set; }

		public Dictionary<string, double> Dimensions { get; set; } = new Dictionary<string, double>();

		public Dictionary<string, string> Options { get; set; } = new Dictionary<string, string>();
	}
}
