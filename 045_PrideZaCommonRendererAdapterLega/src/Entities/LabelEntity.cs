/*
 * Holds a label's anchor, text, font and colours for the CI label interface. Setting Text, Color,
 * FillColor or Layer raises Changed with the label itself, but Fill, TextAlign and AutoHide are
 * plain properties that raise nothing. The anchor, font family and size are fixed at construction,
 * and Vertical and Font throw.
 */
using System;
using System.Drawing;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Geometry;
using Color = System.Windows.Media.Color;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class LabelEntity : ILabel
{
	private string _text;
	private Color _color;
	private Color _fillColor;
	private LabelLayer _layer;

	public LabelEntity(Point3D anchor, string text, string fontFamily, float fontSizePoints, Color color)
	{
		Anchor = anchor;
		_text = text;
		FontFamily = fontFamily;
		FontSizePoints = fontSizePoints;
		_color = color;
	}

	public event Action<LabelEntity> Changed;

	/// <summary>
	/// Builds a new CI point from the anchor's coordinates on every read.
	/// </summary>
	public CI.Geometry3D.IPoint3D InsertPoint => new CI.Geometry3D.Point3D(Anchor.X, Anchor.Y, Anchor.Z);

	public string Text
	{
		get => _text;
		set
		{
			_text = value;
			Changed?.Invoke(this);
		}
	}

	public Color Color
	{
		get => _color;
		set
		{
			_color = value;
			Changed?.Invoke(this);
		}
	}

	public bool Fill { get; set; }

	public Color FillColor
	{
		get => _fillColor;
		set
		{
			_fillColor = value;
			Changed?.Invoke(this);
		}
	}

	public ContentAlignment TextAlign { get; set; }

	public bool Vertical
	{
		get => throw Unsupported.Member(nameof(Vertical));
		set => throw Unsupported.Member(nameof(Vertical));
	}

	public Font Font => throw Unsupported.Member(nameof(Font));

	public LabelLayer Layer
	{
		get => _layer;
		set
		{
			_layer = value;
			Changed?.Invoke(this);
		}
	}

	public bool AutoHide { get; set; }

	internal Point3D Anchor { get; }

	internal string FontFamily { get; }

	internal float FontSizePoints { get; }
}
