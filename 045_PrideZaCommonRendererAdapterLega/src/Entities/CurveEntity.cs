using CI.GraphicModel;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>A curve drawn with the line material of its weight and style.</summary>
internal abstract class CurveEntity : RendererEntity
{
	private LinePattern _style;
	private bool _offset;

	/// <summary>
	/// Style and offset edits raise Changed but leave GeometryVersion alone. Only the style reaches
	/// the material.
	/// </summary>
	public LinePattern LineStyle
	{
		get => _style;
		set
		{
			_style = value;
			OnChanged();
		}
	}

	public bool IsOffsetLine
	{
		get => _offset;
		set
		{
			_offset = value;
			OnChanged();
		}
	}

	internal override Material Material => LineMaterials.Of(LineWeight, LineStyle);
}
