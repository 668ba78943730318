using System;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using Color = System.Windows.Media.Color;

namespace CI.EyeshotAdapter
{
	/// <summary>
	/// The entity factory that presenters and draw strategies create graphic entities with. It hands each call to the
	/// graphic-model backend that the host set (045's renderer backend in the applications).
	/// </summary>
	public static class GraphicModelFactory
	{
		/// <summary>The backend that creates the entities; the host sets it before the first scene is drawn.</summary>
		public static IGraphicModelBackend Backend { get; set; }

		private static IGraphicModelBackend Current =>
			Backend ?? throw new InvalidOperationException("No graphic-model backend is set on GraphicModelFactory.Backend.");

		public static ILine CreateLine(IPoint3D begin, IPoint3D end) => Current.CreateLine(begin, end);

		public static ILabel CreateLabel(IPoint3D point, string text, string fontFamily, float fontSize, Color color, bool autoHide)
			=> Current.CreateLabel(point, text, fontFamily, fontSize, color, autoHide);

		public static IMesh CreateSphere(double radius, int slices, int stacks) => Current.CreateSphere(radius, slices, stacks);

		public static IMesh CreateCylinder(double radius, double height, int slices) => Current.CreateCylinder(radius, height, slices);

		public static IMesh CreateArrow(double cylRadius, double cylLength, double coneRadius, double coneLength, int slices)
			=> Current.CreateArrow(cylRadius, cylLength, coneRadius, coneLength, slices);

		public static IBlock CreateBlock(string blockName) => Current.CreateBlock(blockName);
	}

	/// <summary>Which name a connection scene writes on its labels. No caller names a value yet.</summary>
	public enum LabelType
	{
	}

	/// <summary>The largest values that arrows and diagrams of a presentation are scaled against.</summary>
	public class MaxValueGroup
	{
		/// <summary>The largest point load [N].</summary>
		public double PointLoad { get; set; }
	}
}

namespace CI.EyeshotAdapter.WebDraw
{
	using System.Collections.Generic;

	/// <summary>The draw entities of a scene as a WebGL view receives them.</summary>
	public class DrawData
	{
		public List<IDrawEntity> Entities { get; } = new List<IDrawEntity>();
	}
}
