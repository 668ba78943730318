/*
 * Builds a text mesh in model space from a string, height, alignment and plane, and moves it
 * rigidly. The constructor stores the plane's three axes and turns the CI alignment into a
 * renderer anchor. BuildMesh asks the engine to shape and mesh the text in a flat 2D frame, then
 * maps each position onto the plane axes relative to the insertion point. Transforms update the
 * insertion point and axes, so the next build follows them. The IText members throw, and
 * subclasses read the stored values through the protected properties.
 */
using System;
using System.Linq;
using System.Numerics;
using CI.GraphicModel;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using CI.GraphicModel.GraphicEntities;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>
/// A label the client sizes and anchors in model space. The height, the alignment and the plane of the text are
/// resolved here.
/// </summary>
internal class TextEntity : RendererEntity, IText
{
	/// <summary>
	/// A single format shared by all text entities: the system default font family at size 20.
	/// </summary>
	internal static readonly TextFormat Format =
		new(System.Drawing.SystemFonts.DefaultFont.FontFamily.Name, 20f);

	private readonly string _text;
	private readonly double _height;
	private readonly TextAnchor _anchor;
	private Point3D _insertion;
	private Vector3D _x;
	private Vector3D _y;
	private Vector3D _z;

	public TextEntity(LegacyPlane plane, Point3D insertion, string text, double height, TextAlignment alignment)
	{
		_text = text;
		_height = height;
		_anchor = AnchorOf(alignment);
		_insertion = insertion;
		_x = plane.X;
		_y = plane.Y;
		_z = plane.Z;
	}

	public TextAlignment Alignment
	{
		get => throw Unsupported.Member(nameof(Alignment));
		set => throw Unsupported.Member(nameof(Alignment));
	}

	public double Height
	{
		get => throw Unsupported.Member(nameof(Height));
		set => throw Unsupported.Member(nameof(Height));
	}

	public CI.Geometry3D.IPoint3D InsertionPoint
	{
		get => throw Unsupported.Member(nameof(InsertionPoint));
		set => throw Unsupported.Member(nameof(InsertionPoint));
	}

	public string TextString
	{
		get => throw Unsupported.Member(nameof(TextString));
		set => throw Unsupported.Member(nameof(TextString));
	}

	public double WidthFactor
	{
		get => throw Unsupported.Member(nameof(WidthFactor));
		set => throw Unsupported.Member(nameof(WidthFactor));
	}

	public IPlane TextPlane
	{
		get => throw Unsupported.Member(nameof(TextPlane));
		set => throw Unsupported.Member(nameof(TextPlane));
	}

	internal override Material Material => Material.Text;

	protected string Text => _text;

	protected double TextHeight => _height;

	protected Point3D Insertion => _insertion;

	protected Vector3D AxisX => _x;

	protected Vector3D AxisY => _y;

	internal override MeshData BuildMesh(D3D11.D3D11Engine engine, out Point3D origin)
	{
		origin = _insertion;
		float height = (float)_height;
		// A non-finite or non-positive height skips the engine, and a null result from either path
		// produces an empty mesh with no vertices.
		var text = float.IsFinite(height) && height > 0f
			? engine.BuildTextMesh(engine.ShapeText(_text, Format), height, _anchor)
			: null;
		if (text is null)
		{
			return new MeshData(Array.Empty<Vector3>(), Array.Empty<Vector3>(), Array.Empty<uint>());
		}

		var x = Single(_x);
		var y = Single(_y);
		// Each 2D position (px, py) becomes px·X + py·Y and ignores its Z; with X = (1,0,0) and Y
		// = (0,0,1), the point (2, 3) lands at (2, 0, 3) from the insertion point.
		var vertices = text.Positions.ToArray().Select(p => p.X * x + p.Y * y).ToArray();
		var normal = Single(_z);
		// The text is flat, so every vertex gets the plane's Z axis as its normal.
		var normals = Enumerable.Repeat(normal, vertices.Length).ToArray();
		return new MeshData(vertices, normals, text.Indices.ToArray(), text.Streams);
	}

	protected override void TransformGeometry(Matrix44 transform)
	{
		_insertion = transform * _insertion;
		_x = transform * _x;
		_y = transform * _y;
		_z = transform * _z;
	}

	private static TextAnchor AnchorOf(TextAlignment alignment)
		=> (TextAnchor)((3 - (int)alignment / 3) * 3 + (int)alignment % 3);

	protected static Vector3 Single(Vector3D vector)
		=> new((float)vector.DirectionX, (float)vector.DirectionY, (float)vector.DirectionZ);
}
