/*
 * Stores the CI material properties as plain auto-properties with no change notification. Clone
 * makes a shallow memberwise copy that shares the TextureImage reference, and Dispose and
 * LoadTexture do nothing.
 */
using System.Drawing;
using CI.GraphicModel;
using Color = System.Windows.Media.Color;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class MaterialEntity : IMaterial
{
	public double Poisson { get; set; }

	public float Shininess { get; set; }

	public Image TextureImage { get; set; }

	public double YieldStrength { get; set; }

	public double Young { get; set; }

	public Color Specular { get; set; }

	public Color Diffuse { get; set; }

	public object Clone() => MemberwiseClone();

	public void Dispose()
	{
	}

	public void LoadTexture()
	{
	}
}
