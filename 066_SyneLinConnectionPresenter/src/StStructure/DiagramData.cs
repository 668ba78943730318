using System.Collections.Generic;
using System.Windows.Media;
using CI.Geometry3D;

namespace SyneLin.ConnectionPresenter.StStructure
{
	/// <summary>How a diagram along a line is filled.</summary>
	public enum TypeDiagram
	{
		ContinuouslyWithHatch,
		ContinuouslyWithoutHatch,
	}

	/// <summary>One value of a diagram at a relative position along its line, with an optional label.</summary>
	public class DiagramNode
	{
		/// <summary>Position along the line, 0 at its start and 1 at its end.</summary>
		public double RelDx { get; set; }

		/// <summary>The direction the value is drawn in.</summary>
		public Vector3D Direction { get; set; }

		public double Value { get; set; }

		public string Lable { get; set; }
	}

	/// <summary>
	/// The nodes of one diagram and the colours of its value ranges: a region added with an upper bound colours the
	/// values above the previous bound (the lower bound the diagram starts with) up to that bound.
	/// </summary>
	public class DiagramData
	{
		private readonly List<(Color Color, double UpperBound)> regions = new List<(Color, double)>();

		public DiagramData(double lowerBound)
		{
			LowerBound = lowerBound;
		}

		public double LowerBound { get; }

		public List<DiagramNode> Nodes { get; } = new List<DiagramNode>();

		public void AddDiagramRegion(Color color, double upperBound) => regions.Add((color, upperBound));

		public void AddDiagramNode(DiagramNode node) => Nodes.Add(node);

		/// <summary>The colour of the range a value falls in, or null when it lies outside all ranges.</summary>
		public Color? ColorOf(double value)
		{
			if (value < LowerBound)
				return null;
			foreach (var region in regions)
			{
				if (value <= region.UpperBound)
					return region.Color;
			}

			return null;
		}
	}
}
