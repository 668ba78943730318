using System;
using System.Windows;
using System.Windows.Media;
using CI.GiCL2D;
using CI.SceneDrw2D.Scene2D;
using Pen = CI.SceneDrw2D.Scene2D.Pen;

namespace CI.SceneDrw2D
{
	/// <summary>
	/// An item of a 2D scene: it draws itself into the scene's drawing context and tells its
	/// boundary and whether its look depends on the output (sizes given relative to the view).
	/// </summary>
	public abstract class ItemBase
	{
		/// <summary>The rectangle the item lies in, in scene units.</summary>
		public abstract Rect2D Boundary { get; }

		/// <summary>Draws the item; false when nothing was drawn.</summary>
		public abstract bool Draw(ISceneDC context);

		/// <summary>Whether the item's look depends on the output in the ways of <paramref name="flags"/>.</summary>
		public abstract bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags);
	}

	/// <summary>
	/// The ways the look of a scene item can depend on the output it is drawn to.
	/// </summary>
	[Flags]
	public enum DependtToOutputFlags
	{
		None = 0,

		/// <summary>Line widths given relative to the view.</summary>
		LineWidth = 1,

		/// <summary>Text and mark sizes given relative to the view.</summary>
		TextSize = 2,
	}

	/// <summary>
	/// The drawing context of a 2D scene, which its renderer provides: items open an item context
	/// to draw into, and sizes given relative to the view (negative) are turned into scene units.
	/// </summary>
	public interface ISceneDC
	{
		/// <summary>The context to draw <paramref name="item"/> into; null when the item is not to be drawn.</summary>
		ISceneItemDC OpenSceneItemDC(ItemBase item);

		/// <summary>Ends drawing into an item context.</summary>
		void CloseSceneItemDC(ISceneItemDC sceneItemDC);

		/// <summary>The pen items without their own pen draw with.</summary>
		Pen FindDefaultPen();

		/// <summary>
		/// The length in scene units of <paramref name="length"/>: a negative length is a size on the
		/// output in metres (-0.003 is 3 mm there), a positive one is already in scene units.
		/// </summary>
		double DependLength(double length);
	}

	/// <summary>
	/// The context one scene item draws into.
	/// </summary>
	public interface ISceneItemDC
	{
		/// <summary>Draws the polyline through <paramref name="points"/>.</summary>
		void DrawPolyLine(Point[] points, Pen pen);

		/// <summary>
		/// Draws <paramref name="text"/> of height <paramref name="size"/> at <paramref name="position"/>,
		/// turned by <paramref name="angle"/> [rad], moved by <paramref name="offset"/> and aligned to
		/// the position by <paramref name="align"/>.
		/// </summary>
		void DrawText(string text, double size, Point position, double angle, Point offset, TextAlign align, FontPattern fontPattern);

		/// <summary>Draws a mark of <paramref name="shape"/> and <paramref name="size"/> at <paramref name="position"/>.</summary>
		void DrawMark(Point position, MarkShape shape, double size, Color stroke, Color fill);
	}
}

namespace CI.SceneDrw2D.Scene2D
{
	/// <summary>
	/// The pen of lines in a 2D scene. A negative width is a width on the output in metres, so lines
	/// drawn with it depend on the output.
	/// </summary>
	public class Pen
	{
		/// <summary>A pen of <paramref name="color"/> and <paramref name="width"/>.</summary>
		public Pen(Color color, double width)
		{
			Color = color;
			Width = width;
		}

		public Color Color { get; }

		/// <summary>The line width: in scene units when positive, in metres on the output when negative.</summary>
		public double Width { get; }

		/// <summary>Whether lines drawn with the pen depend on the output in the ways of <paramref name="flags"/>.</summary>
		public bool IsDependToOutput(DependtToOutputFlags flags)
			=> flags.HasFlag(DependtToOutputFlags.LineWidth) && Width < 0;
	}

	/// <summary>
	/// The font of texts in a 2D scene.
	/// </summary>
	public class FontPattern
	{
		/// <summary>The font the scene writes with when no other is given: Arial, black.</summary>
		public static FontPattern Default { get; } = new FontPattern();

		/// <summary>The default font.</summary>
		public FontPattern()
			: this(new FontFamily("Arial"), Colors.Black, 0, null)
		{
		}

		/// <summary>
		/// A font of <paramref name="fontFamily"/> and <paramref name="color"/>; a
		/// <paramref name="height"/> of 0 takes the size given when drawing, a null
		/// <paramref name="background"/> draws no box behind the text.
		/// </summary>
		public FontPattern(FontFamily fontFamily, Color color, double height, Brush background)
		{
			FontFamily = fontFamily;
			Color = color;
			Height = height;
			Background = background;
		}

		public FontFamily FontFamily { get; }

		public Color Color { get; }

		public double Height { get; }

		public Brush Background { get; }
	}

	/// <summary>The shapes of marks.</summary>
	public enum MarkShape
	{
		Circle,
		Target,
		Cross,
	}

	/// <summary>Which point of a text lies at its position.</summary>
	public enum TextAlign
	{
		BaseLeft,
		LeftBase,
		HCenterBase,
		LeftHCenter,
		VCenterHCenter,
		RightHCenter,
		MiddleCenter,
		BottomLeft,
		RightBase,
	}
}
