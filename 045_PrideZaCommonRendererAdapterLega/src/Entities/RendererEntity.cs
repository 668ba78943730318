/*
 * Supplies the state and behaviour that drawable CI entities share: colour, flags, layer and line
 * weight, a Changed event, and rigid moves. Most setters store the value and raise Changed.
 * Geometry edits also increment GeometryVersion, so a listener can tell moved geometry from a
 * change in look alone. Rotate and Translate build a matrix, hand it to the subclass's
 * TransformGeometry, and then raise the geometry change. Subclasses supply the material and build
 * their mesh relative to an origin they report.
 */
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Common.Renderer.Core;
using System;
using System.Windows.Media;
using GeometryPoint = PrideZa.Geometry.Point3D;
using GeometryVector = PrideZa.Geometry.Vector3D;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Point3D = CI.Geometry3D.Point3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>
/// The member implementations every CI entity shares: the colour and flags, the change notification and the rigid
/// movement.
/// </summary>
internal abstract class RendererEntity : IEntity
{
	/// <summary>
	/// Starts black; Color and Color3DMode both read and write this one field.
	/// </summary>
	private Color _color = Color.FromRgb(0, 0, 0);
	private bool _highlighted;
	private bool _selected;
	private bool _selectable = true;
	private bool _visible = true;
	private float _lineWeight = 1f;
	private LayerType _layer;

	public event Action<RendererEntity> Changed;

	public Color Color
	{
		get => _color;
		set
		{
			_color = value;
			// Only the Color setter also copies the value into EntityColor; setting Color3DMode
			// leaves EntityColor as it was.
			EntityColor = value;
			OnChanged();
		}
	}

	public Color Color3DMode
	{
		get => _color;
		set
		{
			_color = value;
			OnChanged();
		}
	}

	public Color EntityColor { get; set; }

	public object EntityData { get; set; }

	public bool EntityHighlighted
	{
		get => _highlighted;
		set
		{
			_highlighted = value;
			OnChanged();
		}
	}

	/// <summary>
	/// EntitySelected is a plain flag kept apart from Selected, and setting it raises no Changed.
	/// </summary>
	public bool EntitySelected { get; set; }

	public bool Selected
	{
		get => _selected;
		set
		{
			_selected = value;
			OnChanged();
		}
	}

	public bool Selectable
	{
		get => _selectable;
		set
		{
			_selectable = value;
			OnChanged();
		}
	}

	public bool Visible
	{
		get => _visible;
		set
		{
			_visible = value;
			OnChanged();
		}
	}

	public float LineWeight
	{
		get => _lineWeight;
		set
		{
			_lineWeight = value;
			OnChanged();
		}
	}

	public bool CanFlick { get; set; }

	public LayerType Layer
	{
		get => _layer;
		set
		{
			_layer = value;
			OnChanged();
		}
	}

	public float[] LineTypePattern
	{
		get => throw Unsupported.Member(nameof(LineTypePattern));
		set => throw Unsupported.Member(nameof(LineTypePattern));
	}

	public int GroupIndex
	{
		get => throw Unsupported.Member(nameof(GroupIndex));
		set => throw Unsupported.Member(nameof(GroupIndex));
	}

	internal abstract Material Material { get; }

	/// <summary>
	/// Counts edits of the geometry. Selection and highlighting do not move it.
	/// </summary>
	internal int GeometryVersion { get; private set; }

	/// <summary>
	/// A second entity drawn alongside this one; <c>null</c> when there is none.
	/// </summary>
	internal virtual RendererEntity Companion => null;

	public void SetRegenMode(RegenType mode)
	{
		throw Unsupported.Member(nameof(SetRegenMode));
	}

	public void DrawEntityHighlighted()
	{
		throw Unsupported.Member(nameof(DrawEntityHighlighted));
	}

	public void DrawEntitySelected()
	{
		throw Unsupported.Member(nameof(DrawEntitySelected));
	}

	public void Regen(double chordalErr)
	{
		throw Unsupported.Member(nameof(Regen));
	}

	public IEntity Revolve(double theta, CI.Geometry3D.Vector3D axis, CI.Geometry3D.IPoint3D center, int slices)
	{
		throw Unsupported.Member(nameof(Revolve));
	}

	public void Scale(double sx, double sy, double sz)
	{
		throw Unsupported.Member(nameof(Scale));
	}

	public void Rotate(double angle, CI.Geometry3D.IPoint3D axisStart, CI.Geometry3D.IPoint3D axisEnd)
	{
		// A rotation whose magnitude is below 1e-9 returns early, so no geometry version bump or
		// Changed event happens.
		if (Math.Abs(angle) < 1e-9)
		{
			return;
		}

		var pivot = PointOf(axisStart);
		// The axis runs from axisStart towards axisEnd and passes through axisStart as pivot; for
		// example, a start of (0,0,0) and an end of (0,0,2) turn the entity about the Z axis
		// through the origin.
		Transform(Matrix44.RotationAround(angle, PointOf(axisEnd) - pivot, pivot));
	}

	public void Translate(double dx, double dy, double dz) => Transform(Matrix44.Translation(dx, dy, dz));

	internal static GeometryPoint PointOf(CI.Geometry3D.IPoint3D point) => new(point.X, point.Y, point.Z);

	internal static GeometryVector VectorOf(CI.Geometry3D.Vector3D vector) => new(vector.DirectionX, vector.DirectionY, vector.DirectionZ);

	protected void OnGeometryChanged()
	{
		// The version is incremented before Changed fires, so a handler comparing versions already
		// sees the new one.
		GeometryVersion++;
		OnChanged();
	}

	protected void OnChanged() => Changed?.Invoke(this);

	internal abstract MeshData BuildMesh(D3D11.D3D11Engine engine, out GeometryPoint origin);

	protected abstract void TransformGeometry(Matrix44 transform);

	private void Transform(Matrix44 transform)
	{
		// The geometry is moved before the change is raised, so listeners see the transformed
		// state.
		TransformGeometry(transform);
		OnGeometryChanged();
	}
}
