/*
 * A Direct3D 11 shader program that adds nothing of its own and only passes its description and
 * owning engine to the core base class.
 */
using RendererShaderProgram = PrideZa.Common.Renderer.Core.ShaderProgram;
using RendererShaderProgramDescription = PrideZa.Common.Renderer.Core.ShaderProgramDescription;

namespace PrideZa.Common.Renderer.D3D11;

internal sealed class D3D11Program : RendererShaderProgram
{
    public D3D11Program(RendererShaderProgramDescription description, D3D11Engine owner)
        : base(description, owner)
    {
    }
}
