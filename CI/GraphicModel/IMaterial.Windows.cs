/*
 * Declares a cloneable, disposable render material that also carries mechanical values and a
 * texture image with its own load call.
 */
using System;
using System.Drawing;
using Color = System.Windows.Media.Color;

namespace CI.GraphicModel
{
    /// <summary>A render material.</summary>
    public interface IMaterial : ICloneable, IDisposable
    {
        double Poisson { get; set; }
        float Shininess { get; set; }
        Image TextureImage { get; set; }
        double YieldStrength { get; set; }
        double Young { get; set; }
        Color Specular { get; set; }
        Color Diffuse { get; set; }
        void LoadTexture();
    }
}
