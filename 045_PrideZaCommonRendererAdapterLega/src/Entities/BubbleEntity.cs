/*
 * Draws a bubble as a text label plus a circle around its insertion point. A nested Circle entity,
 * exposed as the Companion, gets its mesh by calling back into the bubble, so both parts use the
 * same insertion point, axes and text, and the circle draws solid at the bubble's line weight.
 */
using System;
using System.Linq;
using System.Numerics;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>
/// A bubble drawn as a text box plus a circle traced in the plane of the text.
/// </summary>
internal sealed class BubbleEntity : TextEntity, IBubble
{
	private const int Segments = 16;
	private readonly Circle _circle;

	public BubbleEntity(LegacyPlane plane, Point3D insertion, string text, double height, TextAlignment alignment)
		: base(plane, insertion, text, height, alignment)
	{
		_circle = new Circle(this);
	}

	internal override RendererEntity Companion => _circle;

	private MeshData BuildCircle(out Point3D origin)
	{
		origin = Insertion;
		// The radius is the text height times half the character count, with a minimum factor of
		// one: height 2 with 6 characters gives 2 × 3 = 6, while 1 character gives 2 × max(1, 0.5)
		// = 2.
		float radius = (float)(TextHeight * Math.Max(1, Text.Length / 2.0));
		if (!float.IsFinite(radius) || radius <= 0f)
		{
			return MeshData.Lines(Array.Empty<Vector3>(), Array.Empty<uint>());
		}

		var r = Single(AxisX) * radius;
		var u = Single(AxisY) * radius;
		var loop = Enumerable.Range(0, Segments)
			.Select(i => MathF.Cos(i * (2 * MathF.PI) / Segments) * r + MathF.Sin(i * (2 * MathF.PI) / Segments) * u)
			.ToArray();
		// Segment i joins point i to point i + 1, and the modulo makes the last pair (15, 0) close
		// the loop, giving 32 indices.
		var indices = Enumerable.Range(0, Segments).SelectMany(i => new[] { (uint)i, (uint)((i + 1) % Segments) }).ToArray();
		return MeshData.Lines(loop, indices);
	}

	private sealed class Circle : RendererEntity
	{
		private readonly BubbleEntity _bubble;

		public Circle(BubbleEntity bubble) => _bubble = bubble;

		internal override Material Material => LineMaterials.Of(_bubble.LineWeight, LinePattern.Solid);

		internal override MeshData BuildMesh(D3D11.D3D11Engine engine, out Point3D origin) => _bubble.BuildCircle(out origin);

		/// <summary>
		/// The circle keeps no geometry of its own; its mesh is rebuilt from the bubble's stored
		/// insertion and axes.
		/// </summary>
		protected override void TransformGeometry(Matrix44 transform)
		{
		}
	}
}
