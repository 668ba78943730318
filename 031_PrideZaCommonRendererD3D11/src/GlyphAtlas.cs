using System;
using System.Collections.Generic;
using Vortice.Direct3D11;
using Vortice.DirectWrite;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Glyph coverage kept as a texture array, filled on demand.
///
/// Four subpixel positions of each glyph, since x falls between whole pixels. A mask
/// is mostly empty, which is why R8 rather than BGRA.
/// </summary>
internal sealed class GlyphAtlas : IDisposable
{
    public const int SubpixelPositions = 4;
    public const int DefaultPageSize = 1024;
    public const int DefaultMaxPages = 8;

    private readonly Dictionary<GlyphKey, AtlasGlyph> _glyphs = [];
    private readonly int _maxPages;
    private readonly ShelfPacker _packer;
    private readonly PageArray _pages;

    public GlyphAtlas(int pageSize, int maxPages)
    {
        _maxPages = maxPages;
        _packer = new ShelfPacker(pageSize);
        _pages = new PageArray(Format.R8_UNorm, pageSize);
    }

    public ID3D11ShaderResourceView View => _pages.View;
    public int PageCount => _pages.Count;
    public long ByteSize => _pages.ByteSize;

    /// <summary>
    /// The glyph for a key: from the atlas if it is there, else rasterized and packed now.
    /// Empty if it cannot be, which happens for an empty glyph or one bigger than a page.
    /// </summary>
    public AtlasGlyph Get(ID3D11Device device, ID3D11DeviceContext context,
                          IDWriteFactory2 factory, in GlyphKey key)
    {
        if (_glyphs.TryGetValue(key, out AtlasGlyph cached)) return cached;

        AtlasGlyph glyph = Place(device, context, GlyphRasterizer.Rasterize(factory, in key));
        // Failed results are stored too, so an empty or oversized glyph is rasterized once, not on
        // every call.
        _glyphs.Add(key, glyph);
        return glyph;
    }

    /// <summary>Frees the atlas once it has used more than the maximum number of pages.</summary>
    public void ClearIfOverLimit()
    {
        // The count can exceed the limit until this is called. Any AtlasGlyph obtained before a
        // clear is stale and must be fetched again.
        if (PageCount > _maxPages) Clear();
    }

    public void Dispose() => Clear();

    public void Clear()
    {
        // Pages, cached positions and packer are reset together, so no cached glyph points into
        // freed or reused space.
        _pages.ReleaseGpuResources();
        _glyphs.Clear();
        _packer.Clear();
    }

    private AtlasGlyph Place(ID3D11Device device, ID3D11DeviceContext context, GlyphBitmap bitmap)
    {
        if (bitmap.Width == 0 || !_pages.Fits(bitmap.Width, bitmap.Height)) return AtlasGlyph.None;

        (int page, int originX, int originY) = _packer.Allocate(bitmap.Width + 1, bitmap.Height + 1);

        // The packer may have opened a new page. The texture array must reach that count before
        // the upload writes into slice page.
        if (_pages.Count < _packer.PageCount)
            _pages.Grow(device, context, _packer.PageCount);

        // One pixel of slack, so shapes and glyphs meeting edge to edge cannot
        // sample each other across the boundary.
        context.UpdateSubresource(bitmap.Pixels, _pages.Texture, (uint)page,
                                  (uint)bitmap.Width, 0, new Box(
                                      originX, originY, 0,
                                      originX + bitmap.Width, originY + bitmap.Height, 1));

        // Width and height leave out the slack pixel that the packer reserved.
        return new AtlasGlyph(page, originX, originY, bitmap.Width, bitmap.Height,
                              bitmap.Left, bitmap.Top);
    }
}

/// <summary>Identifies one glyph to an atlas, whose pages all share one size and format.</summary>
internal readonly record struct GlyphKey(ShapedFace Face, ushort Glyph, float EmSize, int Subpixel);
