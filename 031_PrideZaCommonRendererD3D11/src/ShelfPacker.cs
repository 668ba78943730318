using System.Collections.Generic;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Shelf-based rectangle placement on square atlas pages of a fixed size.
/// </summary>
internal sealed class ShelfPacker
{
	private readonly record struct Shelf(int Y, int Height, int X);

	private readonly int _pageSize;
	private readonly List<Shelf> _shelves;
	private int _nextShelfY;

	public ShelfPacker(int pageSize)
	{
		_pageSize = pageSize;
		_shelves = new();
	}

	public int PageCount { get; private set; }

	/// <summary>
	/// Places only on the newest page. NewPage drops the earlier pages' shelves, so those pages are
	/// never revisited.
	/// </summary>
	public (int Page, int X, int Y) Allocate(int width, int height)
	{
		if (PageCount is 0) NewPage();
		// First fit: the first shelf tall enough with room left.
		int index = _shelves.FindIndex(shelf => shelf.Height >= height &&
			shelf.X + width <= _pageSize);
		if (index < 0)
		{
			if (_nextShelfY + height > _pageSize) NewPage();
			_shelves.Add(new Shelf(_nextShelfY, height, X: 0));
			_nextShelfY += height;
			index = _shelves.Count - 1;
		}
		var shelf = _shelves[index];
		// X is the next free column on the shelf.
		_shelves[index] = shelf with { X = shelf.X + width };
		return (PageCount - 1, shelf.X, shelf.Y);
	}

	/// <summary>Forgets every placement and page; the next allocation starts from the first page.</summary>
	public void Clear()
	{
		_shelves.Clear();
		_nextShelfY = 0;
		PageCount = 0;
	}

	private void NewPage()
	{
		_shelves.Clear();
		_nextShelfY = 0;
		PageCount++;
	}
}
