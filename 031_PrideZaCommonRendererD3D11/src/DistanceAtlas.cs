using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Caches one field per face and glyph and packs it onto texture pages. The lock guards the cache,
/// the packer and the upload queue.
/// </summary>
internal sealed class DistanceAtlas : IDisposable
{
    /// <summary>The resolution of every field, in texels per em.</summary>
    public const float TexelsPerEm = 32f;

    /// <summary>The distance band carried by the field, in texels.</summary>
    public const float Range = 4f;

    /// <summary>The edge of one page, in texels. A glyph has to fit on a page of its own.</summary>
    public const int DefaultPageSize = 1024;

    /// <summary>
    /// Kept above Range, so the band outside the outline stays inside the cell.
    /// </summary>
    private const int Padding = 5;

    private readonly int _pageSize;
    private readonly ShelfPacker _packer;
    private readonly PageArray _pages;
    private readonly Lock _gate = new();
    private readonly Dictionary<(ShapedFace, ushort), DistanceGlyph> _glyphs = [];
    private readonly List<(DistanceGlyph Glyph, byte[] Field)> _fields = [];
    private int _uploaded;

    public DistanceAtlas(int pageSize)
    {
        _pageSize = pageSize;
        _packer = new ShelfPacker(pageSize);
        _pages = new PageArray(Format.R8G8B8A8_UNorm, pageSize);
    }

    public ID3D11ShaderResourceView View => _pages.View;
    public int PageSize => _pageSize;
    public int PageCount => _pages.Count;
    public long ByteSize => _pages.ByteSize;

    /// <summary>
    /// The glyph's field and its place in the atlas, generated and packed on first use.
    /// </summary>
    public DistanceGlyph Get(ShapedFace face, ushort glyph)
    {
        var key = (face, glyph);
        using (_gate.EnterScope())
        {
            if (_glyphs.TryGetValue(key, out var found))
            {
                return found;
            }
        }

        // Generated outside the lock, so slow outline work does not block other callers. Two
        // threads may generate the same glyph.
        var (placed, field) = Field(face, glyph);

        using (_gate.EnterScope())
        {
            // Another thread may have won the race; its field wins and ours is simply not packed.
            if (_glyphs.TryGetValue(key, out var winner))
            {
                return winner;
            }

            var result = placed;
            // Page -1 marks a glyph without ink or too large for a page. It is cached so it is not
            // generated again, but it is never packed.
            if (placed.Page >= 0)
            {
                // The cell already holds Padding on each side, and the extra Padding keeps
                // neighbouring cells apart.
                var (page, x, y) = _packer.Allocate(placed.Width + Padding, placed.Height + Padding);
                result = placed with { Page = page, X = x, Y = y };
                _fields.Add((result, field));
            }

            _glyphs.Add(key, result);
            return result;
        }
    }

    /// <summary>Grows the texture as needed and uploads the fields that are not on the GPU yet.</summary>
    public void Upload(ID3D11Device device, ID3D11DeviceContext context)
    {
        using (_gate.EnterScope())
        {
            // The packer may have opened pages since the last upload, and those pages must exist
            // before fields are copied to them.
            if (_pages.Count < _packer.PageCount)
            {
                _pages.Grow(device, context, _packer.PageCount);
            }

            while (_uploaded < _fields.Count)
            {
                var (glyph, field) = _fields[_uploaded];
                // Each row is Width × 4 bytes, because one RGBA8 texel takes four bytes.
                context.UpdateSubresource(
                    field,
                    _pages.Texture,
                    (uint)glyph.Page,
                    (uint)(glyph.Width * 4),
                    0,
                    new Box(glyph.X, glyph.Y, 0, glyph.X + glyph.Width, glyph.Y + glyph.Height, 1));
                _uploaded++;
            }
        }
    }

    /// <summary>
    /// Releases the texture, so that every field is uploaded again into the next one.
    /// </summary>
    public void ReleasePages()
    {
        using (_gate.EnterScope())
        {
            Release();
        }
    }

    public void Dispose() => ReleasePages();

    private void Release()
    {
        _pages.ReleaseGpuResources();
        // Packed places are kept, so each field goes back to the same page and position.
        _uploaded = 0;
    }

    /// <summary>
    /// Generates a glyph's field on the CPU. The cell is not allocated here but by the caller.
    /// </summary>
    private (DistanceGlyph Placed, byte[] Field) Field(ShapedFace face, ushort glyph)
    {
        var contours = GlyphOutline.Of(face.Face, glyph);
        // Control points bound each curve, so the box may exceed the ink but never cuts into it.
        var points = contours.SelectMany(
            contour => contour.Segments.SelectMany(segment => new[] { segment.Control1, segment.Control2, segment.End }).Prepend(contour.Start)).ToArray();
        if (points.Length == 0)
        {
            return (DistanceGlyph.None, []);
        }

        var min = new Vector2(points.Min(point => point.X), points.Min(point => point.Y));
        var max = new Vector2(points.Max(point => point.X), points.Max(point => point.Y));

        // A glyph 0.6 em wide gives ceil(19.2) + 10 = 30 texels.
        var cellWidth = (int)MathF.Ceiling((max.X - min.X) * TexelsPerEm) + (Padding * 2);
        var cellHeight = (int)MathF.Ceiling((max.Y - min.Y) * TexelsPerEm) + (Padding * 2);
        if (!_pages.Fits(cellWidth, cellHeight))
        {
            return (DistanceGlyph.None, []);
        }

        // Moves the origin out by the padding in em, 5 / 32 = 0.15625.
        var origin = min - (new Vector2(Padding) / TexelsPerEm);

        var field = new byte[cellWidth * cellHeight * 4];
        DistanceField.Write(contours, origin, TexelsPerEm, Range, cellWidth, cellHeight, field);
        // Page 0 is a placeholder that marks the field for packing. Get sets the real place.
        return (new DistanceGlyph(Page: 0, X: 0, Y: 0, cellWidth, cellHeight, origin), field);
    }
}
