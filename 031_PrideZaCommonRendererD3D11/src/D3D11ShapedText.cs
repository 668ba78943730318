using System.Collections.Generic;
using System.Numerics;
using PrideZa.Common.Renderer.Core;
using Vortice.DirectWrite;

namespace PrideZa.Common.Renderer.D3D11;

// The engine-specific slice of a finalized layout: shaped runs the page pass draws verbatim.
// Immutable from the caller's point of view.
internal sealed class D3D11ShapedText : ShapedText
{
    public D3D11ShapedText(
        Vector2 size,
        object? owner,
        ShapedRun[] runs,
        TextFormat? format) : base(size, owner)
    {
        // Engine repeats the owner given to the base class. Shape passes the caller's owner, while
        // CapitalHeight passes the shaper itself.
        this.Engine = owner;
        this.Runs = runs;
        this.Format = format;
    }

    public object? Engine { get; }

    public IReadOnlyList<ShapedRun> Runs { get; }

    public TextFormat? Format { get; }
}
